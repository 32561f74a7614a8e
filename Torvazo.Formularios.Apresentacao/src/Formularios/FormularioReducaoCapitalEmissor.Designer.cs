namespace Torvazo.Formularios.Apresentacao.Formularios
{
  partial class FormularioReducaoCapitalEmissor
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.gvcReducaoDoCapitalDoEmissor = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
      this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
      this.txtFormaDeRestituicao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
      this.lblFormaDeRestituicao = new MetroFramework.Controls.MetroLabel();
      this.gbAcoesCanceladas = new System.Windows.Forms.GroupBox();
      this.gbValorMobiliario = new System.Windows.Forms.GroupBox();
      this.label1 = new MetroFramework.Controls.MetroLabel();
      this.txtPercSubscricaoCapitalAnterior = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
      this.txtValorRestituidoPorAcao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
      this.txtQuantidadeTotalAcoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
      this.txtQuantidadeAcaoPreferenciais = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
      this.txtQuantidadeAcaoOrdinarias = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
      this.lblPercSubscricaoCapitalAnterior = new MetroFramework.Controls.MetroLabel();
      this.lblValorRestituidoPorAcao = new MetroFramework.Controls.MetroLabel();
      this.gbCapitalSocialPorClasseAcoes = new System.Windows.Forms.GroupBox();
      this.txtQuantidadeAcaoPorClasse = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
      this.gvcCapitalSocialPorClasseAcoes = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
      this.lblQuantidadeAcaoPorClasse = new MetroFramework.Controls.MetroLabel();
      this.cboClasseAcaoPreferencial = new System.Windows.Forms.ComboBox();
      this.lblClasseAcaoPreferencial = new MetroFramework.Controls.MetroLabel();
      this.lblQuantidadeTotalAcoes = new MetroFramework.Controls.MetroLabel();
      this.lblQuantidadeAcaoPreferenciais = new MetroFramework.Controls.MetroLabel();
      this.lblQuantidadeAcaoOrdinarias = new MetroFramework.Controls.MetroLabel();
      this.txtRazaoParaReducao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
      this.lblRazaoParaReducao = new MetroFramework.Controls.MetroLabel();
      this.lblEscalaValorTotalReducao = new MetroFramework.Controls.MetroLabel();
      this.lblValorTotalReducao = new MetroFramework.Controls.MetroLabel();
      this.lblDataReducao = new MetroFramework.Controls.MetroLabel();
      this.txtDataReducao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
      this.lblDataDeLiberacao = new MetroFramework.Controls.MetroLabel();
      this.txtDataDeLiberacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
      this.txtValorTotalReducao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
      ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
      this.gbAcoesCanceladas.SuspendLayout();
      this.gbValorMobiliario.SuspendLayout();
      this.gbCapitalSocialPorClasseAcoes.SuspendLayout();
      this.SuspendLayout();
      // 
      // gvcReducaoDoCapitalDoEmissor
      // 
      this.gvcReducaoDoCapitalDoEmissor.BackColor = System.Drawing.Color.Transparent;
      this.gvcReducaoDoCapitalDoEmissor.DataGridDataSource = null;
      this.gvcReducaoDoCapitalDoEmissor.EstaCarregando = false;
      this.gvcReducaoDoCapitalDoEmissor.Location = new System.Drawing.Point(9, 474);
      this.gvcReducaoDoCapitalDoEmissor.MensagemErro = "CERTEZA_EXCLUIR";
      this.gvcReducaoDoCapitalDoEmissor.Name = "gvcReducaoDoCapitalDoEmissor";
      this.gvcReducaoDoCapitalDoEmissor.Size = new System.Drawing.Size(719, 189);
      this.gvcReducaoDoCapitalDoEmissor.TabIndex = 10;
      this.gvcReducaoDoCapitalDoEmissor.TituloMensagemErro = "EXCLUIR_ITEM";
      // 
      // bttSalvar
      // 
      this.bttSalvar.Location = new System.Drawing.Point(655, 669);
      this.bttSalvar.Name = "bttSalvar";
      this.bttSalvar.Size = new System.Drawing.Size(73, 23);
      this.bttSalvar.TabIndex = 14;
      this.bttSalvar.Tag = "15";
      this.bttSalvar.Text = "SALVAR";
      this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
      // 
      // txtFormaDeRestituicao
      // 
      this.txtFormaDeRestituicao.Location = new System.Drawing.Point(12, 330);
      this.txtFormaDeRestituicao.MaxLength = 4000;
      this.txtFormaDeRestituicao.Multiline = true;
      this.txtFormaDeRestituicao.Name = "txtFormaDeRestituicao";
      this.txtFormaDeRestituicao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtFormaDeRestituicao.Size = new System.Drawing.Size(716, 56);
      this.txtFormaDeRestituicao.TabIndex = 8;
      this.txtFormaDeRestituicao.TextChanged += new System.EventHandler(this.txtFormaDeRestituicao_TextChanged);
      this.txtFormaDeRestituicao.Leave += new System.EventHandler(this.txtFormaDeRestituicao_Leave);
      // 
      // lblFormaDeRestituicao
      // 
      this.lblFormaDeRestituicao.AutoSize = true;
      this.lblFormaDeRestituicao.Location = new System.Drawing.Point(12, 314);
      this.lblFormaDeRestituicao.Name = "lblFormaDeRestituicao";
      this.lblFormaDeRestituicao.Size = new System.Drawing.Size(238, 13);
      this.lblFormaDeRestituicao.TabIndex = 333;
      this.lblFormaDeRestituicao.Tag = "10";
      this.lblFormaDeRestituicao.Text = "FORMA_DE_RESTITUICAO";
      this.lblFormaDeRestituicao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // gbAcoesCanceladas
      // 
      this.gbAcoesCanceladas.Controls.Add(this.gbValorMobiliario);
      this.gbAcoesCanceladas.Location = new System.Drawing.Point(12, 48);
      this.gbAcoesCanceladas.Name = "gbAcoesCanceladas";
      this.gbAcoesCanceladas.Size = new System.Drawing.Size(716, 263);
      this.gbAcoesCanceladas.TabIndex = 332;
      this.gbAcoesCanceladas.TabStop = false;
      this.gbAcoesCanceladas.Tag = "4";
      this.gbAcoesCanceladas.Text = "ACOES_CANCELADAS";
      // 
      // gbValorMobiliario
      // 
      this.gbValorMobiliario.Controls.Add(this.label1);
      this.gbValorMobiliario.Controls.Add(this.txtPercSubscricaoCapitalAnterior);
      this.gbValorMobiliario.Controls.Add(this.txtValorRestituidoPorAcao);
      this.gbValorMobiliario.Controls.Add(this.txtQuantidadeTotalAcoes);
      this.gbValorMobiliario.Controls.Add(this.txtQuantidadeAcaoPreferenciais);
      this.gbValorMobiliario.Controls.Add(this.txtQuantidadeAcaoOrdinarias);
      this.gbValorMobiliario.Controls.Add(this.lblPercSubscricaoCapitalAnterior);
      this.gbValorMobiliario.Controls.Add(this.lblValorRestituidoPorAcao);
      this.gbValorMobiliario.Controls.Add(this.gbCapitalSocialPorClasseAcoes);
      this.gbValorMobiliario.Controls.Add(this.lblQuantidadeTotalAcoes);
      this.gbValorMobiliario.Controls.Add(this.lblQuantidadeAcaoPreferenciais);
      this.gbValorMobiliario.Controls.Add(this.lblQuantidadeAcaoOrdinarias);
      this.gbValorMobiliario.Location = new System.Drawing.Point(6, 19);
      this.gbValorMobiliario.Name = "gbValorMobiliario";
      this.gbValorMobiliario.Size = new System.Drawing.Size(694, 232);
      this.gbValorMobiliario.TabIndex = 338;
      this.gbValorMobiliario.TabStop = false;
      this.gbValorMobiliario.Text = "(MIL) ou (UNIDADES)";
      // 
      // label1
      // 
      this.label1.ForeColor = System.Drawing.Color.Red;
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(189, 141);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(39, 13);
      this.label1.TabIndex = 426;
      this.label1.Tag = "";
      this.label1.Text = "(%)";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // txtPercSubscricaoCapitalAnterior
      // 
      this.txtPercSubscricaoCapitalAnterior.CasasDecimais = 6;
      this.txtPercSubscricaoCapitalAnterior.Location = new System.Drawing.Point(6, 157);
      this.txtPercSubscricaoCapitalAnterior.MaxLength = 14;
      this.txtPercSubscricaoCapitalAnterior.Name = "txtPercSubscricaoCapitalAnterior";
      this.txtPercSubscricaoCapitalAnterior.Size = new System.Drawing.Size(222, 20);
      this.txtPercSubscricaoCapitalAnterior.TabIndex = 6;
      this.txtPercSubscricaoCapitalAnterior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtPercSubscricaoCapitalAnterior.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Normal;
      this.txtPercSubscricaoCapitalAnterior.ValorMaximo = new decimal(new int[] {
            1569325055,
            23283064,
            0,
            0});
      this.txtPercSubscricaoCapitalAnterior.TextChanged += new System.EventHandler(this.txtPercSubscricaoCapitalAnterior_TextChanged);
      this.txtPercSubscricaoCapitalAnterior.Leave += new System.EventHandler(this.txtPercSubscricaoCapitalAnterior_Leave);
      // 
      // txtValorRestituidoPorAcao
      // 
      this.txtValorRestituidoPorAcao.CasasDecimais = 8;
      this.txtValorRestituidoPorAcao.Location = new System.Drawing.Point(6, 196);
      this.txtValorRestituidoPorAcao.MaxLength = 16;
      this.txtValorRestituidoPorAcao.Name = "txtValorRestituidoPorAcao";
      this.txtValorRestituidoPorAcao.Size = new System.Drawing.Size(222, 20);
      this.txtValorRestituidoPorAcao.TabIndex = 7;
      this.txtValorRestituidoPorAcao.Text = "0,00000000";
      this.txtValorRestituidoPorAcao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtValorRestituidoPorAcao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Normal;
      this.txtValorRestituidoPorAcao.ValorMaximo = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
      this.txtValorRestituidoPorAcao.TextChanged += new System.EventHandler(this.txtValorRestituidoPorAcao_TextChanged);
      this.txtValorRestituidoPorAcao.Leave += new System.EventHandler(this.txtValorRestituidoPorAcao_Leave);
      // 
      // txtQuantidadeTotalAcoes
      // 
      this.txtQuantidadeTotalAcoes.Location = new System.Drawing.Point(6, 118);
      this.txtQuantidadeTotalAcoes.MaxLength = 17;
      this.txtQuantidadeTotalAcoes.Name = "txtQuantidadeTotalAcoes";
      this.txtQuantidadeTotalAcoes.Size = new System.Drawing.Size(222, 20);
      this.txtQuantidadeTotalAcoes.TabIndex = 5;
      this.txtQuantidadeTotalAcoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtQuantidadeTotalAcoes.TextChanged += new System.EventHandler(this.txtQuantidadeTotalAcoes_TextChanged);
      this.txtQuantidadeTotalAcoes.Leave += new System.EventHandler(this.txtQuantidadeTotalAcoes_Leave);
      // 
      // txtQuantidadeAcaoPreferenciais
      // 
      this.txtQuantidadeAcaoPreferenciais.Location = new System.Drawing.Point(6, 79);
      this.txtQuantidadeAcaoPreferenciais.MaxLength = 17;
      this.txtQuantidadeAcaoPreferenciais.Name = "txtQuantidadeAcaoPreferenciais";
      this.txtQuantidadeAcaoPreferenciais.Size = new System.Drawing.Size(222, 20);
      this.txtQuantidadeAcaoPreferenciais.TabIndex = 4;
      this.txtQuantidadeAcaoPreferenciais.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtQuantidadeAcaoPreferenciais.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoPreferenciais_TextChanged);
      this.txtQuantidadeAcaoPreferenciais.Leave += new System.EventHandler(this.txtQuantidadeAcaoPreferenciais_Leave);
      // 
      // txtQuantidadeAcaoOrdinarias
      // 
      this.txtQuantidadeAcaoOrdinarias.Location = new System.Drawing.Point(6, 37);
      this.txtQuantidadeAcaoOrdinarias.MaxLength = 17;
      this.txtQuantidadeAcaoOrdinarias.Name = "txtQuantidadeAcaoOrdinarias";
      this.txtQuantidadeAcaoOrdinarias.Size = new System.Drawing.Size(222, 20);
      this.txtQuantidadeAcaoOrdinarias.TabIndex = 3;
      this.txtQuantidadeAcaoOrdinarias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtQuantidadeAcaoOrdinarias.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoOrdinarias_TextChanged);
      this.txtQuantidadeAcaoOrdinarias.Leave += new System.EventHandler(this.txtQuantidadeAcaoOrdinarias_Leave);
      // 
      // lblPercSubscricaoCapitalAnterior
      // 
      this.lblPercSubscricaoCapitalAnterior.AutoSize = true;
      this.lblPercSubscricaoCapitalAnterior.Location = new System.Drawing.Point(4, 141);
      this.lblPercSubscricaoCapitalAnterior.Name = "lblPercSubscricaoCapitalAnterior";
      this.lblPercSubscricaoCapitalAnterior.Size = new System.Drawing.Size(201, 13);
      this.lblPercSubscricaoCapitalAnterior.TabIndex = 325;
      this.lblPercSubscricaoCapitalAnterior.Tag = "8";
      this.lblPercSubscricaoCapitalAnterior.Text = "%_SUBSCRICAO/CAPITAL_ANTERIOR";
      this.lblPercSubscricaoCapitalAnterior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblValorRestituidoPorAcao
      // 
      this.lblValorRestituidoPorAcao.AutoSize = true;
      this.lblValorRestituidoPorAcao.Location = new System.Drawing.Point(3, 180);
      this.lblValorRestituidoPorAcao.Name = "lblValorRestituidoPorAcao";
      this.lblValorRestituidoPorAcao.Size = new System.Drawing.Size(179, 13);
      this.lblValorRestituidoPorAcao.TabIndex = 323;
      this.lblValorRestituidoPorAcao.Tag = "9";
      this.lblValorRestituidoPorAcao.Text = "VALOR_RESTITUIDO_POR_ACAO";
      this.lblValorRestituidoPorAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // gbCapitalSocialPorClasseAcoes
      // 
      this.gbCapitalSocialPorClasseAcoes.Controls.Add(this.txtQuantidadeAcaoPorClasse);
      this.gbCapitalSocialPorClasseAcoes.Controls.Add(this.gvcCapitalSocialPorClasseAcoes);
      this.gbCapitalSocialPorClasseAcoes.Controls.Add(this.lblQuantidadeAcaoPorClasse);
      this.gbCapitalSocialPorClasseAcoes.Controls.Add(this.cboClasseAcaoPreferencial);
      this.gbCapitalSocialPorClasseAcoes.Controls.Add(this.lblClasseAcaoPreferencial);
      this.gbCapitalSocialPorClasseAcoes.Location = new System.Drawing.Point(252, 19);
      this.gbCapitalSocialPorClasseAcoes.Name = "gbCapitalSocialPorClasseAcoes";
      this.gbCapitalSocialPorClasseAcoes.Size = new System.Drawing.Size(427, 201);
      this.gbCapitalSocialPorClasseAcoes.TabIndex = 321;
      this.gbCapitalSocialPorClasseAcoes.TabStop = false;
      this.gbCapitalSocialPorClasseAcoes.Tag = "12";
      this.gbCapitalSocialPorClasseAcoes.Text = "CAPITAL_SOCIAL_POR_CLASSE_ESPECIE_ACOES";
      // 
      // txtQuantidadeAcaoPorClasse
      // 
      this.txtQuantidadeAcaoPorClasse.Location = new System.Drawing.Point(218, 41);
      this.txtQuantidadeAcaoPorClasse.MaxLength = 17;
      this.txtQuantidadeAcaoPorClasse.Name = "txtQuantidadeAcaoPorClasse";
      this.txtQuantidadeAcaoPorClasse.Size = new System.Drawing.Size(200, 20);
      this.txtQuantidadeAcaoPorClasse.TabIndex = 12;
      this.txtQuantidadeAcaoPorClasse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtQuantidadeAcaoPorClasse.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoPorClasse_TextChanged);
      this.txtQuantidadeAcaoPorClasse.Leave += new System.EventHandler(this.txtQuantidadeAcaoPorClasse_Leave);
      // 
      // gvcCapitalSocialPorClasseAcoes
      // 
      this.gvcCapitalSocialPorClasseAcoes.BackColor = System.Drawing.Color.Transparent;
      this.gvcCapitalSocialPorClasseAcoes.DataGridDataSource = null;
      this.gvcCapitalSocialPorClasseAcoes.EstaCarregando = false;
      this.gvcCapitalSocialPorClasseAcoes.Location = new System.Drawing.Point(9, 68);
      this.gvcCapitalSocialPorClasseAcoes.MensagemErro = "CERTEZA_EXCLUIR";
      this.gvcCapitalSocialPorClasseAcoes.Name = "gvcCapitalSocialPorClasseAcoes";
      this.gvcCapitalSocialPorClasseAcoes.Size = new System.Drawing.Size(409, 125);
      this.gvcCapitalSocialPorClasseAcoes.TabIndex = 13;
      this.gvcCapitalSocialPorClasseAcoes.TituloMensagemErro = "EXCLUIR_ITEM";
      // 
      // lblQuantidadeAcaoPorClasse
      // 
      this.lblQuantidadeAcaoPorClasse.AutoSize = true;
      this.lblQuantidadeAcaoPorClasse.Location = new System.Drawing.Point(184, 25);
      this.lblQuantidadeAcaoPorClasse.Name = "lblQuantidadeAcaoPorClasse";
      this.lblQuantidadeAcaoPorClasse.Size = new System.Drawing.Size(234, 13);
      this.lblQuantidadeAcaoPorClasse.TabIndex = 292;
      this.lblQuantidadeAcaoPorClasse.Tag = "14";
      this.lblQuantidadeAcaoPorClasse.Text = "QUANTIDADE_ACAO_POR_CLASSE";
      this.lblQuantidadeAcaoPorClasse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cboClasseAcaoPreferencial
      // 
      this.cboClasseAcaoPreferencial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboClasseAcaoPreferencial.Enabled = false;
      this.cboClasseAcaoPreferencial.FormattingEnabled = true;
      this.cboClasseAcaoPreferencial.Location = new System.Drawing.Point(9, 41);
      this.cboClasseAcaoPreferencial.Name = "cboClasseAcaoPreferencial";
      this.cboClasseAcaoPreferencial.Size = new System.Drawing.Size(203, 21);
      this.cboClasseAcaoPreferencial.TabIndex = 11;
      this.cboClasseAcaoPreferencial.Leave += new System.EventHandler(this.cboClasseAcaoPreferencial_Leave);
      this.cboClasseAcaoPreferencial.TextChanged += new System.EventHandler(this.cboClasseAcaoPreferencial_TextChanged);
      // 
      // lblClasseAcaoPreferencial
      // 
      this.lblClasseAcaoPreferencial.AutoSize = true;
      this.lblClasseAcaoPreferencial.Location = new System.Drawing.Point(6, 25);
      this.lblClasseAcaoPreferencial.Name = "lblClasseAcaoPreferencial";
      this.lblClasseAcaoPreferencial.Size = new System.Drawing.Size(170, 13);
      this.lblClasseAcaoPreferencial.TabIndex = 289;
      this.lblClasseAcaoPreferencial.Tag = "13";
      this.lblClasseAcaoPreferencial.Text = "CLASSE_ACAO_PREFERENCIAL";
      // 
      // lblQuantidadeTotalAcoes
      // 
      this.lblQuantidadeTotalAcoes.AutoSize = true;
      this.lblQuantidadeTotalAcoes.Location = new System.Drawing.Point(3, 102);
      this.lblQuantidadeTotalAcoes.Name = "lblQuantidadeTotalAcoes";
      this.lblQuantidadeTotalAcoes.Size = new System.Drawing.Size(243, 13);
      this.lblQuantidadeTotalAcoes.TabIndex = 320;
      this.lblQuantidadeTotalAcoes.Tag = "7";
      this.lblQuantidadeTotalAcoes.Text = "QUANTIDADE_TOTAL_ACOES";
      this.lblQuantidadeTotalAcoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblQuantidadeAcaoPreferenciais
      // 
      this.lblQuantidadeAcaoPreferenciais.AutoSize = true;
      this.lblQuantidadeAcaoPreferenciais.Location = new System.Drawing.Point(3, 63);
      this.lblQuantidadeAcaoPreferenciais.Name = "lblQuantidadeAcaoPreferenciais";
      this.lblQuantidadeAcaoPreferenciais.Size = new System.Drawing.Size(243, 13);
      this.lblQuantidadeAcaoPreferenciais.TabIndex = 318;
      this.lblQuantidadeAcaoPreferenciais.Tag = "6";
      this.lblQuantidadeAcaoPreferenciais.Text = "QUANTIDADE_ACAO_PREFERENCIAIS";
      this.lblQuantidadeAcaoPreferenciais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblQuantidadeAcaoOrdinarias
      // 
      this.lblQuantidadeAcaoOrdinarias.AutoSize = true;
      this.lblQuantidadeAcaoOrdinarias.Location = new System.Drawing.Point(3, 21);
      this.lblQuantidadeAcaoOrdinarias.Name = "lblQuantidadeAcaoOrdinarias";
      this.lblQuantidadeAcaoOrdinarias.Size = new System.Drawing.Size(243, 13);
      this.lblQuantidadeAcaoOrdinarias.TabIndex = 316;
      this.lblQuantidadeAcaoOrdinarias.Tag = "5";
      this.lblQuantidadeAcaoOrdinarias.Text = "QUANTIDADE_ACAO_ORDINARIAS";
      this.lblQuantidadeAcaoOrdinarias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtRazaoParaReducao
      // 
      this.txtRazaoParaReducao.Location = new System.Drawing.Point(9, 405);
      this.txtRazaoParaReducao.MaxLength = 4000;
      this.txtRazaoParaReducao.Multiline = true;
      this.txtRazaoParaReducao.Name = "txtRazaoParaReducao";
      this.txtRazaoParaReducao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtRazaoParaReducao.Size = new System.Drawing.Size(719, 59);
      this.txtRazaoParaReducao.TabIndex = 9;
      this.txtRazaoParaReducao.TextChanged += new System.EventHandler(this.txtRazaoParaReducao_TextChanged);
      this.txtRazaoParaReducao.Leave += new System.EventHandler(this.txtRazaoParaReducao_Leave);
      // 
      // lblRazaoParaReducao
      // 
      this.lblRazaoParaReducao.AutoSize = true;
      this.lblRazaoParaReducao.Location = new System.Drawing.Point(12, 389);
      this.lblRazaoParaReducao.Name = "lblRazaoParaReducao";
      this.lblRazaoParaReducao.Size = new System.Drawing.Size(138, 13);
      this.lblRazaoParaReducao.TabIndex = 329;
      this.lblRazaoParaReducao.Tag = "11";
      this.lblRazaoParaReducao.Text = "RAZAO_PARA_REDUCAO";
      this.lblRazaoParaReducao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblEscalaValorTotalReducao
      // 
      this.lblEscalaValorTotalReducao.ForeColor = System.Drawing.Color.Red;
      this.lblEscalaValorTotalReducao.AutoSize = true;
      this.lblEscalaValorTotalReducao.Location = new System.Drawing.Point(386, 4);
      this.lblEscalaValorTotalReducao.Name = "lblEscalaValorTotalReducao";
      this.lblEscalaValorTotalReducao.Size = new System.Drawing.Size(79, 13);
      this.lblEscalaValorTotalReducao.TabIndex = 327;
      this.lblEscalaValorTotalReducao.Tag = "1_1_4_5";
      this.lblEscalaValorTotalReducao.Text = "(REAIS_MIL) ou (REAIS)";
      this.lblEscalaValorTotalReducao.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblValorTotalReducao
      // 
      this.lblValorTotalReducao.AutoSize = true;
      this.lblValorTotalReducao.Location = new System.Drawing.Point(235, 4);
      this.lblValorTotalReducao.Name = "lblValorTotalReducao";
      this.lblValorTotalReducao.Size = new System.Drawing.Size(143, 13);
      this.lblValorTotalReducao.TabIndex = 326;
      this.lblValorTotalReducao.Tag = "3";
      this.lblValorTotalReducao.Text = "VALOR_TOTAL_REDUCAO";
      this.lblValorTotalReducao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblDataReducao
      // 
      this.lblDataReducao.AutoSize = true;
      this.lblDataReducao.Location = new System.Drawing.Point(133, 4);
      this.lblDataReducao.Name = "lblDataReducao";
      this.lblDataReducao.Size = new System.Drawing.Size(95, 13);
      this.lblDataReducao.TabIndex = 324;
      this.lblDataReducao.Tag = "2";
      this.lblDataReducao.Text = "DATA_REDUCAO";
      this.lblDataReducao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtDataReducao
      // 
      this.txtDataReducao.Location = new System.Drawing.Point(133, 22);
      this.txtDataReducao.Mask = "00/00/0000";
      this.txtDataReducao.Name = "txtDataReducao";
      this.txtDataReducao.Size = new System.Drawing.Size(70, 20);
      this.txtDataReducao.TabIndex = 1;
      this.txtDataReducao.ValidatingType = typeof(System.DateTime);
      this.txtDataReducao.Leave += new System.EventHandler(this.txtDataReducao_Leave);
      this.txtDataReducao.TextChanged += new System.EventHandler(this.txtDataReducao_TextChanged);
      // 
      // lblDataDeLiberacao
      // 
      this.lblDataDeLiberacao.AutoSize = true;
      this.lblDataDeLiberacao.Location = new System.Drawing.Point(9, 4);
      this.lblDataDeLiberacao.Name = "lblDataDeLiberacao";
      this.lblDataDeLiberacao.Size = new System.Drawing.Size(117, 13);
      this.lblDataDeLiberacao.TabIndex = 322;
      this.lblDataDeLiberacao.Tag = "1";
      this.lblDataDeLiberacao.Text = "DATA_DELIBERACAO";
      this.lblDataDeLiberacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtDataDeLiberacao
      // 
      this.txtDataDeLiberacao.Location = new System.Drawing.Point(12, 22);
      this.txtDataDeLiberacao.Mask = "00/00/0000";
      this.txtDataDeLiberacao.Name = "txtDataDeLiberacao";
      this.txtDataDeLiberacao.Size = new System.Drawing.Size(70, 20);
      this.txtDataDeLiberacao.TabIndex = 0;
      this.txtDataDeLiberacao.ValidatingType = typeof(System.DateTime);
      this.txtDataDeLiberacao.Leave += new System.EventHandler(this.txtDataDeLiberacao_Leave);
      this.txtDataDeLiberacao.TextChanged += new System.EventHandler(this.txtDataDeLiberacao_TextChanged);
      // 
      // txtValorTotalReducao
      // 
      this.txtValorTotalReducao.Location = new System.Drawing.Point(238, 22);
      this.txtValorTotalReducao.MaxLength = 20;
      this.txtValorTotalReducao.Name = "txtValorTotalReducao";
      this.txtValorTotalReducao.Size = new System.Drawing.Size(222, 20);
      this.txtValorTotalReducao.TabIndex = 2;
      this.txtValorTotalReducao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txtValorTotalReducao.TextChanged += new System.EventHandler(this.txtValorTotalReducao_TextChanged);
      this.txtValorTotalReducao.Leave += new System.EventHandler(this.txtValorTotalReducao_Leave);
      // 
      // FormularioReducaoCapitalEmissor
      // 
      this.ClientSize = new System.Drawing.Size(790, 701);
      this.Controls.Add(this.txtValorTotalReducao);
      this.Controls.Add(this.gvcReducaoDoCapitalDoEmissor);
      this.Controls.Add(this.bttSalvar);
      this.Controls.Add(this.txtFormaDeRestituicao);
      this.Controls.Add(this.lblFormaDeRestituicao);
      this.Controls.Add(this.gbAcoesCanceladas);
      this.Controls.Add(this.txtRazaoParaReducao);
      this.Controls.Add(this.lblRazaoParaReducao);
      this.Controls.Add(this.lblEscalaValorTotalReducao);
      this.Controls.Add(this.lblValorTotalReducao);
      this.Controls.Add(this.lblDataReducao);
      this.Controls.Add(this.txtDataReducao);
      this.Controls.Add(this.lblDataDeLiberacao);
      this.Controls.Add(this.txtDataDeLiberacao);
      this.Name = "FormularioReducaoCapitalEmissor";
      this.Caption = "REDUCAO_CAPITAL_SOCIAL";
      this.Load += new System.EventHandler(this.FormularioReducaoCapitalEmissor_Load);
      this.Shown += new System.EventHandler(this.FormularioReducaoCapitalEmissor_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
      this.gbAcoesCanceladas.ResumeLayout(false);
      this.gbValorMobiliario.ResumeLayout(false);
      this.gbValorMobiliario.PerformLayout();
      this.gbCapitalSocialPorClasseAcoes.ResumeLayout(false);
      this.gbCapitalSocialPorClasseAcoes.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvcReducaoDoCapitalDoEmissor;
    private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
    private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtFormaDeRestituicao;
    private MetroFramework.Controls.MetroLabel lblFormaDeRestituicao;
    private System.Windows.Forms.GroupBox gbAcoesCanceladas;
    private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtRazaoParaReducao;
    private MetroFramework.Controls.MetroLabel lblRazaoParaReducao;
    private MetroFramework.Controls.MetroLabel lblEscalaValorTotalReducao;
    private MetroFramework.Controls.MetroLabel lblValorTotalReducao;
    private MetroFramework.Controls.MetroLabel lblDataReducao;
    private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txtDataReducao;
    private MetroFramework.Controls.MetroLabel lblDataDeLiberacao;
    private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txtDataDeLiberacao;
    private System.Windows.Forms.GroupBox gbValorMobiliario;
    private MetroFramework.Controls.MetroLabel lblPercSubscricaoCapitalAnterior;
    private MetroFramework.Controls.MetroLabel lblValorRestituidoPorAcao;
    private System.Windows.Forms.GroupBox gbCapitalSocialPorClasseAcoes;
    private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvcCapitalSocialPorClasseAcoes;
    private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoPorClasse;
    private System.Windows.Forms.ComboBox cboClasseAcaoPreferencial;
    private MetroFramework.Controls.MetroLabel lblClasseAcaoPreferencial;
    private MetroFramework.Controls.MetroLabel lblQuantidadeTotalAcoes;
    private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoPreferenciais;
    private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoOrdinarias;
    private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txtValorTotalReducao;
    private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txtValorRestituidoPorAcao;
    private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeTotalAcoes;
    private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoPreferenciais;
    private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoOrdinarias;
    private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoPorClasse;
    private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txtPercSubscricaoCapitalAnterior;
    private MetroFramework.Controls.MetroLabel label1;
  }
}
