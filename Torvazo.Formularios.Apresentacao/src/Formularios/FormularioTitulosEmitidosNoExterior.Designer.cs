namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioTitulosEmitidosNoExterior
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescricaoTitulosEmitidos = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoTitulosEmitidos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cboTitulosEmitidos = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblValorTitulosEmitidos = new MetroFramework.Controls.MetroLabel();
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
            this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos = new MetroFramework.Controls.MetroLabel();
            this.gdvOutrosTitulosEmitidos = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida = new MetroFramework.Controls.MetroLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescricaoTitulosEmitidos
            // 
            this.lblDescricaoTitulosEmitidos.AutoSize = true;
            this.lblDescricaoTitulosEmitidos.Location = new System.Drawing.Point(285, 7);
            this.lblDescricaoTitulosEmitidos.Name = "lblDescricaoTitulosEmitidos";
            this.lblDescricaoTitulosEmitidos.Size = new System.Drawing.Size(172, 15);
            this.lblDescricaoTitulosEmitidos.TabIndex = 373;
            this.lblDescricaoTitulosEmitidos.Tag = "2";
            this.lblDescricaoTitulosEmitidos.Text = "DESCRICAO_TITULOS_EMITIDOS";
            this.lblDescricaoTitulosEmitidos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescricaoTitulosEmitidos
            // 
            this.txtDescricaoTitulosEmitidos.CustomButton.Image = null;
            this.txtDescricaoTitulosEmitidos.CustomButton.Location = new System.Drawing.Point(333, 2);
            this.txtDescricaoTitulosEmitidos.CustomButton.Name = "";
            this.txtDescricaoTitulosEmitidos.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDescricaoTitulosEmitidos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoTitulosEmitidos.CustomButton.TabIndex = 1;
            this.txtDescricaoTitulosEmitidos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoTitulosEmitidos.CustomButton.UseSelectable = true;
            this.txtDescricaoTitulosEmitidos.CustomButton.Visible = false;
            this.txtDescricaoTitulosEmitidos.Lines = new string[0];
            this.txtDescricaoTitulosEmitidos.Location = new System.Drawing.Point(285, 25);
            this.txtDescricaoTitulosEmitidos.MaxLength = 100;
            this.txtDescricaoTitulosEmitidos.Name = "txtDescricaoTitulosEmitidos";
            this.txtDescricaoTitulosEmitidos.PasswordChar = '\0';
            this.txtDescricaoTitulosEmitidos.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescricaoTitulosEmitidos.SelectedText = "";
            this.txtDescricaoTitulosEmitidos.SelectionLength = 0;
            this.txtDescricaoTitulosEmitidos.SelectionStart = 0;
            this.txtDescricaoTitulosEmitidos.ShortcutsEnabled = true;
            this.txtDescricaoTitulosEmitidos.Size = new System.Drawing.Size(351, 20);
            this.txtDescricaoTitulosEmitidos.TabIndex = 2;
            this.txtDescricaoTitulosEmitidos.UseSelectable = true;
            this.txtDescricaoTitulosEmitidos.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtDescricaoTitulosEmitidos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoTitulosEmitidos.Leave += new System.EventHandler(this.txtDescricaoValores_Leave);
            // 
            // cboTitulosEmitidos
            // 
            this.cboTitulosEmitidos.Enabled = false;
            this.cboTitulosEmitidos.FormattingEnabled = true;
            this.cboTitulosEmitidos.ItemHeight = 19;
            this.cboTitulosEmitidos.Location = new System.Drawing.Point(12, 24);
            this.cboTitulosEmitidos.Name = "cboTitulosEmitidos";
            this.cboTitulosEmitidos.Size = new System.Drawing.Size(261, 25);
            this.cboTitulosEmitidos.TabIndex = 1;
            this.cboTitulosEmitidos.UseSelectable = true;
            this.cboTitulosEmitidos.SelectedIndexChanged += new System.EventHandler(this.cboValorMobiliario_SelectedIndexChanged);
            // 
            // lblValorTitulosEmitidos
            // 
            this.lblValorTitulosEmitidos.AutoSize = true;
            this.lblValorTitulosEmitidos.Location = new System.Drawing.Point(12, 6);
            this.lblValorTitulosEmitidos.Name = "lblValorTitulosEmitidos";
            this.lblValorTitulosEmitidos.Size = new System.Drawing.Size(147, 15);
            this.lblValorTitulosEmitidos.TabIndex = 370;
            this.lblValorTitulosEmitidos.Tag = "1";
            this.lblValorTitulosEmitidos.Text = "VALOR_TITULOS_EMITIDOS";
            // 
            // lblMilUnidades
            // 
            this.lblMilUnidades.AutoSize = true;
            this.lblMilUnidades.ForeColor = System.Drawing.Color.Red;
            this.lblMilUnidades.Location = new System.Drawing.Point(162, 52);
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
            this.lblValor.Location = new System.Drawing.Point(285, 51);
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
            this.lblReaisMil.Location = new System.Drawing.Point(433, 50);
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
            this.mtxtDataEmissao.Location = new System.Drawing.Point(654, 24);
            this.mtxtDataEmissao.Mask = "00/00/0000";
            this.mtxtDataEmissao.Name = "mtxtDataEmissao";
            this.mtxtDataEmissao.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataEmissao.TabIndex = 3;
            this.mtxtDataEmissao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataEmissao.Leave += new System.EventHandler(this.mtxtDataEmissao_Leave);
            // 
            // lblDataEmissao
            // 
            this.lblDataEmissao.AutoSize = true;
            this.lblDataEmissao.Location = new System.Drawing.Point(651, 7);
            this.lblDataEmissao.Name = "lblDataEmissao";
            this.lblDataEmissao.Size = new System.Drawing.Size(90, 15);
            this.lblDataEmissao.TabIndex = 387;
            this.lblDataEmissao.Tag = "3";
            this.lblDataEmissao.Text = "DATA_EMISSAO";
            this.lblDataEmissao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescricaoRestricao
            // 
            this.txtDescricaoRestricao.CustomButton.Image = null;
            this.txtDescricaoRestricao.CustomButton.Location = new System.Drawing.Point(355, 2);
            this.txtDescricaoRestricao.CustomButton.Name = "";
            this.txtDescricaoRestricao.CustomButton.Size = new System.Drawing.Size(57, 57);
            this.txtDescricaoRestricao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoRestricao.CustomButton.TabIndex = 1;
            this.txtDescricaoRestricao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoRestricao.CustomButton.UseSelectable = true;
            this.txtDescricaoRestricao.CustomButton.Visible = false;
            this.txtDescricaoRestricao.Lines = new string[0];
            this.txtDescricaoRestricao.Location = new System.Drawing.Point(12, 158);
            this.txtDescricaoRestricao.MaxLength = 4000;
            this.txtDescricaoRestricao.Multiline = true;
            this.txtDescricaoRestricao.Name = "txtDescricaoRestricao";
            this.txtDescricaoRestricao.PasswordChar = '\0';
            this.txtDescricaoRestricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoRestricao.SelectedText = "";
            this.txtDescricaoRestricao.SelectionLength = 0;
            this.txtDescricaoRestricao.SelectionStart = 0;
            this.txtDescricaoRestricao.ShortcutsEnabled = true;
            this.txtDescricaoRestricao.Size = new System.Drawing.Size(415, 62);
            this.txtDescricaoRestricao.TabIndex = 10;
            this.txtDescricaoRestricao.UseSelectable = true;
            this.txtDescricaoRestricao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtDescricaoRestricao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoRestricao.Leave += new System.EventHandler(this.txtDescricaoRestricao_Leave);
            // 
            // lblDescricaoRestricao
            // 
            this.lblDescricaoRestricao.AutoSize = true;
            this.lblDescricaoRestricao.Location = new System.Drawing.Point(12, 140);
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
            this.lblRestricaoCirculacao.Location = new System.Drawing.Point(12, 93);
            this.lblRestricaoCirculacao.Name = "lblRestricaoCirculacao";
            this.lblRestricaoCirculacao.Size = new System.Drawing.Size(153, 15);
            this.lblRestricaoCirculacao.TabIndex = 392;
            this.lblRestricaoCirculacao.Tag = "7";
            this.lblRestricaoCirculacao.Text = "RESTRICAO_A_CIRCULACAO";
            // 
            // txtCondicaoConversibilidadeEfeitosSobreCapitalSocial
            // 
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Image = null;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Location = new System.Drawing.Point(355, 2);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Name = "";
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Size = new System.Drawing.Size(57, 57);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.TabIndex = 1;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.UseSelectable = true;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.CustomButton.Visible = false;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Lines = new string[0];
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Location = new System.Drawing.Point(433, 160);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.MaxLength = 4000;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Multiline = true;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Name = "txtCondicaoConversibilidadeEfeitosSobreCapitalSocial";
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.PasswordChar = '\0';
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.SelectedText = "";
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.SelectionLength = 0;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.SelectionStart = 0;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.ShortcutsEnabled = true;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Size = new System.Drawing.Size(415, 62);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.TabIndex = 11;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.UseSelectable = true;
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial.Leave += new System.EventHandler(this.txtCondicaoConversibilidadeEfeitosSobreCapitalSocial_Leave);
            // 
            // lblCondicaoConversibilidadeEfeitosSobreCapitalSocial
            // 
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.AutoSize = true;
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Location = new System.Drawing.Point(430, 143);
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
            this.lblConversibilidade.Location = new System.Drawing.Point(433, 92);
            this.lblConversibilidade.Name = "lblConversibilidade";
            this.lblConversibilidade.Size = new System.Drawing.Size(109, 15);
            this.lblConversibilidade.TabIndex = 388;
            this.lblConversibilidade.Tag = "8";
            this.lblConversibilidade.Text = "CONVERSIBILIDADE";
            // 
            // txtHipoteseResgateCalculoValorResgate
            // 
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Image = null;
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Location = new System.Drawing.Point(778, 2);
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Name = "";
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Size = new System.Drawing.Size(57, 57);
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.TabIndex = 1;
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.UseSelectable = true;
            this.txtHipoteseResgateCalculoValorResgate.CustomButton.Visible = false;
            this.txtHipoteseResgateCalculoValorResgate.Lines = new string[0];
            this.txtHipoteseResgateCalculoValorResgate.Location = new System.Drawing.Point(10, 289);
            this.txtHipoteseResgateCalculoValorResgate.MaxLength = 4000;
            this.txtHipoteseResgateCalculoValorResgate.Multiline = true;
            this.txtHipoteseResgateCalculoValorResgate.Name = "txtHipoteseResgateCalculoValorResgate";
            this.txtHipoteseResgateCalculoValorResgate.PasswordChar = '\0';
            this.txtHipoteseResgateCalculoValorResgate.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHipoteseResgateCalculoValorResgate.SelectedText = "";
            this.txtHipoteseResgateCalculoValorResgate.SelectionLength = 0;
            this.txtHipoteseResgateCalculoValorResgate.SelectionStart = 0;
            this.txtHipoteseResgateCalculoValorResgate.ShortcutsEnabled = true;
            this.txtHipoteseResgateCalculoValorResgate.Size = new System.Drawing.Size(838, 62);
            this.txtHipoteseResgateCalculoValorResgate.TabIndex = 13;
            this.txtHipoteseResgateCalculoValorResgate.UseSelectable = true;
            this.txtHipoteseResgateCalculoValorResgate.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtHipoteseResgateCalculoValorResgate.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtHipoteseResgateCalculoValorResgate.Leave += new System.EventHandler(this.txtHipoteseResgateCalculoValorResgate_Leave);
            // 
            // lblHipoteseResgateCalculoValorResgate
            // 
            this.lblHipoteseResgateCalculoValorResgate.AutoSize = true;
            this.lblHipoteseResgateCalculoValorResgate.Location = new System.Drawing.Point(10, 272);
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
            this.lblPossibilidadeResgate.Location = new System.Drawing.Point(11, 223);
            this.lblPossibilidadeResgate.Name = "lblPossibilidadeResgate";
            this.lblPossibilidadeResgate.Size = new System.Drawing.Size(138, 15);
            this.lblPossibilidadeResgate.TabIndex = 396;
            this.lblPossibilidadeResgate.Tag = "11";
            this.lblPossibilidadeResgate.Text = "POSSIBILIDADE_RESGATE";
            // 
            // txtOutrasCaracteristicasRelevantes
            // 
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Image = null;
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Location = new System.Drawing.Point(796, 2);
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Name = "";
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Size = new System.Drawing.Size(37, 37);
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOutrasCaracteristicasRelevantes.CustomButton.TabIndex = 1;
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOutrasCaracteristicasRelevantes.CustomButton.UseSelectable = true;
            this.txtOutrasCaracteristicasRelevantes.CustomButton.Visible = false;
            this.txtOutrasCaracteristicasRelevantes.Lines = new string[0];
            this.txtOutrasCaracteristicasRelevantes.Location = new System.Drawing.Point(12, 544);
            this.txtOutrasCaracteristicasRelevantes.MaxLength = 4000;
            this.txtOutrasCaracteristicasRelevantes.Multiline = true;
            this.txtOutrasCaracteristicasRelevantes.Name = "txtOutrasCaracteristicasRelevantes";
            this.txtOutrasCaracteristicasRelevantes.PasswordChar = '\0';
            this.txtOutrasCaracteristicasRelevantes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutrasCaracteristicasRelevantes.SelectedText = "";
            this.txtOutrasCaracteristicasRelevantes.SelectionLength = 0;
            this.txtOutrasCaracteristicasRelevantes.SelectionStart = 0;
            this.txtOutrasCaracteristicasRelevantes.ShortcutsEnabled = true;
            this.txtOutrasCaracteristicasRelevantes.Size = new System.Drawing.Size(836, 42);
            this.txtOutrasCaracteristicasRelevantes.TabIndex = 16;
            this.txtOutrasCaracteristicasRelevantes.UseSelectable = true;
            this.txtOutrasCaracteristicasRelevantes.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtOutrasCaracteristicasRelevantes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtOutrasCaracteristicasRelevantes.Leave += new System.EventHandler(this.txtOutrasCaracteristicasRelevantes_Leave);
            // 
            // lblOutrasCaracteristicasRelevantes
            // 
            this.lblOutrasCaracteristicasRelevantes.AutoSize = true;
            this.lblOutrasCaracteristicasRelevantes.Location = new System.Drawing.Point(12, 527);
            this.lblOutrasCaracteristicasRelevantes.Name = "lblOutrasCaracteristicasRelevantes";
            this.lblOutrasCaracteristicasRelevantes.Size = new System.Drawing.Size(222, 15);
            this.lblOutrasCaracteristicasRelevantes.TabIndex = 403;
            this.lblOutrasCaracteristicasRelevantes.Tag = "15";
            this.lblOutrasCaracteristicasRelevantes.Text = "OUTRAS_CARACTERISTICAS_RELEVANTES";
            this.lblOutrasCaracteristicasRelevantes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios
            // 
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Image = null;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Location = new System.Drawing.Point(776, 2);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Name = "";
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Size = new System.Drawing.Size(57, 57);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.TabIndex = 1;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.UseSelectable = true;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.CustomButton.Visible = false;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Lines = new string[0];
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Location = new System.Drawing.Point(10, 460);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.MaxLength = 4000;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Multiline = true;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Name = "txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios";
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.PasswordChar = '\0';
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.SelectedText = "";
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.SelectionLength = 0;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.SelectionStart = 0;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.ShortcutsEnabled = true;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Size = new System.Drawing.Size(836, 62);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.TabIndex = 15;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.UseSelectable = true;
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios.Leave += new System.EventHandler(this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios_Leave);
            // 
            // lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos
            // 
            this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.AutoSize = true;
            this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.Location = new System.Drawing.Point(11, 442);
            this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.Name = "lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos";
            this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.Size = new System.Drawing.Size(501, 15);
            this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.TabIndex = 401;
            this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.Tag = "14";
            this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.Text = "CONDICOES_PARA_ALTERACAO_DOS_DIREITOS_ASSEGURADOS_POR_TAIS_TITULOS_EMITIDOS";
            this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gdvOutrosTitulosEmitidos
            // 
            this.gdvOutrosTitulosEmitidos.BackColor = System.Drawing.Color.Transparent;
            this.gdvOutrosTitulosEmitidos.DataGridDataSource = null;
            this.gdvOutrosTitulosEmitidos.EstaCarregando = false;
            this.gdvOutrosTitulosEmitidos.Location = new System.Drawing.Point(9, 590);
            this.gdvOutrosTitulosEmitidos.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvOutrosTitulosEmitidos.Name = "gdvOutrosTitulosEmitidos";
            this.gdvOutrosTitulosEmitidos.Size = new System.Drawing.Size(846, 181);
            this.gdvOutrosTitulosEmitidos.TabIndex = 17;
            this.gdvOutrosTitulosEmitidos.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvOutrosTitulosEmitidos.UseSelectable = true;
            this.gdvOutrosTitulosEmitidos.BotaoIncluirClick += new System.EventHandler(this.gdvOutrosTitulosEmitidos_BotaoIncluirClick);
            this.gdvOutrosTitulosEmitidos.BotaoExcluirClick += new System.EventHandler(this.gdvOutrosTitulosEmitidos_BotaoExcluirClick);
            this.gdvOutrosTitulosEmitidos.BotaoSalvarClick += new System.EventHandler(this.gdvOutrosTitulosEmitidos_BotaoSalvarClick);
            this.gdvOutrosTitulosEmitidos.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvOutrosTitulosEmitidos_DataGridRowSelected);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(781, 774);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 18;
            this.btnSalvar.Tag = "16";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // txtIdentificacaoCaracteristicasTitulosEmitidosDivida
            // 
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.CustomButton.Image = null;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.CustomButton.Location = new System.Drawing.Point(776, 2);
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.CustomButton.Name = "";
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.CustomButton.Size = new System.Drawing.Size(57, 57);
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.CustomButton.TabIndex = 1;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.CustomButton.UseSelectable = true;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.CustomButton.Visible = false;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.Lines = new string[0];
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.Location = new System.Drawing.Point(12, 373);
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.MaxLength = 4000;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.Multiline = true;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.Name = "txtIdentificacaoCaracteristicasTitulosEmitidosDivida";
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.PasswordChar = '\0';
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.SelectedText = "";
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.SelectionLength = 0;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.SelectionStart = 0;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.ShortcutsEnabled = true;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.Size = new System.Drawing.Size(836, 62);
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.TabIndex = 14;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.UseSelectable = true;
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida.Leave += new System.EventHandler(this.txtIdentificacaoCaracteristicasValoresMobiliariosDivida_Leave);
            // 
            // lblIdentificacaoCaracteristicasTitulosEmitidosDivida
            // 
            this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.AutoSize = true;
            this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.Location = new System.Drawing.Point(9, 356);
            this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.Name = "lblIdentificacaoCaracteristicasTitulosEmitidosDivida";
            this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.Size = new System.Drawing.Size(410, 15);
            this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.TabIndex = 407;
            this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.Tag = "13";
            this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.Text = "IDENTIFICACAO_DAS_CARACTERISTICAS_DOS_TITULOS_EMITIDOS_DE_DIVIDA";
            this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataVencimento
            // 
            this.mtxtDataVencimento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataVencimento.Location = new System.Drawing.Point(756, 24);
            this.mtxtDataVencimento.Mask = "00/00/0000";
            this.mtxtDataVencimento.Name = "mtxtDataVencimento";
            this.mtxtDataVencimento.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataVencimento.TabIndex = 4;
            this.mtxtDataVencimento.ValidatingType = typeof(System.DateTime);
            this.mtxtDataVencimento.Leave += new System.EventHandler(this.mtxtDataVencimento_Leave);
            // 
            // lblDataVencimento
            // 
            this.lblDataVencimento.AutoSize = true;
            this.lblDataVencimento.Location = new System.Drawing.Point(753, 7);
            this.lblDataVencimento.Name = "lblDataVencimento";
            this.lblDataVencimento.Size = new System.Drawing.Size(114, 15);
            this.lblDataVencimento.TabIndex = 409;
            this.lblDataVencimento.Tag = "4";
            this.lblDataVencimento.Text = "DATA_VENCIMENTO";
            this.lblDataVencimento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtQuantidade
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
            this.mtxtQuantidade.Location = new System.Drawing.Point(12, 69);
            this.mtxtQuantidade.MaxLength = 19;
            this.mtxtQuantidade.Name = "mtxtQuantidade";
            this.mtxtQuantidade.PasswordChar = '\0';
            this.mtxtQuantidade.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidade.SelectedText = "";
            this.mtxtQuantidade.SelectionLength = 0;
            this.mtxtQuantidade.SelectionStart = 0;
            this.mtxtQuantidade.ShortcutsEnabled = true;
            this.mtxtQuantidade.Size = new System.Drawing.Size(261, 20);
            this.mtxtQuantidade.TabIndex = 5;
            this.mtxtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidade.UseSelectable = true;
            this.mtxtQuantidade.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.mtxtQuantidade.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidade.Leave += new System.EventHandler(this.mtxtQuantidade_Leave);
            // 
            // mtxtValor
            // 
            this.mtxtValor.CasasDecimais = 2;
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
            this.mtxtValor.Location = new System.Drawing.Point(288, 68);
            this.mtxtValor.MaxLength = 20;
            this.mtxtValor.Name = "mtxtValor";
            this.mtxtValor.PasswordChar = '\0';
            this.mtxtValor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValor.SelectedText = "";
            this.mtxtValor.SelectionLength = 0;
            this.mtxtValor.SelectionStart = 0;
            this.mtxtValor.ShortcutsEnabled = true;
            this.mtxtValor.Size = new System.Drawing.Size(266, 20);
            this.mtxtValor.TabIndex = 6;
            this.mtxtValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValor.TextBoxValorModo = default(Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo);
            this.mtxtValor.UseSelectable = true;
            this.mtxtValor.ValorMaximo = new decimal(new int[] { -1, -1, -1, 0 });
            this.mtxtValor.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.mtxtValor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValor.Leave += new System.EventHandler(this.mtxtValor_Leave);
            // 
            // cboPossibilidadeResgate
            // 
            this.cboPossibilidadeResgate.FormattingEnabled = true;
            this.cboPossibilidadeResgate.ItemHeight = 19;
            this.cboPossibilidadeResgate.Location = new System.Drawing.Point(13, 241);
            this.cboPossibilidadeResgate.Name = "cboPossibilidadeResgate";
            this.cboPossibilidadeResgate.Size = new System.Drawing.Size(121, 25);
            this.cboPossibilidadeResgate.TabIndex = 12;
            this.cboPossibilidadeResgate.UseSelectable = true;
            this.cboPossibilidadeResgate.SelectedIndexChanged += new System.EventHandler(this.cboPossibilidadeResgate_SelectedIndexChanged);
            // 
            // cboConversibilidade
            // 
            this.cboConversibilidade.FormattingEnabled = true;
            this.cboConversibilidade.ItemHeight = 19;
            this.cboConversibilidade.Location = new System.Drawing.Point(433, 110);
            this.cboConversibilidade.Name = "cboConversibilidade";
            this.cboConversibilidade.Size = new System.Drawing.Size(121, 25);
            this.cboConversibilidade.TabIndex = 9;
            this.cboConversibilidade.UseSelectable = true;
            this.cboConversibilidade.SelectedIndexChanged += new System.EventHandler(this.cboConversibilidade_SelectedIndexChanged);
            // 
            // cboRestricaoCirculacao
            // 
            this.cboRestricaoCirculacao.FormattingEnabled = true;
            this.cboRestricaoCirculacao.ItemHeight = 19;
            this.cboRestricaoCirculacao.Location = new System.Drawing.Point(15, 110);
            this.cboRestricaoCirculacao.Name = "cboRestricaoCirculacao";
            this.cboRestricaoCirculacao.Size = new System.Drawing.Size(121, 25);
            this.cboRestricaoCirculacao.TabIndex = 8;
            this.cboRestricaoCirculacao.UseSelectable = true;
            this.cboRestricaoCirculacao.SelectedIndexChanged += new System.EventHandler(this.cboRestricaoCirculacao_SelectedIndexChanged);
            this.cboRestricaoCirculacao.Leave += new System.EventHandler(this.cboRestricaoCirculacao_Leave);
            // 
            // txtSaldoDevedor
            // 
            this.txtSaldoDevedor.CasasDecimais = 2;
            this.txtSaldoDevedor.CustomButton.Image = null;
            this.txtSaldoDevedor.CustomButton.Location = new System.Drawing.Point(241, 2);
            this.txtSaldoDevedor.CustomButton.Name = "";
            this.txtSaldoDevedor.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSaldoDevedor.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSaldoDevedor.CustomButton.TabIndex = 1;
            this.txtSaldoDevedor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSaldoDevedor.CustomButton.UseSelectable = true;
            this.txtSaldoDevedor.CustomButton.Visible = false;
            this.txtSaldoDevedor.Lines = new string[0];
            this.txtSaldoDevedor.Location = new System.Drawing.Point(580, 68);
            this.txtSaldoDevedor.MaxLength = 20;
            this.txtSaldoDevedor.Name = "txtSaldoDevedor";
            this.txtSaldoDevedor.PasswordChar = '\0';
            this.txtSaldoDevedor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSaldoDevedor.SelectedText = "";
            this.txtSaldoDevedor.SelectionLength = 0;
            this.txtSaldoDevedor.SelectionStart = 0;
            this.txtSaldoDevedor.ShortcutsEnabled = true;
            this.txtSaldoDevedor.Size = new System.Drawing.Size(259, 20);
            this.txtSaldoDevedor.TabIndex = 7;
            this.txtSaldoDevedor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSaldoDevedor.TextBoxValorModo = default(Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo);
            this.txtSaldoDevedor.UseSelectable = true;
            this.txtSaldoDevedor.ValorMaximo = new decimal(new int[] { -1, -1, -1, 0 });
            this.txtSaldoDevedor.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtSaldoDevedor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSaldoDevedor.Leave += new System.EventHandler(this.txtSaldoDevedorEmAberto_Leave);
            // 
            // lblReaisMil2
            // 
            this.lblReaisMil2.AutoSize = true;
            this.lblReaisMil2.ForeColor = System.Drawing.Color.Red;
            this.lblReaisMil2.Location = new System.Drawing.Point(715, 51);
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
            this.lblSaldoDevedor.Location = new System.Drawing.Point(579, 51);
            this.lblSaldoDevedor.Name = "lblSaldoDevedor";
            this.lblSaldoDevedor.Size = new System.Drawing.Size(99, 15);
            this.lblSaldoDevedor.TabIndex = 411;
            this.lblSaldoDevedor.Tag = "17";
            this.lblSaldoDevedor.Text = "SALDO_DEVEDOR";
            this.lblSaldoDevedor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormularioTitulosEmitidosNoExterior
            // 
            this.Caption = "TITULOS_EMITIDOS_NO_EXTERIOR";
            this.ClientSize = new System.Drawing.Size(967, 750);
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
            this.Controls.Add(this.txtIdentificacaoCaracteristicasTitulosEmitidosDivida);
            this.Controls.Add(this.lblIdentificacaoCaracteristicasTitulosEmitidosDivida);
            this.Controls.Add(this.gdvOutrosTitulosEmitidos);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtOutrasCaracteristicasRelevantes);
            this.Controls.Add(this.lblOutrasCaracteristicasRelevantes);
            this.Controls.Add(this.txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios);
            this.Controls.Add(this.lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos);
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
            this.Controls.Add(this.lblDescricaoTitulosEmitidos);
            this.Controls.Add(this.txtDescricaoTitulosEmitidos);
            this.Controls.Add(this.cboTitulosEmitidos);
            this.Controls.Add(this.lblValorTitulosEmitidos);
            this.Name = "FormularioTitulosEmitidosNoExterior";
            this.Load += new System.EventHandler(this.FormularioTitulosEmitidosNoExterior_Load);
            this.Shown += new System.EventHandler(this.FormularioTitulosEmitidosNoExterior_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblDescricaoTitulosEmitidos;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoTitulosEmitidos;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboTitulosEmitidos;
        private MetroFramework.Controls.MetroLabel lblValorTitulosEmitidos;
        private MetroFramework.Controls.MetroLabel lblMilUnidades;
        private MetroFramework.Controls.MetroLabel lblQuantidade;
        private MetroFramework.Controls.MetroLabel lblValor;
        private MetroFramework.Controls.MetroLabel lblReaisMil;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataEmissao;
        private MetroFramework.Controls.MetroLabel lblDataEmissao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoRestricao;
        private MetroFramework.Controls.MetroLabel lblDescricaoRestricao;
        private MetroFramework.Controls.MetroLabel lblRestricaoCirculacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCondicaoConversibilidadeEfeitosSobreCapitalSocial;
        private MetroFramework.Controls.MetroLabel lblCondicaoConversibilidadeEfeitosSobreCapitalSocial;
        private MetroFramework.Controls.MetroLabel lblConversibilidade;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtHipoteseResgateCalculoValorResgate;
        private MetroFramework.Controls.MetroLabel lblHipoteseResgateCalculoValorResgate;
        private MetroFramework.Controls.MetroLabel lblPossibilidadeResgate;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtOutrasCaracteristicasRelevantes;
        private MetroFramework.Controls.MetroLabel lblOutrasCaracteristicasRelevantes;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCondicoesAlteracaoDireitosAsseguradosValoresMobiliarios;
        private MetroFramework.Controls.MetroLabel lblCondicoesParaAlteracaoDireitosAsseguradosTitulosEmitidos;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gdvOutrosTitulosEmitidos;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtIdentificacaoCaracteristicasTitulosEmitidosDivida;
        private MetroFramework.Controls.MetroLabel lblIdentificacaoCaracteristicasTitulosEmitidosDivida;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataVencimento;
        private MetroFramework.Controls.MetroLabel lblDataVencimento;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtQuantidade;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValor;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboPossibilidadeResgate;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboConversibilidade;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboRestricaoCirculacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txtSaldoDevedor;
        private MetroFramework.Controls.MetroLabel lblReaisMil2;
        private MetroFramework.Controls.MetroLabel lblSaldoDevedor;
    }
}
