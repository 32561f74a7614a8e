namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioTransacoesPartesRelacionadasNovo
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
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblTaxaJuros = new MetroFramework.Controls.MetroLabel();
            this.lblNatureza = new MetroFramework.Controls.MetroLabel();
            this.lblRescisao = new MetroFramework.Controls.MetroLabel();
            this.lblDuracao = new MetroFramework.Controls.MetroLabel();
            this.lblGarantia = new MetroFramework.Controls.MetroLabel();
            this.lblInteresse = new MetroFramework.Controls.MetroLabel();
            this.lblSaldo = new MetroFramework.Controls.MetroLabel();
            this.lblMoedaMontanteEnvolvido = new MetroFramework.Controls.MetroLabel();
            this.lblMontante = new MetroFramework.Controls.MetroLabel();
            this.lblObjeto = new MetroFramework.Controls.MetroLabel();
            this.lblDataTransacao = new MetroFramework.Controls.MetroLabel();
            this.lblRelacao = new MetroFramework.Controls.MetroLabel();
            this.lblNomeParteRelacionada = new MetroFramework.Controls.MetroLabel();
            this.grpTipoPessoa = new System.Windows.Forms.GroupBox();
            this.rdbSim = new MetroFramework.Controls.MetroRadioButton();
            this.rdbNao = new MetroFramework.Controls.MetroRadioButton();
            this.mtxtDataTransacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtTaxaJuros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtInteresse = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtMontante = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.dtgLista = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtNatureza = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtRescisao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtDuracao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtGarantia = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtSaldo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtObjeto = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtRelacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.grpPosicaoContratualDoEmissor = new System.Windows.Forms.GroupBox();
            this.rdbOutra = new MetroFramework.Controls.MetroRadioButton();
            this.rdbCredor = new MetroFramework.Controls.MetroRadioButton();
            this.rdbDevedor = new MetroFramework.Controls.MetroRadioButton();
            this.txtEspecificar = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblEspecificar = new MetroFramework.Controls.MetroLabel();
            this.txtRazaoSocial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblCpfCnpjAuditor = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbPessoaFisica = new MetroFramework.Controls.MetroRadioButton();
            this.rdbPessoaJuridica = new MetroFramework.Controls.MetroRadioButton();
            this.mtxtCpfCnpj = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpTipoPessoa.SuspendLayout();
            this.grpPosicaoContratualDoEmissor.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(662, 879);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 21;
            this.bttSalvar.Tag = "14";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // lblTaxaJuros
            // 
            this.lblTaxaJuros.AutoSize = true;
            this.lblTaxaJuros.Location = new System.Drawing.Point(376, 172);
            this.lblTaxaJuros.Name = "lblTaxaJuros";
            this.lblTaxaJuros.Size = new System.Drawing.Size(134, 15);
            this.lblTaxaJuros.TabIndex = 299;
            this.lblTaxaJuros.Tag = "13";
            this.lblTaxaJuros.Text = "TAXA_JUROS_COBRADA";
            this.lblTaxaJuros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNatureza
            // 
            this.lblNatureza.AutoSize = true;
            this.lblNatureza.Location = new System.Drawing.Point(12, 488);
            this.lblNatureza.Name = "lblNatureza";
            this.lblNatureza.Size = new System.Drawing.Size(239, 15);
            this.lblNatureza.TabIndex = 295;
            this.lblNatureza.Tag = "12";
            this.lblNatureza.Text = "NATUREZA_E_RAZOES_PARA_A_OPERACAO";
            this.lblNatureza.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRescisao
            // 
            this.lblRescisao.AutoSize = true;
            this.lblRescisao.Location = new System.Drawing.Point(9, 367);
            this.lblRescisao.Name = "lblRescisao";
            this.lblRescisao.Size = new System.Drawing.Size(229, 15);
            this.lblRescisao.TabIndex = 294;
            this.lblRescisao.Tag = "10";
            this.lblRescisao.Text = "CONDICOES_DE_RESCISAO_OU_EXTINCAO";
            this.lblRescisao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDuracao
            // 
            this.lblDuracao.AutoSize = true;
            this.lblDuracao.Location = new System.Drawing.Point(374, 303);
            this.lblDuracao.Name = "lblDuracao";
            this.lblDuracao.Size = new System.Drawing.Size(62, 15);
            this.lblDuracao.TabIndex = 291;
            this.lblDuracao.Tag = "9";
            this.lblDuracao.Text = "DURACAO";
            this.lblDuracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGarantia
            // 
            this.lblGarantia.AutoSize = true;
            this.lblGarantia.Location = new System.Drawing.Point(10, 300);
            this.lblGarantia.Name = "lblGarantia";
            this.lblGarantia.Size = new System.Drawing.Size(226, 15);
            this.lblGarantia.TabIndex = 289;
            this.lblGarantia.Tag = "8";
            this.lblGarantia.Text = "GARANTIAS_E_SEGUROS_RELACIONADOS";
            this.lblGarantia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInteresse
            // 
            this.lblInteresse.AutoSize = true;
            this.lblInteresse.Location = new System.Drawing.Point(9, 256);
            this.lblInteresse.Name = "lblInteresse";
            this.lblInteresse.Size = new System.Drawing.Size(646, 15);
            this.lblInteresse.TabIndex = 287;
            this.lblInteresse.Tag = "7";
            this.lblInteresse.Text = "MONTANTE_CORRESPONDENTE_AO_INTERESSE_DE_TAL_PARTE_RELACIONADA_NO_NEGOCIO,_SE_FOR_POSSIVEL_AFERIR";
            this.lblInteresse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaldo
            // 
            this.lblSaldo.AutoSize = true;
            this.lblSaldo.Location = new System.Drawing.Point(10, 214);
            this.lblSaldo.Name = "lblSaldo";
            this.lblSaldo.Size = new System.Drawing.Size(103, 15);
            this.lblSaldo.TabIndex = 284;
            this.lblSaldo.Tag = "6";
            this.lblSaldo.Text = "SALDO_EXISTENTE";
            this.lblSaldo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMoedaMontanteEnvolvido
            // 
            this.lblMoedaMontanteEnvolvido.AutoSize = true;
            this.lblMoedaMontanteEnvolvido.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaMontanteEnvolvido.Location = new System.Drawing.Point(278, 172);
            this.lblMoedaMontanteEnvolvido.Name = "lblMoedaMontanteEnvolvido";
            this.lblMoedaMontanteEnvolvido.Size = new System.Drawing.Size(121, 15);
            this.lblMoedaMontanteEnvolvido.TabIndex = 283;
            this.lblMoedaMontanteEnvolvido.Tag = "1_1_4_5";
            this.lblMoedaMontanteEnvolvido.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoedaMontanteEnvolvido.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMontante
            // 
            this.lblMontante.AutoSize = true;
            this.lblMontante.Location = new System.Drawing.Point(132, 172);
            this.lblMontante.Name = "lblMontante";
            this.lblMontante.Size = new System.Drawing.Size(217, 15);
            this.lblMontante.TabIndex = 282;
            this.lblMontante.Tag = "5";
            this.lblMontante.Text = "MONTANTE_ENVOLVIDO_NO_NEGOCIO";
            this.lblMontante.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblObjeto
            // 
            this.lblObjeto.AutoSize = true;
            this.lblObjeto.Location = new System.Drawing.Point(373, 99);
            this.lblObjeto.Name = "lblObjeto";
            this.lblObjeto.Size = new System.Drawing.Size(130, 15);
            this.lblObjeto.TabIndex = 279;
            this.lblObjeto.Tag = "4";
            this.lblObjeto.Text = "OBJETO_CONTRATADO";
            this.lblObjeto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataTransacao
            // 
            this.lblDataTransacao.AutoSize = true;
            this.lblDataTransacao.Location = new System.Drawing.Point(9, 168);
            this.lblDataTransacao.Name = "lblDataTransacao";
            this.lblDataTransacao.Size = new System.Drawing.Size(110, 15);
            this.lblDataTransacao.TabIndex = 277;
            this.lblDataTransacao.Tag = "3";
            this.lblDataTransacao.Text = "DATA_TRANSACAO";
            this.lblDataTransacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRelacao
            // 
            this.lblRelacao.AutoSize = true;
            this.lblRelacao.Location = new System.Drawing.Point(9, 98);
            this.lblRelacao.Name = "lblRelacao";
            this.lblRelacao.Size = new System.Drawing.Size(226, 15);
            this.lblRelacao.TabIndex = 275;
            this.lblRelacao.Tag = "2";
            this.lblRelacao.Text = "RELACAO_DAS_PARTES_COM_O_EMISSOR";
            this.lblRelacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeParteRelacionada
            // 
            this.lblNomeParteRelacionada.AutoSize = true;
            this.lblNomeParteRelacionada.Location = new System.Drawing.Point(12, 10);
            this.lblNomeParteRelacionada.Name = "lblNomeParteRelacionada";
            this.lblNomeParteRelacionada.Size = new System.Drawing.Size(163, 15);
            this.lblNomeParteRelacionada.TabIndex = 273;
            this.lblNomeParteRelacionada.Tag = "1";
            this.lblNomeParteRelacionada.Text = "NOME_PARTE_RELACIONADA";
            this.lblNomeParteRelacionada.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpTipoPessoa
            // 
            this.grpTipoPessoa.Controls.Add(this.rdbSim);
            this.grpTipoPessoa.Controls.Add(this.rdbNao);
            this.grpTipoPessoa.Location = new System.Drawing.Point(11, 440);
            this.grpTipoPessoa.Name = "grpTipoPessoa";
            this.grpTipoPessoa.Size = new System.Drawing.Size(357, 40);
            this.grpTipoPessoa.TabIndex = 11;
            this.grpTipoPessoa.TabStop = false;
            this.grpTipoPessoa.Tag = "11";
            this.grpTipoPessoa.Text = "TAL_RELACAO_E_UM_EMPRESTIMO_OU_OUTRO_TIPO_DE DIVIDA";
            // 
            // rdbSim
            // 
            this.rdbSim.Checked = true;
            this.rdbSim.Location = new System.Drawing.Point(7, 14);
            this.rdbSim.Name = "rdbSim";
            this.rdbSim.Size = new System.Drawing.Size(50, 19);
            this.rdbSim.TabIndex = 12;
            this.rdbSim.TabStop = true;
            this.rdbSim.Tag = "11_1";
            this.rdbSim.Text = "SIM";
            this.rdbSim.UseSelectable = true;
            this.rdbSim.CheckedChanged += new System.EventHandler(this.rdbSim_CheckedChanged);
            // 
            // rdbNao
            // 
            this.rdbNao.Location = new System.Drawing.Point(83, 15);
            this.rdbNao.Name = "rdbNao";
            this.rdbNao.Size = new System.Drawing.Size(52, 19);
            this.rdbNao.TabIndex = 13;
            this.rdbNao.Tag = "11_2";
            this.rdbNao.Text = "NÃO";
            this.rdbNao.UseSelectable = true;
            // 
            // mtxtDataTransacao
            // 
            this.mtxtDataTransacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTransacao.Location = new System.Drawing.Point(12, 186);
            this.mtxtDataTransacao.Mask = "00/00/0000";
            this.mtxtDataTransacao.Name = "mtxtDataTransacao";
            this.mtxtDataTransacao.Size = new System.Drawing.Size(78, 22);
            this.mtxtDataTransacao.TabIndex = 3;
            this.mtxtDataTransacao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTransacao.Leave += new System.EventHandler(this.mtxtDataTransacao_Leave);
            // 
            // mtxtTaxaJuros
            // 
            this.mtxtTaxaJuros.CasasDecimais = 6;
            this.mtxtTaxaJuros.CustomButton.Image = null;
            this.mtxtTaxaJuros.CustomButton.Location = new System.Drawing.Point(198, 2);
            this.mtxtTaxaJuros.CustomButton.Name = "";
            this.mtxtTaxaJuros.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtTaxaJuros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtTaxaJuros.CustomButton.TabIndex = 1;
            this.mtxtTaxaJuros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtTaxaJuros.CustomButton.UseSelectable = true;
            this.mtxtTaxaJuros.CustomButton.Visible = false;
            this.mtxtTaxaJuros.Lines = new string[] {
        "0,000000"};
            this.mtxtTaxaJuros.Location = new System.Drawing.Point(375, 190);
            this.mtxtTaxaJuros.MaxLength = 20;
            this.mtxtTaxaJuros.Name = "mtxtTaxaJuros";
            this.mtxtTaxaJuros.PasswordChar = '\0';
            this.mtxtTaxaJuros.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtTaxaJuros.SelectedText = "";
            this.mtxtTaxaJuros.SelectionLength = 0;
            this.mtxtTaxaJuros.SelectionStart = 0;
            this.mtxtTaxaJuros.ShortcutsEnabled = true;
            this.mtxtTaxaJuros.Size = new System.Drawing.Size(216, 20);
            this.mtxtTaxaJuros.TabIndex = 5;
            this.mtxtTaxaJuros.Text = "0,000000";
            this.mtxtTaxaJuros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtTaxaJuros.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Decimal;
            this.mtxtTaxaJuros.UseSelectable = true;
            this.mtxtTaxaJuros.ValorMaximo = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mtxtTaxaJuros.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.mtxtTaxaJuros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtTaxaJuros.Leave += new System.EventHandler(this.mtxtTaxaJuros_Leave);
            // 
            // mtxtInteresse
            // 
            this.mtxtInteresse.CustomButton.Image = null;
            this.mtxtInteresse.CustomButton.Location = new System.Drawing.Point(705, 2);
            this.mtxtInteresse.CustomButton.Name = "";
            this.mtxtInteresse.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtInteresse.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtInteresse.CustomButton.TabIndex = 1;
            this.mtxtInteresse.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtInteresse.CustomButton.UseSelectable = true;
            this.mtxtInteresse.CustomButton.Visible = false;
            this.mtxtInteresse.Lines = new string[0];
            this.mtxtInteresse.Location = new System.Drawing.Point(12, 272);
            this.mtxtInteresse.MaxLength = 100;
            this.mtxtInteresse.Name = "mtxtInteresse";
            this.mtxtInteresse.PasswordChar = '\0';
            this.mtxtInteresse.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtInteresse.SelectedText = "";
            this.mtxtInteresse.SelectionLength = 0;
            this.mtxtInteresse.SelectionStart = 0;
            this.mtxtInteresse.ShortcutsEnabled = true;
            this.mtxtInteresse.Size = new System.Drawing.Size(723, 20);
            this.mtxtInteresse.TabIndex = 7;
            this.mtxtInteresse.UseSelectable = true;
            this.mtxtInteresse.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.mtxtInteresse.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtInteresse.Leave += new System.EventHandler(this.mtxtInteresse_Leave);
            // 
            // mtxtMontante
            // 
            this.mtxtMontante.CasasDecimais = 2;
            this.mtxtMontante.CustomButton.Image = null;
            this.mtxtMontante.CustomButton.Location = new System.Drawing.Point(198, 2);
            this.mtxtMontante.CustomButton.Name = "";
            this.mtxtMontante.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtMontante.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtMontante.CustomButton.TabIndex = 1;
            this.mtxtMontante.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtMontante.CustomButton.UseSelectable = true;
            this.mtxtMontante.CustomButton.Visible = false;
            this.mtxtMontante.Lines = new string[] {
        "0,00"};
            this.mtxtMontante.Location = new System.Drawing.Point(135, 189);
            this.mtxtMontante.MaxLength = 16;
            this.mtxtMontante.Name = "mtxtMontante";
            this.mtxtMontante.PasswordChar = '\0';
            this.mtxtMontante.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtMontante.SelectedText = "";
            this.mtxtMontante.SelectionLength = 0;
            this.mtxtMontante.SelectionStart = 0;
            this.mtxtMontante.ShortcutsEnabled = true;
            this.mtxtMontante.Size = new System.Drawing.Size(216, 20);
            this.mtxtMontante.TabIndex = 4;
            this.mtxtMontante.Text = "0,00";
            this.mtxtMontante.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtMontante.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Decimal;
            this.mtxtMontante.UseSelectable = true;
            this.mtxtMontante.ValorMaximo = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            0});
            this.mtxtMontante.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.mtxtMontante.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtMontante.Leave += new System.EventHandler(this.mtxtMontante_Leave);
            // 
            // dtgLista
            // 
            this.dtgLista.BackColor = System.Drawing.Color.Transparent;
            this.dtgLista.DataGridDataSource = null;
            this.dtgLista.EstaCarregando = true;
            this.dtgLista.Location = new System.Drawing.Point(12, 674);
            this.dtgLista.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgLista.Name = "dtgLista";
            this.dtgLista.Size = new System.Drawing.Size(723, 202);
            this.dtgLista.TabIndex = 20;
            this.dtgLista.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dtgLista.UseSelectable = true;
            this.dtgLista.BotaoIncluirClick += new System.EventHandler(this.dtgLista_BotaoIncluirClick);
            this.dtgLista.BotaoExcluirClick += new System.EventHandler(this.dtgLista_BotaoExcluirClick);
            this.dtgLista.BotaoSalvarClick += new System.EventHandler(this.dtgLista_BotaoSalvarClick);
            this.dtgLista.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgLista_DataGridCellClick);
            this.dtgLista.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dtgLista_DataGridRowSelected);
            // 
            // txtNatureza
            // 
            this.txtNatureza.CustomButton.Image = null;
            this.txtNatureza.CustomButton.Location = new System.Drawing.Point(681, 2);
            this.txtNatureza.CustomButton.Name = "";
            this.txtNatureza.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtNatureza.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtNatureza.CustomButton.TabIndex = 1;
            this.txtNatureza.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtNatureza.CustomButton.UseSelectable = true;
            this.txtNatureza.CustomButton.Visible = false;
            this.txtNatureza.Lines = new string[0];
            this.txtNatureza.Location = new System.Drawing.Point(12, 504);
            this.txtNatureza.MaxLength = 600;
            this.txtNatureza.Multiline = true;
            this.txtNatureza.Name = "txtNatureza";
            this.txtNatureza.PasswordChar = '\0';
            this.txtNatureza.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNatureza.SelectedText = "";
            this.txtNatureza.SelectionLength = 0;
            this.txtNatureza.SelectionStart = 0;
            this.txtNatureza.ShortcutsEnabled = true;
            this.txtNatureza.Size = new System.Drawing.Size(723, 44);
            this.txtNatureza.TabIndex = 14;
            this.txtNatureza.UseSelectable = true;
            this.txtNatureza.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtNatureza.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtNatureza.Leave += new System.EventHandler(this.txtNatureza_Leave);
            // 
            // txtRescisao
            // 
            this.txtRescisao.CustomButton.Image = null;
            this.txtRescisao.CustomButton.Location = new System.Drawing.Point(681, 2);
            this.txtRescisao.CustomButton.Name = "";
            this.txtRescisao.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtRescisao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRescisao.CustomButton.TabIndex = 1;
            this.txtRescisao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRescisao.CustomButton.UseSelectable = true;
            this.txtRescisao.CustomButton.Visible = false;
            this.txtRescisao.Lines = new string[0];
            this.txtRescisao.Location = new System.Drawing.Point(12, 385);
            this.txtRescisao.MaxLength = 4000;
            this.txtRescisao.Multiline = true;
            this.txtRescisao.Name = "txtRescisao";
            this.txtRescisao.PasswordChar = '\0';
            this.txtRescisao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRescisao.SelectedText = "";
            this.txtRescisao.SelectionLength = 0;
            this.txtRescisao.SelectionStart = 0;
            this.txtRescisao.ShortcutsEnabled = true;
            this.txtRescisao.Size = new System.Drawing.Size(723, 44);
            this.txtRescisao.TabIndex = 10;
            this.txtRescisao.UseSelectable = true;
            this.txtRescisao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtRescisao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtRescisao.Leave += new System.EventHandler(this.txtRescisao_Leave);
            // 
            // txtDuracao
            // 
            this.txtDuracao.CustomButton.Image = null;
            this.txtDuracao.CustomButton.Location = new System.Drawing.Point(318, 2);
            this.txtDuracao.CustomButton.Name = "";
            this.txtDuracao.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtDuracao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDuracao.CustomButton.TabIndex = 1;
            this.txtDuracao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDuracao.CustomButton.UseSelectable = true;
            this.txtDuracao.CustomButton.Visible = false;
            this.txtDuracao.Lines = new string[0];
            this.txtDuracao.Location = new System.Drawing.Point(375, 318);
            this.txtDuracao.MaxLength = 600;
            this.txtDuracao.Multiline = true;
            this.txtDuracao.Name = "txtDuracao";
            this.txtDuracao.PasswordChar = '\0';
            this.txtDuracao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDuracao.SelectedText = "";
            this.txtDuracao.SelectionLength = 0;
            this.txtDuracao.SelectionStart = 0;
            this.txtDuracao.ShortcutsEnabled = true;
            this.txtDuracao.Size = new System.Drawing.Size(360, 44);
            this.txtDuracao.TabIndex = 9;
            this.txtDuracao.UseSelectable = true;
            this.txtDuracao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtDuracao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDuracao.Leave += new System.EventHandler(this.txtDuracao_Leave);
            // 
            // txtGarantia
            // 
            this.txtGarantia.CustomButton.Image = null;
            this.txtGarantia.CustomButton.Location = new System.Drawing.Point(318, 2);
            this.txtGarantia.CustomButton.Name = "";
            this.txtGarantia.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtGarantia.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtGarantia.CustomButton.TabIndex = 1;
            this.txtGarantia.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtGarantia.CustomButton.UseSelectable = true;
            this.txtGarantia.CustomButton.Visible = false;
            this.txtGarantia.Lines = new string[0];
            this.txtGarantia.Location = new System.Drawing.Point(12, 317);
            this.txtGarantia.MaxLength = 600;
            this.txtGarantia.Multiline = true;
            this.txtGarantia.Name = "txtGarantia";
            this.txtGarantia.PasswordChar = '\0';
            this.txtGarantia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGarantia.SelectedText = "";
            this.txtGarantia.SelectionLength = 0;
            this.txtGarantia.SelectionStart = 0;
            this.txtGarantia.ShortcutsEnabled = true;
            this.txtGarantia.Size = new System.Drawing.Size(360, 44);
            this.txtGarantia.TabIndex = 8;
            this.txtGarantia.UseSelectable = true;
            this.txtGarantia.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtGarantia.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtGarantia.Leave += new System.EventHandler(this.txtGarantia_Leave);
            // 
            // txtSaldo
            // 
            this.txtSaldo.CustomButton.Image = null;
            this.txtSaldo.CustomButton.Location = new System.Drawing.Point(705, 2);
            this.txtSaldo.CustomButton.Name = "";
            this.txtSaldo.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSaldo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSaldo.CustomButton.TabIndex = 1;
            this.txtSaldo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSaldo.CustomButton.UseSelectable = true;
            this.txtSaldo.CustomButton.Visible = false;
            this.txtSaldo.Lines = new string[0];
            this.txtSaldo.Location = new System.Drawing.Point(12, 230);
            this.txtSaldo.MaxLength = 100;
            this.txtSaldo.Name = "txtSaldo";
            this.txtSaldo.PasswordChar = '\0';
            this.txtSaldo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSaldo.SelectedText = "";
            this.txtSaldo.SelectionLength = 0;
            this.txtSaldo.SelectionStart = 0;
            this.txtSaldo.ShortcutsEnabled = true;
            this.txtSaldo.Size = new System.Drawing.Size(723, 20);
            this.txtSaldo.TabIndex = 6;
            this.txtSaldo.UseSelectable = true;
            this.txtSaldo.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtSaldo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSaldo.Leave += new System.EventHandler(this.txtSaldo_Leave);
            // 
            // txtObjeto
            // 
            this.txtObjeto.CustomButton.Image = null;
            this.txtObjeto.CustomButton.Location = new System.Drawing.Point(318, 2);
            this.txtObjeto.CustomButton.Name = "";
            this.txtObjeto.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtObjeto.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtObjeto.CustomButton.TabIndex = 1;
            this.txtObjeto.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtObjeto.CustomButton.UseSelectable = true;
            this.txtObjeto.CustomButton.Visible = false;
            this.txtObjeto.Lines = new string[0];
            this.txtObjeto.Location = new System.Drawing.Point(373, 117);
            this.txtObjeto.MaxLength = 1000;
            this.txtObjeto.Multiline = true;
            this.txtObjeto.Name = "txtObjeto";
            this.txtObjeto.PasswordChar = '\0';
            this.txtObjeto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObjeto.SelectedText = "";
            this.txtObjeto.SelectionLength = 0;
            this.txtObjeto.SelectionStart = 0;
            this.txtObjeto.ShortcutsEnabled = true;
            this.txtObjeto.Size = new System.Drawing.Size(360, 44);
            this.txtObjeto.TabIndex = 2;
            this.txtObjeto.UseSelectable = true;
            this.txtObjeto.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtObjeto.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtObjeto.Leave += new System.EventHandler(this.txtObjeto_Leave);
            // 
            // txtRelacao
            // 
            this.txtRelacao.CustomButton.Image = null;
            this.txtRelacao.CustomButton.Location = new System.Drawing.Point(318, 2);
            this.txtRelacao.CustomButton.Name = "";
            this.txtRelacao.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtRelacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRelacao.CustomButton.TabIndex = 1;
            this.txtRelacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRelacao.CustomButton.UseSelectable = true;
            this.txtRelacao.CustomButton.Visible = false;
            this.txtRelacao.Lines = new string[0];
            this.txtRelacao.Location = new System.Drawing.Point(12, 117);
            this.txtRelacao.MaxLength = 4000;
            this.txtRelacao.Multiline = true;
            this.txtRelacao.Name = "txtRelacao";
            this.txtRelacao.PasswordChar = '\0';
            this.txtRelacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRelacao.SelectedText = "";
            this.txtRelacao.SelectionLength = 0;
            this.txtRelacao.SelectionStart = 0;
            this.txtRelacao.ShortcutsEnabled = true;
            this.txtRelacao.Size = new System.Drawing.Size(360, 44);
            this.txtRelacao.TabIndex = 1;
            this.txtRelacao.UseSelectable = true;
            this.txtRelacao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtRelacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtRelacao.Leave += new System.EventHandler(this.txtRelacao_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(570, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 15);
            this.label1.TabIndex = 418;
            this.label1.Tag = "1_1_4_5";
            this.label1.Text = "(%)";
            // 
            // grpPosicaoContratualDoEmissor
            // 
            this.grpPosicaoContratualDoEmissor.Controls.Add(this.rdbOutra);
            this.grpPosicaoContratualDoEmissor.Controls.Add(this.rdbCredor);
            this.grpPosicaoContratualDoEmissor.Controls.Add(this.rdbDevedor);
            this.grpPosicaoContratualDoEmissor.Location = new System.Drawing.Point(13, 558);
            this.grpPosicaoContratualDoEmissor.Name = "grpPosicaoContratualDoEmissor";
            this.grpPosicaoContratualDoEmissor.Size = new System.Drawing.Size(336, 40);
            this.grpPosicaoContratualDoEmissor.TabIndex = 15;
            this.grpPosicaoContratualDoEmissor.TabStop = false;
            this.grpPosicaoContratualDoEmissor.Tag = "15";
            this.grpPosicaoContratualDoEmissor.Text = "POSICAO_CONTRATUAL_DO_EMISSOR";
            // 
            // rdbOutra
            // 
            this.rdbOutra.AutoSize = true;
            this.rdbOutra.Location = new System.Drawing.Point(202, 15);
            this.rdbOutra.Name = "rdbOutra";
            this.rdbOutra.Size = new System.Drawing.Size(62, 15);
            this.rdbOutra.TabIndex = 18;
            this.rdbOutra.TabStop = true;
            this.rdbOutra.Tag = "15_3";
            this.rdbOutra.Text = "OUTRA";
            this.rdbOutra.UseSelectable = true;
            this.rdbOutra.CheckedChanged += new System.EventHandler(this.rdbPosicaoContratualDoEmissor_Checked);
            // 
            // rdbCredor
            // 
            this.rdbCredor.Location = new System.Drawing.Point(7, 14);
            this.rdbCredor.Name = "rdbCredor";
            this.rdbCredor.Size = new System.Drawing.Size(90, 19);
            this.rdbCredor.TabIndex = 16;
            this.rdbCredor.TabStop = true;
            this.rdbCredor.Tag = "15_1";
            this.rdbCredor.Text = "CREDOR";
            this.rdbCredor.UseSelectable = true;
            this.rdbCredor.CheckedChanged += new System.EventHandler(this.rdbPosicaoContratualDoEmissor_Checked);
            // 
            // rdbDevedor
            // 
            this.rdbDevedor.Location = new System.Drawing.Point(105, 14);
            this.rdbDevedor.Name = "rdbDevedor";
            this.rdbDevedor.Size = new System.Drawing.Size(82, 19);
            this.rdbDevedor.TabIndex = 17;
            this.rdbDevedor.TabStop = true;
            this.rdbDevedor.Tag = "15_2";
            this.rdbDevedor.Text = "DEVEDOR";
            this.rdbDevedor.UseSelectable = true;
            this.rdbDevedor.CheckedChanged += new System.EventHandler(this.rdbPosicaoContratualDoEmissor_Checked);
            // 
            // txtEspecificar
            // 
            this.txtEspecificar.CustomButton.Image = null;
            this.txtEspecificar.CustomButton.Location = new System.Drawing.Point(681, 2);
            this.txtEspecificar.CustomButton.Name = "";
            this.txtEspecificar.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtEspecificar.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEspecificar.CustomButton.TabIndex = 1;
            this.txtEspecificar.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEspecificar.CustomButton.UseSelectable = true;
            this.txtEspecificar.CustomButton.Visible = false;
            this.txtEspecificar.Enabled = false;
            this.txtEspecificar.Lines = new string[0];
            this.txtEspecificar.Location = new System.Drawing.Point(12, 624);
            this.txtEspecificar.MaxLength = 600;
            this.txtEspecificar.Multiline = true;
            this.txtEspecificar.Name = "txtEspecificar";
            this.txtEspecificar.PasswordChar = '\0';
            this.txtEspecificar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEspecificar.SelectedText = "";
            this.txtEspecificar.SelectionLength = 0;
            this.txtEspecificar.SelectionStart = 0;
            this.txtEspecificar.ShortcutsEnabled = true;
            this.txtEspecificar.Size = new System.Drawing.Size(723, 44);
            this.txtEspecificar.TabIndex = 19;
            this.txtEspecificar.UseSelectable = true;
            this.txtEspecificar.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtEspecificar.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEspecificar.Leave += new System.EventHandler(this.txtEspecificar_Leave);
            // 
            // lblEspecificar
            // 
            this.lblEspecificar.AutoSize = true;
            this.lblEspecificar.Location = new System.Drawing.Point(12, 606);
            this.lblEspecificar.Name = "lblEspecificar";
            this.lblEspecificar.Size = new System.Drawing.Size(73, 15);
            this.lblEspecificar.TabIndex = 421;
            this.lblEspecificar.Tag = "16";
            this.lblEspecificar.Text = "ESPECIFICAR";
            this.lblEspecificar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.BackColor = System.Drawing.Color.Transparent;
            this.txtRazaoSocial.ColunasAutoComplete = null;
            this.txtRazaoSocial.ConfiguracaoColunasAutoComplete = null;
            this.txtRazaoSocial.DataSourceAutoComplete = null;
            this.txtRazaoSocial.ExibeCabecalhoAutoComplete = true;
            this.txtRazaoSocial.IndexAutoComplete = 0;
            this.txtRazaoSocial.Location = new System.Drawing.Point(12, 25);
            this.txtRazaoSocial.MaxLength = 0;
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(723, 20);
            this.txtRazaoSocial.TabIndex = 422;
            this.txtRazaoSocial.TamanhoMaximoAutoComplete = 0;
            this.txtRazaoSocial.TitulosCabecalhoAutoComplete = null;
            this.txtRazaoSocial.AutoCompleteSelecionado += new System.EventHandler(this.txtRazaoSocial_AutoCompleteSelecionado);
            this.txtRazaoSocial.Leave += new System.EventHandler(this.txtRazaoSocial_Leave);
            this.txtRazaoSocial.Validated += new System.EventHandler(this.txtRazaoSocial_Validated);
            // 
            // lblCpfCnpjAuditor
            // 
            this.lblCpfCnpjAuditor.Location = new System.Drawing.Point(375, 51);
            this.lblCpfCnpjAuditor.Name = "lblCpfCnpjAuditor";
            this.lblCpfCnpjAuditor.Size = new System.Drawing.Size(248, 13);
            this.lblCpfCnpjAuditor.TabIndex = 424;
            this.lblCpfCnpjAuditor.Tag = "3";
            this.lblCpfCnpjAuditor.Text = "CPF/CNPJ parte relacionada";
            this.lblCpfCnpjAuditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbPessoaFisica);
            this.groupBox1.Controls.Add(this.rdbPessoaJuridica);
            this.groupBox1.Location = new System.Drawing.Point(11, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 37);
            this.groupBox1.TabIndex = 425;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "3";
            this.groupBox1.Text = "Tipo pessoa";
            // 
            // rdbPessoaFisica
            // 
            this.rdbPessoaFisica.Checked = true;
            this.rdbPessoaFisica.Location = new System.Drawing.Point(7, 14);
            this.rdbPessoaFisica.Name = "rdbPessoaFisica";
            this.rdbPessoaFisica.Size = new System.Drawing.Size(131, 19);
            this.rdbPessoaFisica.TabIndex = 2;
            this.rdbPessoaFisica.TabStop = true;
            this.rdbPessoaFisica.Tag = "4";
            this.rdbPessoaFisica.Text = "Pessoa física";
            this.rdbPessoaFisica.UseSelectable = true;
            this.rdbPessoaFisica.CheckedChanged += new System.EventHandler(this.rdbPessoaFisica_CheckedChanged);
            // 
            // rdbPessoaJuridica
            // 
            this.rdbPessoaJuridica.Location = new System.Drawing.Point(167, 14);
            this.rdbPessoaJuridica.Name = "rdbPessoaJuridica";
            this.rdbPessoaJuridica.Size = new System.Drawing.Size(124, 19);
            this.rdbPessoaJuridica.TabIndex = 3;
            this.rdbPessoaJuridica.Tag = "5";
            this.rdbPessoaJuridica.Text = "Pessoa jurídica";
            this.rdbPessoaJuridica.UseSelectable = true;
            this.rdbPessoaJuridica.CheckedChanged += new System.EventHandler(this.rdbPessoaJuridica_CheckedChanged);
            // 
            // mtxtCpfCnpj
            // 
            this.mtxtCpfCnpj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCpfCnpj.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpfCnpj.Location = new System.Drawing.Point(375, 67);
            this.mtxtCpfCnpj.Mask = "000.000.000-00";
            this.mtxtCpfCnpj.Name = "mtxtCpfCnpj";
            this.mtxtCpfCnpj.Size = new System.Drawing.Size(248, 22);
            this.mtxtCpfCnpj.TabIndex = 426;
            this.mtxtCpfCnpj.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCpfCnpj.Leave += new System.EventHandler(this.mtxtCpfCnpj_Leave);
            // 
            // FormularioTransacoesPartesRelacionadasNovo
            // 
            this.Caption = "TRANSACOES_COM_PARTES_RELACIONADAS";
            this.ClientSize = new System.Drawing.Size(747, 746);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mtxtCpfCnpj);
            this.Controls.Add(this.lblCpfCnpjAuditor);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.txtEspecificar);
            this.Controls.Add(this.lblEspecificar);
            this.Controls.Add(this.grpPosicaoContratualDoEmissor);
            this.Controls.Add(this.lblMontante);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mtxtDataTransacao);
            this.Controls.Add(this.mtxtTaxaJuros);
            this.Controls.Add(this.mtxtInteresse);
            this.Controls.Add(this.mtxtMontante);
            this.Controls.Add(this.grpTipoPessoa);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.lblTaxaJuros);
            this.Controls.Add(this.dtgLista);
            this.Controls.Add(this.txtNatureza);
            this.Controls.Add(this.lblNatureza);
            this.Controls.Add(this.txtRescisao);
            this.Controls.Add(this.lblRescisao);
            this.Controls.Add(this.txtDuracao);
            this.Controls.Add(this.lblDuracao);
            this.Controls.Add(this.txtGarantia);
            this.Controls.Add(this.lblGarantia);
            this.Controls.Add(this.lblInteresse);
            this.Controls.Add(this.txtSaldo);
            this.Controls.Add(this.lblSaldo);
            this.Controls.Add(this.lblMoedaMontanteEnvolvido);
            this.Controls.Add(this.txtObjeto);
            this.Controls.Add(this.lblObjeto);
            this.Controls.Add(this.lblDataTransacao);
            this.Controls.Add(this.txtRelacao);
            this.Controls.Add(this.lblRelacao);
            this.Controls.Add(this.lblNomeParteRelacionada);
            this.KeyPreview = true;
            this.Name = "FormularioTransacoesPartesRelacionadasNovo";
            this.Load += new System.EventHandler(this.FormularioTransacoesPartesRelacionadas_Load);
            this.Shown += new System.EventHandler(this.FormularioTransacoesPartesRelacionadas_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormularioTransacoesPartesRelacionadas_Paint);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormularioTransacoesPartesRelacionadas_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpTipoPessoa.ResumeLayout(false);
            this.grpPosicaoContratualDoEmissor.ResumeLayout(false);
            this.grpPosicaoContratualDoEmissor.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private MetroFramework.Controls.MetroLabel lblTaxaJuros;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dtgLista;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtNatureza;
        private MetroFramework.Controls.MetroLabel lblNatureza;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtRescisao;
        private MetroFramework.Controls.MetroLabel lblRescisao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDuracao;
        private MetroFramework.Controls.MetroLabel lblDuracao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtGarantia;
        private MetroFramework.Controls.MetroLabel lblGarantia;
        private MetroFramework.Controls.MetroLabel lblInteresse;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtSaldo;
        private MetroFramework.Controls.MetroLabel lblSaldo;
        private MetroFramework.Controls.MetroLabel lblMoedaMontanteEnvolvido;
        private MetroFramework.Controls.MetroLabel lblMontante;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtObjeto;
        private MetroFramework.Controls.MetroLabel lblObjeto;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtNomeParteRelacionada;
        private MetroFramework.Controls.MetroLabel lblDataTransacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtRelacao;
        private MetroFramework.Controls.MetroLabel lblRelacao;
        private MetroFramework.Controls.MetroLabel lblNomeParteRelacionada;
        private System.Windows.Forms.GroupBox grpTipoPessoa;
        private MetroFramework.Controls.MetroRadioButton rdbSim;
        private MetroFramework.Controls.MetroRadioButton rdbNao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtMontante;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao mtxtInteresse;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtTaxaJuros;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataTransacao;
        private MetroFramework.Controls.MetroLabel label1;
        private System.Windows.Forms.GroupBox grpPosicaoContratualDoEmissor;
        private MetroFramework.Controls.MetroRadioButton rdbCredor;
        private MetroFramework.Controls.MetroRadioButton rdbDevedor;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtEspecificar;
        private MetroFramework.Controls.MetroLabel lblEspecificar;
        private MetroFramework.Controls.MetroRadioButton rdbOutra;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtRazaoSocial;
        private System.Windows.Forms.Label lblCpfCnpjAuditor;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroRadioButton rdbPessoaFisica;
        private MetroFramework.Controls.MetroRadioButton rdbPessoaJuridica;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj mtxtCpfCnpj;
    }
}
