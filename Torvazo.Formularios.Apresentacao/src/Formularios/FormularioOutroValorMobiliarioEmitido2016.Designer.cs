using Torvazo.Formularios.Apresentacao.Controles;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioOutroValorMobiliarioEmitido2016
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true caso os recursos gerenciados devam ser descartados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescricaoValoresMobiliarios = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoValores = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cboValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblValorMobiliario = new MetroFramework.Controls.MetroLabel();
            this.lblMilUnidades = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidade = new MetroFramework.Controls.MetroLabel();
            this.lblValor = new MetroFramework.Controls.MetroLabel();
            this.lblReaisMil = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataEmissao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataEmissao = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoRestricao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblDescricaoRestricao = new MetroFramework.Controls.MetroLabel();
            this.lblRestricaoCirculacao = new MetroFramework.Controls.MetroLabel();
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial = new MetroFramework.Controls.MetroLabel();
            this.lblConversibilidade = new MetroFramework.Controls.MetroLabel();
            this.txtHipoteseResgateCalculoValorResgate = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblHipoteseResgateCalculoValorResgate = new MetroFramework.Controls.MetroLabel();
            this.lblPossibilidadeResgate = new MetroFramework.Controls.MetroLabel();
            this.txtOutrasCaracteristicasRelevantes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblOutrasCaracteristicasRelevantes = new MetroFramework.Controls.MetroLabel();
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios = new MetroFramework.Controls.MetroLabel();
            this.gdvOutrosValoresMobiliariosEmitidos = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataVencimento = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataVencimento = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidade = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.mtxtValor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.cboPossibilidadeResgate = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cboConversibilidade = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cboRestricaoCirculacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtSaldoDevedor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblReaisMil2 = new MetroFramework.Controls.MetroLabel();
            this.lblSaldoDevedor = new MetroFramework.Controls.MetroLabel();
            this.grpNumeroTitulares = new System.Windows.Forms.GroupBox();
            this.lblNumeroInvestidores = new MetroFramework.Controls.MetroLabel();
            this.mtxtNumeroInvestidor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblNumeroPessoaJuridica = new MetroFramework.Controls.MetroLabel();
            this.mtxtNumeroPessoaJuridica = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.mtxtNumeroPessoaFisica = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblNumeroPessoaFisica = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpNumeroTitulares.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescricaoValoresMobiliarios
            // 
            this.lblDescricaoValoresMobiliarios.AutoSize = true;
            this.lblDescricaoValoresMobiliarios.Location = new System.Drawing.Point(282, 9);
            this.lblDescricaoValoresMobiliarios.Name = "lblDescricaoValoresMobiliarios";
            this.lblDescricaoValoresMobiliarios.Size = new System.Drawing.Size(196, 15);
            this.lblDescricaoValoresMobiliarios.TabIndex = 373;
            this.lblDescricaoValoresMobiliarios.Tag = "2";
            this.lblDescricaoValoresMobiliarios.Text = "DESCRICAO_VALORES_MOBILIARIOS";
            this.lblDescricaoValoresMobiliarios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescricaoValores
            // 
            // 
            // 
            // 
            this.txtDescricaoValores.CustomButton.Image = null;
            this.txtDescricaoValores.CustomButton.Location = new System.Drawing.Point(360, 2);
            this.txtDescricaoValores.CustomButton.Name = "";
            this.txtDescricaoValores.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDescricaoValores.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoValores.CustomButton.TabIndex = 1;
            this.txtDescricaoValores.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoValores.CustomButton.UseSelectable = true;
            this.txtDescricaoValores.CustomButton.Visible = false;
            this.txtDescricaoValores.Lines = new string[0];
            this.txtDescricaoValores.Location = new System.Drawing.Point(286, 27);
            this.txtDescricaoValores.MaxLength = 100;
            this.txtDescricaoValores.Name = "txtDescricaoValores";
            this.txtDescricaoValores.PasswordChar = '\0';
            this.txtDescricaoValores.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescricaoValores.SelectedText = "";
            this.txtDescricaoValores.SelectionLength = 0;
            this.txtDescricaoValores.SelectionStart = 0;
            this.txtDescricaoValores.ShortcutsEnabled = true;
            this.txtDescricaoValores.Size = new System.Drawing.Size(378, 20);
            this.txtDescricaoValores.TabIndex = 5;
            this.txtDescricaoValores.UseSelectable = true;
            this.txtDescricaoValores.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescricaoValores.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoValores.Leave += new System.EventHandler(this.txtDescricaoValores_Leave);
            // 
            // cboValorMobiliario
            // 
            this.cboValorMobiliario.Enabled = false;
            this.cboValorMobiliario.FormattingEnabled = true;
            this.cboValorMobiliario.ItemHeight = 19;
            this.cboValorMobiliario.Location = new System.Drawing.Point(10, 26);
            this.cboValorMobiliario.Name = "cboValorMobiliario";
            this.cboValorMobiliario.Size = new System.Drawing.Size(261, 25);
            this.cboValorMobiliario.TabIndex = 1;
            this.cboValorMobiliario.UseSelectable = true;
            this.cboValorMobiliario.SelectedIndexChanged += new System.EventHandler(this.cboValorMobiliario_SelectedIndexChanged);
            // 
            // lblValorMobiliario
            // 
            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new System.Drawing.Point(12, 9);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new System.Drawing.Size(112, 15);
            this.lblValorMobiliario.TabIndex = 370;
            this.lblValorMobiliario.Tag = "1";
            this.lblValorMobiliario.Text = "VALOR_MOBILIARIO";
            // 
            // lblMilUnidades
            // 
            this.lblMilUnidades.AutoSize = true;
            this.lblMilUnidades.ForeColor = System.Drawing.Color.Red;
            this.lblMilUnidades.Location = new System.Drawing.Point(162, 53);
            this.lblMilUnidades.Name = "lblMilUnidades";
            this.lblMilUnidades.Size = new System.Drawing.Size(112, 15);
            this.lblMilUnidades.TabIndex = 382;
            this.lblMilUnidades.Tag = "1_1_4_5";
            this.lblMilUnidades.Text = "(MIL) ou (UNIDADES)";
            this.lblMilUnidades.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new System.Drawing.Point(9, 52);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new System.Drawing.Size(80, 15);
            this.lblQuantidade.TabIndex = 381;
            this.lblQuantidade.Tag = "5";
            this.lblQuantidade.Text = "QUANTIDADE";
            this.lblQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Location = new System.Drawing.Point(282, 53);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(43, 15);
            this.lblValor.TabIndex = 384;
            this.lblValor.Tag = "6";
            this.lblValor.Text = "VALOR";
            this.lblValor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReaisMil
            // 
            this.lblReaisMil.AutoSize = true;
            this.lblReaisMil.ForeColor = System.Drawing.Color.Red;
            this.lblReaisMil.Location = new System.Drawing.Point(421, 53);
            this.lblReaisMil.Name = "lblReaisMil";
            this.lblReaisMil.Size = new System.Drawing.Size(121, 15);
            this.lblReaisMil.TabIndex = 385;
            this.lblReaisMil.Tag = "1_1_4_5";
            this.lblReaisMil.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblReaisMil.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mtxtDataEmissao
            // 
            this.mtxtDataEmissao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataEmissao.Location = new System.Drawing.Point(672, 26);
            this.mtxtDataEmissao.Mask = "00/00/0000";
            this.mtxtDataEmissao.Name = "mtxtDataEmissao";
            this.mtxtDataEmissao.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataEmissao.TabIndex = 8;
            this.mtxtDataEmissao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataEmissao.Leave += new System.EventHandler(this.mtxtDataEmissao_Leave);
            // 
            // lblDataEmissao
            // 
            this.lblDataEmissao.AutoSize = true;
            this.lblDataEmissao.Location = new System.Drawing.Point(669, 9);
            this.lblDataEmissao.Name = "lblDataEmissao";
            this.lblDataEmissao.Size = new System.Drawing.Size(90, 15);
            this.lblDataEmissao.TabIndex = 387;
            this.lblDataEmissao.Tag = "3";
            this.lblDataEmissao.Text = "DATA_EMISSAO";
            this.lblDataEmissao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescricaoRestricao
            // 
            // 
            // 
            // 
            this.txtDescricaoRestricao.CustomButton.Image = null;
            this.txtDescricaoRestricao.CustomButton.Location = new System.Drawing.Point(414, 2);
            this.txtDescricaoRestricao.CustomButton.Name = "";
            this.txtDescricaoRestricao.CustomButton.Size = new System.Drawing.Size(45, 45);
            this.txtDescricaoRestricao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoRestricao.CustomButton.TabIndex = 1;
            this.txtDescricaoRestricao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoRestricao.CustomButton.UseSelectable = true;
            this.txtDescricaoRestricao.CustomButton.Visible = false;
            this.txtDescricaoRestricao.Lines = new string[0];
            this.txtDescricaoRestricao.Location = new System.Drawing.Point(10, 215);
            this.txtDescricaoRestricao.MaxLength = 4000;
            this.txtDescricaoRestricao.Multiline = true;
            this.txtDescricaoRestricao.Name = "txtDescricaoRestricao";
            this.txtDescricaoRestricao.PasswordChar = '\0';
            this.txtDescricaoRestricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoRestricao.SelectedText = "";
            this.txtDescricaoRestricao.SelectionLength = 0;
            this.txtDescricaoRestricao.SelectionStart = 0;
            this.txtDescricaoRestricao.ShortcutsEnabled = true;
            this.txtDescricaoRestricao.Size = new System.Drawing.Size(462, 50);
            this.txtDescricaoRestricao.TabIndex = 100;
            this.txtDescricaoRestricao.UseSelectable = true;
            this.txtDescricaoRestricao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescricaoRestricao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoRestricao.Leave += new System.EventHandler(this.txtDescricaoRestricao_Leave);
            // 
            // lblDescricaoRestricao
            // 
            this.lblDescricaoRestricao.AutoSize = true;
            this.lblDescricaoRestricao.Location = new System.Drawing.Point(7, 198);
            this.lblDescricaoRestricao.Name = "lblDescricaoRestricao";
            this.lblDescricaoRestricao.Size = new System.Drawing.Size(153, 15);
            this.lblDescricaoRestricao.TabIndex = 395;
            this.lblDescricaoRestricao.Tag = "9";
            this.lblDescricaoRestricao.Text = "DESCRICAO_DA_RESTRICAO";
            this.lblDescricaoRestricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRestricaoCirculacao
            // 
            this.lblRestricaoCirculacao.AutoSize = true;
            this.lblRestricaoCirculacao.Location = new System.Drawing.Point(7, 174);
            this.lblRestricaoCirculacao.Name = "lblRestricaoCirculacao";
            this.lblRestricaoCirculacao.Size = new System.Drawing.Size(153, 15);
            this.lblRestricaoCirculacao.TabIndex = 392;
            this.lblRestricaoCirculacao.Tag = "7";
            this.lblRestricaoCirculacao.Text = "RESTRICAO_A_CIRCULACAO";
            // 
            // txtCondicaoConversibilidadeEfeitosSobreCapitalSocial
            // 
            // 
            // 
            // 
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Image = null;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Location = new System.Drawing.Point(414, 2);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Name = "";
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Size = new System.Drawing.Size(45, 45);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.TabIndex = 1;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.UseSelectable = true;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Visible = false;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Lines = new string[0];
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Location = new System.Drawing.Point(477, 215);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.MaxLength = 4000;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Multiline = true;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Name = "txtCondicaoConversibilidadeEfeitosSobreCapitalSocial";
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.PasswordChar = '\0';
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.SelectedText = "";
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.SelectionLength = 0;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.SelectionStart = 0;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.ShortcutsEnabled = true;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Size = new System.Drawing.Size(462, 50);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.TabIndex = 110;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.UseSelectable = true;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Leave += new System.EventHandler(this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial_Leave);
            // 
            // lblCondicaoConversibilidadeEfeitosSobreCapitalSocial
            // 
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.AutoSize = true;
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Location = new System.Drawing.Point(475, 197);
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Name = "lblCondicaoConversibilidadeEfeitosSobreCapitalSocial";
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Size = new System.Drawing.Size(399, 15);
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.TabIndex = 391;
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Tag = "10";
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = "CONDICAO_DA_CONVERSIBILIDADE_E_EFEITOS_SOBRE_O_CAPITAL_SOCIAL";
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblConversibilidade
            // 
            this.lblConversibilidade.AutoSize = true;
            this.lblConversibilidade.Location = new System.Drawing.Point(474, 174);
            this.lblConversibilidade.Name = "lblConversibilidade";
            this.lblConversibilidade.Size = new System.Drawing.Size(109, 15);
            this.lblConversibilidade.TabIndex = 388;
            this.lblConversibilidade.Tag = "8";
            this.lblConversibilidade.Text = "CONVERSIBILIDADE";
            // 
            // txtHipoteseResgateCalculoValorResgate
            // 
            // 
            // 
            // 
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Image = null;
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Location = new System.Drawing.Point(877, 2);
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Name = "";
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Size = new System.Drawing.Size(45, 45);
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.TabIndex = 1;
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.UseSelectable = true;
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Visible = false;
            this.txtHipoteseResgateCalculoValorResgate.Lines = new string[0];
            this.txtHipoteseResgateCalculoValorResgate.Location = new System.Drawing.Point(10, 318);
            this.txtHipoteseResgateCalculoValorResgate.MaxLength = 4000;
            this.txtHipoteseResgateCalculoValorResgate.Multiline = true;
            this.txtHipoteseResgateCalculoValorResgate.Name = "txtHipoteseResgateCalculoValorResgate";
            this.txtHipoteseResgateCalculoValorResgate.PasswordChar = '\0';
            this.txtHipoteseResgateCalculoValorResgate.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHipoteseResgateCalculoValorResgate.SelectedText = "";
            this.txtHipoteseResgateCalculoValorResgate.SelectionLength = 0;
            this.txtHipoteseResgateCalculoValorResgate.SelectionStart = 0;
            this.txtHipoteseResgateCalculoValorResgate.ShortcutsEnabled = true;
            this.txtHipoteseResgateCalculoValorResgate.Size = new System.Drawing.Size(925, 50);
            this.txtHipoteseResgateCalculoValorResgate.TabIndex = 130;
            this.txtHipoteseResgateCalculoValorResgate.UseSelectable = true;
            this.txtHipoteseResgateCalculoValorResgate.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtHipoteseResgateCalculoValorResgate.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtHipoteseResgateCalculoValorResgate.Leave += new System.EventHandler(this.txtHipoteseResgateCalculoValorResgate_Leave);
            // 
            // lblHipoteseResgateCalculoValorResgate
            // 
            this.lblHipoteseResgateCalculoValorResgate.AutoSize = true;
            this.lblHipoteseResgateCalculoValorResgate.Location = new System.Drawing.Point(7, 301);
            this.lblHipoteseResgateCalculoValorResgate.Name = "lblHipoteseResgateCalculoValorResgate";
            this.lblHipoteseResgateCalculoValorResgate.Size = new System.Drawing.Size(328, 15);
            this.lblHipoteseResgateCalculoValorResgate.TabIndex = 399;
            this.lblHipoteseResgateCalculoValorResgate.Tag = "12";
            this.lblHipoteseResgateCalculoValorResgate.Text = "HIPOTESE_DE_RESGATE_E_CALCULO_DO_VALOR_DE_RESGATE";
            this.lblHipoteseResgateCalculoValorResgate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPossibilidadeResgate
            // 
            this.lblPossibilidadeResgate.AutoSize = true;
            this.lblPossibilidadeResgate.Location = new System.Drawing.Point(7, 276);
            this.lblPossibilidadeResgate.Name = "lblPossibilidadeResgate";
            this.lblPossibilidadeResgate.Size = new System.Drawing.Size(138, 15);
            this.lblPossibilidadeResgate.TabIndex = 396;
            this.lblPossibilidadeResgate.Tag = "11";
            this.lblPossibilidadeResgate.Text = "POSSIBILIDADE_RESGATE";
            // 
            // txtOutrasCaracteristicasRelevantes
            // 
            // 
            // 
            // 
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Image = null;
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Location = new System.Drawing.Point(889, 2);
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Name = "";
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Size = new System.Drawing.Size(33, 33);
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOutrasCaracteristicasRelevantes.CustomButton.TabIndex = 1;
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOutrasCaracteristicasRelevantes.CustomButton.UseSelectable = true;
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Visible = false;
            this.txtOutrasCaracteristicasRelevantes.Lines = new string[0];
            this.txtOutrasCaracteristicasRelevantes.Location = new System.Drawing.Point(10, 539);
            this.txtOutrasCaracteristicasRelevantes.MaxLength = 4000;
            this.txtOutrasCaracteristicasRelevantes.Multiline = true;
            this.txtOutrasCaracteristicasRelevantes.Name = "txtOutrasCaracteristicasRelevantes";
            this.txtOutrasCaracteristicasRelevantes.PasswordChar = '\0';
            this.txtOutrasCaracteristicasRelevantes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutrasCaracteristicasRelevantes.SelectedText = "";
            this.txtOutrasCaracteristicasRelevantes.SelectionLength = 0;
            this.txtOutrasCaracteristicasRelevantes.SelectionStart = 0;
            this.txtOutrasCaracteristicasRelevantes.ShortcutsEnabled = true;
            this.txtOutrasCaracteristicasRelevantes.Size = new System.Drawing.Size(925, 38);
            this.txtOutrasCaracteristicasRelevantes.TabIndex = 160;
            this.txtOutrasCaracteristicasRelevantes.UseSelectable = true;
            this.txtOutrasCaracteristicasRelevantes.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOutrasCaracteristicasRelevantes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtOutrasCaracteristicasRelevantes.Leave += new System.EventHandler(this.txtOutrasCaracteristicasRelevantes_Leave);
            // 
            // lblOutrasCaracteristicasRelevantes
            // 
            this.lblOutrasCaracteristicasRelevantes.AutoSize = true;
            this.lblOutrasCaracteristicasRelevantes.Location = new System.Drawing.Point(7, 521);
            this.lblOutrasCaracteristicasRelevantes.Name = "lblOutrasCaracteristicasRelevantes";
            this.lblOutrasCaracteristicasRelevantes.Size = new System.Drawing.Size(222, 15);
            this.lblOutrasCaracteristicasRelevantes.TabIndex = 403;
            this.lblOutrasCaracteristicasRelevantes.Tag = "15";
            this.lblOutrasCaracteristicasRelevantes.Text = "OUTRAS_CARACTERISTICAS_RELEVANTES";
            this.lblOutrasCaracteristicasRelevantes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios
            // 
            // 
            // 
            // 
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Image = null;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Location = new System.Drawing.Point(877, 2);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Name = "";
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Size = new System.Drawing.Size(45, 45);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.TabIndex = 1;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.UseSelectable = true;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Visible = false;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Lines = new string[0];
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Location = new System.Drawing.Point(10, 466);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.MaxLength = 4000;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Multiline = true;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Name = "txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios";
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.PasswordChar = '\0';
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.SelectedText = "";
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.SelectionLength = 0;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.SelectionStart = 0;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.ShortcutsEnabled = true;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Size = new System.Drawing.Size(925, 50);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.TabIndex = 150;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.UseSelectable = true;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Leave += new System.EventHandler(this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios_Leave);
            // 
            // lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios
            // 
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.AutoSize = true;
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Location = new System.Drawing.Point(7, 448);
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Name = "lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios";
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Size = new System.Drawing.Size(525, 15);
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.TabIndex = 401;
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Tag = "14";
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.Text = "CONDICOES_PARA_ALTERACAO_DOS_DIREITOS_ASSEGURADOS_POR_TAIS_VALORES_MOBILIARIOS";
            this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gdvOutrosValoresMobiliariosEmitidos
            // 
            this.gdvOutrosValoresMobiliariosEmitidos.BackColor = System.Drawing.Color.Transparent;
            this.gdvOutrosValoresMobiliariosEmitidos.DataGridDataSource = null;
            this.gdvOutrosValoresMobiliariosEmitidos.EstaCarregando = false;
            this.gdvOutrosValoresMobiliariosEmitidos.Location = new System.Drawing.Point(7, 587);
            this.gdvOutrosValoresMobiliariosEmitidos.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvOutrosValoresMobiliariosEmitidos.Name = "gdvOutrosValoresMobiliariosEmitidos";
            this.gdvOutrosValoresMobiliariosEmitidos.Size = new System.Drawing.Size(925, 181);
            this.gdvOutrosValoresMobiliariosEmitidos.TabIndex = 170;
            this.gdvOutrosValoresMobiliariosEmitidos.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvOutrosValoresMobiliariosEmitidos.UseSelectable = true;
            this.gdvOutrosValoresMobiliariosEmitidos.BotaoIncluirClick += new System.EventHandler(this.gdvOutrosValoresMobiliariosEmitidos_BotaoIncluirClick);
            this.gdvOutrosValoresMobiliariosEmitidos.BotaoExcluirClick += new System.EventHandler(this.gdvOutrosValoresMobiliariosEmitidos_BotaoExcluirClick);
            this.gdvOutrosValoresMobiliariosEmitidos.BotaoSalvarClick += new System.EventHandler(this.gdvOutrosValoresMobiliariosEmitidos_BotaoSalvarClick);
            this.gdvOutrosValoresMobiliariosEmitidos.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvOutrosValoresMobiliariosEmitidos_DataGridRowSelected);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(859, 774);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 180;
            this.btnSalvar.Tag = "16";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // txtIdentificacaoCaracteristicasValoresMobiliariosDivida
            // 
            // 
            // 
            // 
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.CustomButton.Image = null;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.CustomButton.Location = new System.Drawing.Point(877, 2);
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.CustomButton.Name = "";
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.CustomButton.Size = new System.Drawing.Size(45, 45);
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.CustomButton.TabIndex = 1;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.CustomButton.UseSelectable = true;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.CustomButton.Visible = false;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Lines = new string[0];
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Location = new System.Drawing.Point(10, 392);
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.MaxLength = 4000;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Multiline = true;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Name = "txtIdentificacaoCaracteristicasValoresMobiliariosDivida";
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.PasswordChar = '\0';
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.SelectedText = "";
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.SelectionLength = 0;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.SelectionStart = 0;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.ShortcutsEnabled = true;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Size = new System.Drawing.Size(925, 50);
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.TabIndex = 140;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.UseSelectable = true;
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida.Leave += new System.EventHandler(this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida_Leave);
            // 
            // lblIdentificacaoCaracteristicasValoresMobiliariosDivida
            // 
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.AutoSize = true;
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Location = new System.Drawing.Point(7, 374);
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Name = "lblIdentificacaoCaracteristicasValoresMobiliariosDivida";
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Size = new System.Drawing.Size(434, 15);
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.TabIndex = 407;
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Tag = "13";
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.Text = "IDENTIFICACAO_DAS_CARACTERISTICAS_DOS_VALORES_MOBILIARIOS_DE_DIVIDA";
            this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataVencimento
            // 
            this.mtxtDataVencimento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataVencimento.Location = new System.Drawing.Point(774, 25);
            this.mtxtDataVencimento.Mask = "00/00/0000";
            this.mtxtDataVencimento.Name = "mtxtDataVencimento";
            this.mtxtDataVencimento.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataVencimento.TabIndex = 10;
            this.mtxtDataVencimento.ValidatingType = typeof(System.DateTime);
            this.mtxtDataVencimento.Leave += new System.EventHandler(this.mtxtDataVencimento_Leave);
            // 
            // lblDataVencimento
            // 
            this.lblDataVencimento.AutoSize = true;
            this.lblDataVencimento.Location = new System.Drawing.Point(770, 9);
            this.lblDataVencimento.Name = "lblDataVencimento";
            this.lblDataVencimento.Size = new System.Drawing.Size(114, 15);
            this.lblDataVencimento.TabIndex = 409;
            this.lblDataVencimento.Tag = "4";
            this.lblDataVencimento.Text = "DATA_VENCIMENTO";
            this.lblDataVencimento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtQuantidade
            // 
            // 
            // 
            // 
            this.mtxtQuantidade.CustomButton.Image = null;
            this.mtxtQuantidade.CustomButton.Location = new System.Drawing.Point(243, 2);
            this.mtxtQuantidade.CustomButton.Name = "";
            this.mtxtQuantidade.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidade.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidade.CustomButton.TabIndex = 1;
            this.mtxtQuantidade.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidade.CustomButton.UseSelectable = true;
            this.mtxtQuantidade.CustomButton.Visible = false;
            this.mtxtQuantidade.Lines = new string[0];
            this.mtxtQuantidade.Location = new System.Drawing.Point(10, 70);
            this.mtxtQuantidade.MaxLength = 19;
            this.mtxtQuantidade.Name = "mtxtQuantidade";
            this.mtxtQuantidade.PasswordChar = '\0';
            this.mtxtQuantidade.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidade.SelectedText = "";
            this.mtxtQuantidade.SelectionLength = 0;
            this.mtxtQuantidade.SelectionStart = 0;
            this.mtxtQuantidade.ShortcutsEnabled = true;
            this.mtxtQuantidade.Size = new System.Drawing.Size(261, 20);
            this.mtxtQuantidade.TabIndex = 20;
            this.mtxtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidade.UseSelectable = true;
            this.mtxtQuantidade.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidade.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidade.Leave += new System.EventHandler(this.mtxtQuantidade_Leave);
            // 
            // mtxtValor
            // 
            this.mtxtValor.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtValor.CustomButton.Image = null;
            this.mtxtValor.CustomButton.Location = new System.Drawing.Point(241, 2);
            this.mtxtValor.CustomButton.Name = "";
            this.mtxtValor.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValor.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValor.CustomButton.TabIndex = 1;
            this.mtxtValor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValor.CustomButton.UseSelectable = true;
            this.mtxtValor.CustomButton.Visible = false;
            this.mtxtValor.Lines = new string[0];
            this.mtxtValor.Location = new System.Drawing.Point(285, 70);
            this.mtxtValor.MaxLength = 20;
            this.mtxtValor.Name = "mtxtValor";
            this.mtxtValor.PasswordChar = '\0';
            this.mtxtValor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValor.SelectedText = "";
            this.mtxtValor.SelectionLength = 0;
            this.mtxtValor.SelectionStart = 0;
            this.mtxtValor.ShortcutsEnabled = true;
            this.mtxtValor.Size = new System.Drawing.Size(259, 20);
            this.mtxtValor.TabIndex = 30;
            this.mtxtValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValor.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Vendas;
            this.mtxtValor.UseSelectable = true;
            this.mtxtValor.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.mtxtValor.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValor.Leave += new System.EventHandler(this.mtxtValor_Leave);
            // 
            // cboPossibilidadeResgate
            // 
            this.cboPossibilidadeResgate.FormattingEnabled = true;
            this.cboPossibilidadeResgate.ItemHeight = 19;
            this.cboPossibilidadeResgate.Location = new System.Drawing.Point(167, 268);
            this.cboPossibilidadeResgate.Name = "cboPossibilidadeResgate";
            this.cboPossibilidadeResgate.Size = new System.Drawing.Size(112, 25);
            this.cboPossibilidadeResgate.TabIndex = 120;
            this.cboPossibilidadeResgate.UseSelectable = true;
            this.cboPossibilidadeResgate.SelectedIndexChanged += new System.EventHandler(this.cboPossibilidadeResgate_SelectedIndexChanged);
            // 
            // cboConversibilidade
            // 
            this.cboConversibilidade.FormattingEnabled = true;
            this.cboConversibilidade.ItemHeight = 19;
            this.cboConversibilidade.Location = new System.Drawing.Point(590, 168);
            this.cboConversibilidade.Name = "cboConversibilidade";
            this.cboConversibilidade.Size = new System.Drawing.Size(112, 25);
            this.cboConversibilidade.TabIndex = 90;
            this.cboConversibilidade.UseSelectable = true;
            this.cboConversibilidade.SelectedIndexChanged += new System.EventHandler(this.cboConversibilidade_SelectedIndexChanged);
            // 
            // cboRestricaoCirculacao
            // 
            this.cboRestricaoCirculacao.FormattingEnabled = true;
            this.cboRestricaoCirculacao.ItemHeight = 19;
            this.cboRestricaoCirculacao.Location = new System.Drawing.Point(167, 168);
            this.cboRestricaoCirculacao.Name = "cboRestricaoCirculacao";
            this.cboRestricaoCirculacao.Size = new System.Drawing.Size(112, 25);
            this.cboRestricaoCirculacao.TabIndex = 80;
            this.cboRestricaoCirculacao.UseSelectable = true;
            this.cboRestricaoCirculacao.SelectedIndexChanged += new System.EventHandler(this.cboRestricaoCirculacao_SelectedIndexChanged);
            this.cboRestricaoCirculacao.Leave += new System.EventHandler(this.cboRestricaoCirculacao_Leave);
            // 
            // txtSaldoDevedor
            // 
            this.txtSaldoDevedor.CasasDecimais = 2;
            // 
            // 
            // 
            this.txtSaldoDevedor.CustomButton.Image = null;
            this.txtSaldoDevedor.CustomButton.Location = new System.Drawing.Point(300, 2);
            this.txtSaldoDevedor.CustomButton.Name = "";
            this.txtSaldoDevedor.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSaldoDevedor.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSaldoDevedor.CustomButton.TabIndex = 1;
            this.txtSaldoDevedor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSaldoDevedor.CustomButton.UseSelectable = true;
            this.txtSaldoDevedor.CustomButton.Visible = false;
            this.txtSaldoDevedor.Lines = new string[0];
            this.txtSaldoDevedor.Location = new System.Drawing.Point(565, 69);
            this.txtSaldoDevedor.MaxLength = 20;
            this.txtSaldoDevedor.Name = "txtSaldoDevedor";
            this.txtSaldoDevedor.PasswordChar = '\0';
            this.txtSaldoDevedor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSaldoDevedor.SelectedText = "";
            this.txtSaldoDevedor.SelectionLength = 0;
            this.txtSaldoDevedor.SelectionStart = 0;
            this.txtSaldoDevedor.ShortcutsEnabled = true;
            this.txtSaldoDevedor.Size = new System.Drawing.Size(318, 20);
            this.txtSaldoDevedor.TabIndex = 40;
            this.txtSaldoDevedor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSaldoDevedor.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Vendas;
            this.txtSaldoDevedor.UseSelectable = true;
            this.txtSaldoDevedor.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtSaldoDevedor.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSaldoDevedor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSaldoDevedor.Leave += new System.EventHandler(this.txtSaldoDevedorEmAberto_Leave);
            // 
            // lblReaisMil2
            // 
            this.lblReaisMil2.AutoSize = true;
            this.lblReaisMil2.ForeColor = System.Drawing.Color.Red;
            this.lblReaisMil2.Location = new System.Drawing.Point(755, 53);
            this.lblReaisMil2.Name = "lblReaisMil2";
            this.lblReaisMil2.Size = new System.Drawing.Size(121, 15);
            this.lblReaisMil2.TabIndex = 412;
            this.lblReaisMil2.Tag = "1_1_4_5";
            this.lblReaisMil2.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblReaisMil2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSaldoDevedor
            // 
            this.lblSaldoDevedor.AutoSize = true;
            this.lblSaldoDevedor.Location = new System.Drawing.Point(562, 53);
            this.lblSaldoDevedor.Name = "lblSaldoDevedor";
            this.lblSaldoDevedor.Size = new System.Drawing.Size(99, 15);
            this.lblSaldoDevedor.TabIndex = 411;
            this.lblSaldoDevedor.Tag = "17";
            this.lblSaldoDevedor.Text = "SALDO_DEVEDOR";
            this.lblSaldoDevedor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpNumeroTitulares
            // 
            this.grpNumeroTitulares.Controls.Add(this.lblNumeroInvestidores);
            this.grpNumeroTitulares.Controls.Add(this.mtxtNumeroInvestidor);
            this.grpNumeroTitulares.Controls.Add(this.lblNumeroPessoaJuridica);
            this.grpNumeroTitulares.Controls.Add(this.mtxtNumeroPessoaJuridica);
            this.grpNumeroTitulares.Controls.Add(this.mtxtNumeroPessoaFisica);
            this.grpNumeroTitulares.Controls.Add(this.lblNumeroPessoaFisica);
            this.grpNumeroTitulares.Location = new System.Drawing.Point(10, 94);
            this.grpNumeroTitulares.Name = "grpNumeroTitulares";
            this.grpNumeroTitulares.Size = new System.Drawing.Size(935, 70);
            this.grpNumeroTitulares.TabIndex = 45;
            this.grpNumeroTitulares.TabStop = false;
            this.grpNumeroTitulares.Tag = "18";
            this.grpNumeroTitulares.Text = "NUMERO_TITULARES";
            // 
            // lblNumeroInvestidores
            // 
            this.lblNumeroInvestidores.AutoSize = true;
            this.lblNumeroInvestidores.Location = new System.Drawing.Point(554, 19);
            this.lblNumeroInvestidores.Name = "lblNumeroInvestidores";
            this.lblNumeroInvestidores.Size = new System.Drawing.Size(137, 15);
            this.lblNumeroInvestidores.TabIndex = 128;
            this.lblNumeroInvestidores.Tag = "21";
            this.lblNumeroInvestidores.Text = "NUMERO_INVESTIDORES";
            this.lblNumeroInvestidores.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtNumeroInvestidor
            // 
            // 
            // 
            // 
            this.mtxtNumeroInvestidor.CustomButton.Image = null;
            this.mtxtNumeroInvestidor.CustomButton.Location = new System.Drawing.Point(300, 2);
            this.mtxtNumeroInvestidor.CustomButton.Name = "";
            this.mtxtNumeroInvestidor.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtNumeroInvestidor.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtNumeroInvestidor.CustomButton.TabIndex = 1;
            this.mtxtNumeroInvestidor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtNumeroInvestidor.CustomButton.UseSelectable = true;
            this.mtxtNumeroInvestidor.CustomButton.Visible = false;
            this.mtxtNumeroInvestidor.Lines = new string[0];
            this.mtxtNumeroInvestidor.Location = new System.Drawing.Point(555, 36);
            this.mtxtNumeroInvestidor.MaxLength = 19;
            this.mtxtNumeroInvestidor.Name = "mtxtNumeroInvestidor";
            this.mtxtNumeroInvestidor.PasswordChar = '\0';
            this.mtxtNumeroInvestidor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtNumeroInvestidor.SelectedText = "";
            this.mtxtNumeroInvestidor.SelectionLength = 0;
            this.mtxtNumeroInvestidor.SelectionStart = 0;
            this.mtxtNumeroInvestidor.ShortcutsEnabled = true;
            this.mtxtNumeroInvestidor.Size = new System.Drawing.Size(318, 20);
            this.mtxtNumeroInvestidor.TabIndex = 70;
            this.mtxtNumeroInvestidor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNumeroInvestidor.UseSelectable = true;
            this.mtxtNumeroInvestidor.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtNumeroInvestidor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtNumeroInvestidor.Leave += new System.EventHandler(this.mtxtNumeroInvestidor_Leave);
            // 
            // lblNumeroPessoaJuridica
            // 
            this.lblNumeroPessoaJuridica.AutoSize = true;
            this.lblNumeroPessoaJuridica.Location = new System.Drawing.Point(276, 19);
            this.lblNumeroPessoaJuridica.Name = "lblNumeroPessoaJuridica";
            this.lblNumeroPessoaJuridica.Size = new System.Drawing.Size(109, 15);
            this.lblNumeroPessoaJuridica.TabIndex = 126;
            this.lblNumeroPessoaJuridica.Tag = "20";
            this.lblNumeroPessoaJuridica.Text = "NUMERO_JURIDICA";
            this.lblNumeroPessoaJuridica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtNumeroPessoaJuridica
            // 
            // 
            // 
            // 
            this.mtxtNumeroPessoaJuridica.CustomButton.Image = null;
            this.mtxtNumeroPessoaJuridica.CustomButton.Location = new System.Drawing.Point(243, 2);
            this.mtxtNumeroPessoaJuridica.CustomButton.Name = "";
            this.mtxtNumeroPessoaJuridica.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtNumeroPessoaJuridica.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtNumeroPessoaJuridica.CustomButton.TabIndex = 1;
            this.mtxtNumeroPessoaJuridica.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtNumeroPessoaJuridica.CustomButton.UseSelectable = true;
            this.mtxtNumeroPessoaJuridica.CustomButton.Visible = false;
            this.mtxtNumeroPessoaJuridica.Lines = new string[0];
            this.mtxtNumeroPessoaJuridica.Location = new System.Drawing.Point(279, 37);
            this.mtxtNumeroPessoaJuridica.MaxLength = 19;
            this.mtxtNumeroPessoaJuridica.Name = "mtxtNumeroPessoaJuridica";
            this.mtxtNumeroPessoaJuridica.PasswordChar = '\0';
            this.mtxtNumeroPessoaJuridica.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtNumeroPessoaJuridica.SelectedText = "";
            this.mtxtNumeroPessoaJuridica.SelectionLength = 0;
            this.mtxtNumeroPessoaJuridica.SelectionStart = 0;
            this.mtxtNumeroPessoaJuridica.ShortcutsEnabled = true;
            this.mtxtNumeroPessoaJuridica.Size = new System.Drawing.Size(261, 20);
            this.mtxtNumeroPessoaJuridica.TabIndex = 60;
            this.mtxtNumeroPessoaJuridica.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNumeroPessoaJuridica.UseSelectable = true;
            this.mtxtNumeroPessoaJuridica.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtNumeroPessoaJuridica.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtNumeroPessoaJuridica.Leave += new System.EventHandler(this.mtxtNumeroPessoaJuridica_Leave);
            // 
            // mtxtNumeroPessoaFisica
            // 
            // 
            // 
            // 
            this.mtxtNumeroPessoaFisica.CustomButton.Image = null;
            this.mtxtNumeroPessoaFisica.CustomButton.Location = new System.Drawing.Point(243, 2);
            this.mtxtNumeroPessoaFisica.CustomButton.Name = "";
            this.mtxtNumeroPessoaFisica.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtNumeroPessoaFisica.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtNumeroPessoaFisica.CustomButton.TabIndex = 1;
            this.mtxtNumeroPessoaFisica.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtNumeroPessoaFisica.CustomButton.UseSelectable = true;
            this.mtxtNumeroPessoaFisica.CustomButton.Visible = false;
            this.mtxtNumeroPessoaFisica.Lines = new string[0];
            this.mtxtNumeroPessoaFisica.Location = new System.Drawing.Point(8, 36);
            this.mtxtNumeroPessoaFisica.MaxLength = 19;
            this.mtxtNumeroPessoaFisica.Name = "mtxtNumeroPessoaFisica";
            this.mtxtNumeroPessoaFisica.PasswordChar = '\0';
            this.mtxtNumeroPessoaFisica.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtNumeroPessoaFisica.SelectedText = "";
            this.mtxtNumeroPessoaFisica.SelectionLength = 0;
            this.mtxtNumeroPessoaFisica.SelectionStart = 0;
            this.mtxtNumeroPessoaFisica.ShortcutsEnabled = true;
            this.mtxtNumeroPessoaFisica.Size = new System.Drawing.Size(261, 20);
            this.mtxtNumeroPessoaFisica.TabIndex = 50;
            this.mtxtNumeroPessoaFisica.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNumeroPessoaFisica.UseSelectable = true;
            this.mtxtNumeroPessoaFisica.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtNumeroPessoaFisica.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtNumeroPessoaFisica.Leave += new System.EventHandler(this.mtxtNumeroPessoaFisica_Leave);
            // 
            // lblNumeroPessoaFisica
            // 
            this.lblNumeroPessoaFisica.AutoSize = true;
            this.lblNumeroPessoaFisica.Location = new System.Drawing.Point(6, 19);
            this.lblNumeroPessoaFisica.Name = "lblNumeroPessoaFisica";
            this.lblNumeroPessoaFisica.Size = new System.Drawing.Size(94, 15);
            this.lblNumeroPessoaFisica.TabIndex = 123;
            this.lblNumeroPessoaFisica.Tag = "19";
            this.lblNumeroPessoaFisica.Text = "NUMERO_FISICA";
            this.lblNumeroPessoaFisica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormularioOutroValorMobiliarioEmitido2016
            // 
            this.Caption = "OUTROS_VALORES_MOBILIARIOS_EMITIDOS";
            this.ClientSize = new System.Drawing.Size(1018, 746);
            this.Controls.Add(this.grpNumeroTitulares);
            this.Controls.Add(this.txtSaldoDevedor);
            this.Controls.Add(this.lblReaisMil2);
            this.Controls.Add(this.lblSaldoDevedor);
            this.Controls.Add(this.cboRestricaoCirculacao);
            this.Controls.Add(this.cboConversibilidade);
            this.Controls.Add(this.cboPossibilidadeResgate);
            this.Controls.Add(this.mtxtValor);
            this.Controls.Add(this.mtxtQuantidade);
            this.Controls.Add(this.mtxtDataVencimento);
            this.Controls.Add(this.lblDataVencimento);
            this.Controls.Add(this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida);
            this.Controls.Add(this.lblIdentificacaoCaracteristicasValoresMobiliariosDivida);
            this.Controls.Add(this.gdvOutrosValoresMobiliariosEmitidos);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtOutrasCaracteristicasRelevantes);
            this.Controls.Add(this.lblOutrasCaracteristicasRelevantes);
            this.Controls.Add(this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios);
            this.Controls.Add(this.lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios);
            this.Controls.Add(this.txtHipoteseResgateCalculoValorResgate);
            this.Controls.Add(this.lblHipoteseResgateCalculoValorResgate);
            this.Controls.Add(this.lblPossibilidadeResgate);
            this.Controls.Add(this.txtDescricaoRestricao);
            this.Controls.Add(this.lblDescricaoRestricao);
            this.Controls.Add(this.lblRestricaoCirculacao);
            this.Controls.Add(this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial);
            this.Controls.Add(this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial);
            this.Controls.Add(this.lblConversibilidade);
            this.Controls.Add(this.mtxtDataEmissao);
            this.Controls.Add(this.lblDataEmissao);
            this.Controls.Add(this.lblReaisMil);
            this.Controls.Add(this.lblValor);
            this.Controls.Add(this.lblMilUnidades);
            this.Controls.Add(this.lblQuantidade);
            this.Controls.Add(this.lblDescricaoValoresMobiliarios);
            this.Controls.Add(this.txtDescricaoValores);
            this.Controls.Add(this.cboValorMobiliario);
            this.Controls.Add(this.lblValorMobiliario);
            this.Name = "FormularioOutroValorMobiliarioEmitido2016";
            this.Load += new System.EventHandler(this.FormularioOutroValorMobiliarioEmitido2016_Load);
            this.Shown += new System.EventHandler(this.FormularioOutroValorMobiliarioEmitido2016_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpNumeroTitulares.ResumeLayout(false);
            this.grpNumeroTitulares.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblDescricaoValoresMobiliarios;
        private TextBoxPadrao txtDescricaoValores;
        private ComboBoxPadrao cboValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblMilUnidades;
        private MetroFramework.Controls.MetroLabel lblQuantidade;
        private MetroFramework.Controls.MetroLabel lblValor;
        private MetroFramework.Controls.MetroLabel lblReaisMil;
        private MaskedTextBoxData mtxtDataEmissao;
        private MetroFramework.Controls.MetroLabel lblDataEmissao;
        private TextBoxPadrao txtDescricaoRestricao;
        private MetroFramework.Controls.MetroLabel lblDescricaoRestricao;
        private MetroFramework.Controls.MetroLabel lblRestricaoCirculacao;
        private TextBoxPadrao txtCondicaoConversibilidadeEfeitosSobreCapitalSocial;
        private MetroFramework.Controls.MetroLabel lblCondicaoConversibilidadeEfeitosSobreCapitalSocial;
        private MetroFramework.Controls.MetroLabel lblConversibilidade;
        private TextBoxPadrao txtHipoteseResgateCalculoValorResgate;
        private MetroFramework.Controls.MetroLabel lblHipoteseResgateCalculoValorResgate;
        private MetroFramework.Controls.MetroLabel lblPossibilidadeResgate;
        private TextBoxPadrao txtOutrasCaracteristicasRelevantes;
        private MetroFramework.Controls.MetroLabel lblOutrasCaracteristicasRelevantes;
        private TextBoxPadrao txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios;
        private MetroFramework.Controls.MetroLabel lblCondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios;
        private GridViewCustomizado gdvOutrosValoresMobiliariosEmitidos;
        private ButtonPadrao btnSalvar;
        private TextBoxPadrao txtIdentificacaoCaracteristicasValoresMobiliariosDivida;
        private MetroFramework.Controls.MetroLabel lblIdentificacaoCaracteristicasValoresMobiliariosDivida;
        private MaskedTextBoxData mtxtDataVencimento;
        private MetroFramework.Controls.MetroLabel lblDataVencimento;
        private TextBoxNumerico mtxtQuantidade;
        private TextBoxValor mtxtValor;
        private ComboBoxPadrao cboPossibilidadeResgate;
        private ComboBoxPadrao cboConversibilidade;
        private ComboBoxPadrao cboRestricaoCirculacao;
        private TextBoxValor txtSaldoDevedor;
        private MetroFramework.Controls.MetroLabel lblReaisMil2;
        private MetroFramework.Controls.MetroLabel lblSaldoDevedor;
        private System.Windows.Forms.GroupBox grpNumeroTitulares;
        private MetroFramework.Controls.MetroLabel lblNumeroInvestidores;
        private TextBoxNumerico mtxtNumeroInvestidor;
        private MetroFramework.Controls.MetroLabel lblNumeroPessoaJuridica;
        private TextBoxNumerico mtxtNumeroPessoaJuridica;
        private TextBoxNumerico mtxtNumeroPessoaFisica;
        private MetroFramework.Controls.MetroLabel lblNumeroPessoaFisica;
    }
}
