namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioSociedadesEmissorTenhaParticipacao
    {
        private void InitializeComponent()
        {
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.grpValorContabil = new System.Windows.Forms.GroupBox();
            this.mtxtValorContabil = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorContabilData = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataValorContabil = new System.Windows.Forms.MaskedTextBox();
            this.lblMoeda2 = new MetroFramework.Controls.MetroLabel();
            this.lblValorContabilValor = new MetroFramework.Controls.MetroLabel();
            this.gpbSociedadeEmissor = new System.Windows.Forms.GroupBox();
            this.txtPercentualParticipacaoEmissor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txtRazaoSocial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtPaisBensAtivosNaoCirculante = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtUFBensAtivosNaoCirculante = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtMunicipioBemAtivoNaoCirculante = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblMunicipioSede = new MetroFramework.Controls.MetroLabel();
            this.lblUFSede = new MetroFramework.Controls.MetroLabel();
            this.lblPaisSede = new MetroFramework.Controls.MetroLabel();
            this.txtRazoesAquisicao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblRazoesAquisicao = new MetroFramework.Controls.MetroLabel();
            this.mtxtCodigoNorrovioAuditor = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio();
            this.lblCodigoNorrovioAuditor = new MetroFramework.Controls.MetroLabel();
            this.lblPossuiRegistroNORROVIO = new MetroFramework.Controls.MetroLabel();
            this.cmbPossuiRegistroNORROVIO = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblTipoSociedade = new MetroFramework.Controls.MetroLabel();
            this.cmbTipoSociedade = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblPercentualParticipacaoEmissor = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoAtividadeDesenvolvida = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblDescricaoAtividadeDesenvolvida = new MetroFramework.Controls.MetroLabel();
            this.mtxtCpf = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblCpfCnpjAuditor = new MetroFramework.Controls.MetroLabel();
            this.lblRazaoSocial = new MetroFramework.Controls.MetroLabel();
            this.gpbValorMercado = new System.Windows.Forms.GroupBox();
            this.txbValorMercado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorMerdadoData = new MetroFramework.Controls.MetroLabel();
            this.mtbValorMerdadoData = new System.Windows.Forms.MaskedTextBox();
            this.lblMoeda1 = new MetroFramework.Controls.MetroLabel();
            this.lblValorMercadoValor = new MetroFramework.Controls.MetroLabel();
            this.grpValorizacao = new System.Windows.Forms.GroupBox();
            this.txbMontanteDividendosRecebidos_3 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbMontanteDividendosRecebidos_2 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbMontanteDividendosRecebidos_1 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbMontanteDividendosRecebidos_0 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorContabilVariacao_0 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorContabilVariacao_3 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorContabilVariacao_2 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorContabilVariacao_1 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorMercadoVariacao_3 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorMercadoVariacao_2 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorMercadoVariacao_1 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorMercadoVariacao_0 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblMoeda6 = new MetroFramework.Controls.MetroLabel();
            this.lblMoeda5 = new MetroFramework.Controls.MetroLabel();
            this.lblMoeda4 = new MetroFramework.Controls.MetroLabel();
            this.lblMoeda3 = new MetroFramework.Controls.MetroLabel();
            this.lblValorizacaoMontante = new MetroFramework.Controls.MetroLabel();
            this.lblValorizacaoValorMercadoVariacao = new MetroFramework.Controls.MetroLabel();
            this.lblValorizacaoDataEncerramento = new MetroFramework.Controls.MetroLabel();
            this.lblValorizacaoValorContabilVariacao = new MetroFramework.Controls.MetroLabel();
            this.txbDataEncerramento_0 = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.txbDataEncerramento_3 = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.txbDataEncerramento_2 = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.txbDataEncerramento_1 = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.gridViewSociedades = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpValorContabil.SuspendLayout();
            this.gpbSociedadeEmissor.SuspendLayout();
            this.gpbValorMercado.SuspendLayout();
            this.grpValorizacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(731, 733);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 36;
            this.btnSalvar.Tag = "22";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            // 
            // grpValorContabil
            // 
            this.grpValorContabil.Controls.Add(this.mtxtValorContabil);
            this.grpValorContabil.Controls.Add(this.lblValorContabilData);
            this.grpValorContabil.Controls.Add(this.mtxtDataValorContabil);
            this.grpValorContabil.Controls.Add(this.lblMoeda2);
            this.grpValorContabil.Controls.Add(this.lblValorContabilValor);
            this.grpValorContabil.Location = new System.Drawing.Point(408, 308);
            this.grpValorContabil.Name = "grpValorContabil";
            this.grpValorContabil.Size = new System.Drawing.Size(396, 68);
            this.grpValorContabil.TabIndex = 15;
            this.grpValorContabil.TabStop = false;
            this.grpValorContabil.Tag = "14";
            this.grpValorContabil.Text = "VALOR_CONTABIL";
            // 
            // mtxtValorContabil
            // 
            this.mtxtValorContabil.CasasDecimais = 2;
            this.mtxtValorContabil.CustomButton.Image = null;
            this.mtxtValorContabil.CustomButton.Location = new System.Drawing.Point(187, 2);
            this.mtxtValorContabil.CustomButton.Name = "";
            this.mtxtValorContabil.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorContabil.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorContabil.CustomButton.TabIndex = 1;
            this.mtxtValorContabil.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorContabil.CustomButton.UseSelectable = true;
            this.mtxtValorContabil.CustomButton.Visible = false;
            this.mtxtValorContabil.Lines = new string[] { "0,00" };
            this.mtxtValorContabil.Location = new System.Drawing.Point(58, 42);
            this.mtxtValorContabil.MaxLength = 20;
            this.mtxtValorContabil.Name = "mtxtValorContabil";
            this.mtxtValorContabil.PasswordChar = '\0';
            this.mtxtValorContabil.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorContabil.SelectedText = "";
            this.mtxtValorContabil.SelectionLength = 0;
            this.mtxtValorContabil.SelectionStart = 0;
            this.mtxtValorContabil.ShortcutsEnabled = true;
            this.mtxtValorContabil.Size = new System.Drawing.Size(205, 20);
            this.mtxtValorContabil.TabIndex = 17;
            this.mtxtValorContabil.Text = "0,00";
            this.mtxtValorContabil.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorContabil.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.mtxtValorContabil.UseSelectable = true;
            this.mtxtValorContabil.ValorMaximo = new decimal(new int[] { 1874919423, 2328306, 0, 0 });
            this.mtxtValorContabil.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.mtxtValorContabil.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblValorContabilData
            // 
            this.lblValorContabilData.AutoSize = true;
            this.lblValorContabilData.Location = new System.Drawing.Point(6, 24);
            this.lblValorContabilData.Name = "lblValorContabilData";
            this.lblValorContabilData.Size = new System.Drawing.Size(37, 15);
            this.lblValorContabilData.TabIndex = 114;
            this.lblValorContabilData.Tag = "15";
            this.lblValorContabilData.Text = "DATA";
            this.lblValorContabilData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataValorContabil
            // 
            this.mtxtDataValorContabil.Location = new System.Drawing.Point(58, 17);
            this.mtxtDataValorContabil.Mask = "00/00/0000";
            this.mtxtDataValorContabil.Name = "mtxtDataValorContabil";
            this.mtxtDataValorContabil.Size = new System.Drawing.Size(78, 22);
            this.mtxtDataValorContabil.TabIndex = 16;
            this.mtxtDataValorContabil.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // lblMoeda2
            // 
            this.lblMoeda2.AutoSize = true;
            this.lblMoeda2.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda2.Location = new System.Drawing.Point(269, 43);
            this.lblMoeda2.Name = "lblMoeda2";
            this.lblMoeda2.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda2.TabIndex = 112;
            this.lblMoeda2.Tag = "";
            this.lblMoeda2.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // lblValorContabilValor
            // 
            this.lblValorContabilValor.AutoSize = true;
            this.lblValorContabilValor.Location = new System.Drawing.Point(6, 45);
            this.lblValorContabilValor.Name = "lblValorContabilValor";
            this.lblValorContabilValor.Size = new System.Drawing.Size(43, 15);
            this.lblValorContabilValor.TabIndex = 111;
            this.lblValorContabilValor.Tag = "16";
            this.lblValorContabilValor.Text = "VALOR";
            this.lblValorContabilValor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gpbSociedadeEmissor
            // 
            this.gpbSociedadeEmissor.Controls.Add(this.txtPercentualParticipacaoEmissor);
            this.gpbSociedadeEmissor.Controls.Add(this.txtRazaoSocial);
            this.gpbSociedadeEmissor.Controls.Add(this.txtPaisBensAtivosNaoCirculante);
            this.gpbSociedadeEmissor.Controls.Add(this.txtUFBensAtivosNaoCirculante);
            this.gpbSociedadeEmissor.Controls.Add(this.txtMunicipioBemAtivoNaoCirculante);
            this.gpbSociedadeEmissor.Controls.Add(this.lblMunicipioSede);
            this.gpbSociedadeEmissor.Controls.Add(this.lblUFSede);
            this.gpbSociedadeEmissor.Controls.Add(this.lblPaisSede);
            this.gpbSociedadeEmissor.Controls.Add(this.txtRazoesAquisicao);
            this.gpbSociedadeEmissor.Controls.Add(this.lblRazoesAquisicao);
            this.gpbSociedadeEmissor.Controls.Add(this.mtxtCodigoNorrovioAuditor);
            this.gpbSociedadeEmissor.Controls.Add(this.lblCodigoNorrovioAuditor);
            this.gpbSociedadeEmissor.Controls.Add(this.lblPossuiRegistroNORROVIO);
            this.gpbSociedadeEmissor.Controls.Add(this.cmbPossuiRegistroNORROVIO);
            this.gpbSociedadeEmissor.Controls.Add(this.lblTipoSociedade);
            this.gpbSociedadeEmissor.Controls.Add(this.cmbTipoSociedade);
            this.gpbSociedadeEmissor.Controls.Add(this.lblPercentualParticipacaoEmissor);
            this.gpbSociedadeEmissor.Controls.Add(this.txtDescricaoAtividadeDesenvolvida);
            this.gpbSociedadeEmissor.Controls.Add(this.lblDescricaoAtividadeDesenvolvida);
            this.gpbSociedadeEmissor.Controls.Add(this.mtxtCpf);
            this.gpbSociedadeEmissor.Controls.Add(this.lblCpfCnpjAuditor);
            this.gpbSociedadeEmissor.Controls.Add(this.lblRazaoSocial);
            this.gpbSociedadeEmissor.Location = new System.Drawing.Point(12, 12);
            this.gpbSociedadeEmissor.Name = "gpbSociedadeEmissor";
            this.gpbSociedadeEmissor.Size = new System.Drawing.Size(792, 290);
            this.gpbSociedadeEmissor.TabIndex = 274;
            this.gpbSociedadeEmissor.TabStop = false;
            this.gpbSociedadeEmissor.Tag = "1";
            this.gpbSociedadeEmissor.Text = "SOCIEDADE_EMISSOR_TENHA_PARTICIPACAO";
            // 
            // txtPercentualParticipacaoEmissor
            // 
            this.txtPercentualParticipacaoEmissor.CasasDecimais = 2;
            this.txtPercentualParticipacaoEmissor.CustomButton.Image = null;
            this.txtPercentualParticipacaoEmissor.CustomButton.Location = new System.Drawing.Point(179, 2);
            this.txtPercentualParticipacaoEmissor.CustomButton.Name = "";
            this.txtPercentualParticipacaoEmissor.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtPercentualParticipacaoEmissor.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPercentualParticipacaoEmissor.CustomButton.TabIndex = 1;
            this.txtPercentualParticipacaoEmissor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPercentualParticipacaoEmissor.CustomButton.UseSelectable = true;
            this.txtPercentualParticipacaoEmissor.CustomButton.Visible = false;
            this.txtPercentualParticipacaoEmissor.Lines = new string[] { "0,00" };
            this.txtPercentualParticipacaoEmissor.Location = new System.Drawing.Point(9, 184);
            this.txtPercentualParticipacaoEmissor.MaxLength = 20;
            this.txtPercentualParticipacaoEmissor.Name = "txtPercentualParticipacaoEmissor";
            this.txtPercentualParticipacaoEmissor.PasswordChar = '\0';
            this.txtPercentualParticipacaoEmissor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPercentualParticipacaoEmissor.SelectedText = "";
            this.txtPercentualParticipacaoEmissor.SelectionLength = 0;
            this.txtPercentualParticipacaoEmissor.SelectionStart = 0;
            this.txtPercentualParticipacaoEmissor.ShortcutsEnabled = true;
            this.txtPercentualParticipacaoEmissor.Size = new System.Drawing.Size(197, 20);
            this.txtPercentualParticipacaoEmissor.TabIndex = 7;
            this.txtPercentualParticipacaoEmissor.Text = "0,00";
            this.txtPercentualParticipacaoEmissor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPercentualParticipacaoEmissor.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txtPercentualParticipacaoEmissor.UseSelectable = true;
            this.txtPercentualParticipacaoEmissor.ValorMaximo = new decimal(new int[] { -1, -1, -1, 0 });
            this.txtPercentualParticipacaoEmissor.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtPercentualParticipacaoEmissor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.BackColor = System.Drawing.Color.Transparent;
            this.txtRazaoSocial.ColunasAutoComplete = null;
            this.txtRazaoSocial.ConfiguracaoColunasAutoComplete = null;
            this.txtRazaoSocial.DataSourceAutoComplete = null;
            this.txtRazaoSocial.ExibeCabecalhoAutoComplete = true;
            this.txtRazaoSocial.IndexAutoComplete = 0;
            this.txtRazaoSocial.Location = new System.Drawing.Point(9, 34);
            this.txtRazaoSocial.MaxLength = 0;
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(626, 20);
            this.txtRazaoSocial.TabIndex = 1;
            this.txtRazaoSocial.TamanhoMaximoAutoComplete = 0;
            this.txtRazaoSocial.TitulosCabecalhoAutoComplete = null;
            // 
            // txtPaisBensAtivosNaoCirculante
            // 
            this.txtPaisBensAtivosNaoCirculante.BackColor = System.Drawing.Color.Transparent;
            this.txtPaisBensAtivosNaoCirculante.ColunasAutoComplete = null;
            this.txtPaisBensAtivosNaoCirculante.ConfiguracaoColunasAutoComplete = null;
            this.txtPaisBensAtivosNaoCirculante.DataSourceAutoComplete = null;
            this.txtPaisBensAtivosNaoCirculante.ExibeCabecalhoAutoComplete = true;
            this.txtPaisBensAtivosNaoCirculante.IndexAutoComplete = 0;
            this.txtPaisBensAtivosNaoCirculante.Location = new System.Drawing.Point(9, 73);
            this.txtPaisBensAtivosNaoCirculante.MaxLength = 0;
            this.txtPaisBensAtivosNaoCirculante.Name = "txtPaisBensAtivosNaoCirculante";
            this.txtPaisBensAtivosNaoCirculante.Size = new System.Drawing.Size(197, 20);
            this.txtPaisBensAtivosNaoCirculante.TabIndex = 3;
            this.txtPaisBensAtivosNaoCirculante.TamanhoMaximoAutoComplete = 0;
            this.txtPaisBensAtivosNaoCirculante.TitulosCabecalhoAutoComplete = null;
            // 
            // txtUFBensAtivosNaoCirculante
            // 
            this.txtUFBensAtivosNaoCirculante.BackColor = System.Drawing.Color.Transparent;
            this.txtUFBensAtivosNaoCirculante.ColunasAutoComplete = null;
            this.txtUFBensAtivosNaoCirculante.ConfiguracaoColunasAutoComplete = null;
            this.txtUFBensAtivosNaoCirculante.DataSourceAutoComplete = null;
            this.txtUFBensAtivosNaoCirculante.ExibeCabecalhoAutoComplete = true;
            this.txtUFBensAtivosNaoCirculante.IndexAutoComplete = 0;
            this.txtUFBensAtivosNaoCirculante.Location = new System.Drawing.Point(227, 73);
            this.txtUFBensAtivosNaoCirculante.MaxLength = 0;
            this.txtUFBensAtivosNaoCirculante.Name = "txtUFBensAtivosNaoCirculante";
            this.txtUFBensAtivosNaoCirculante.Size = new System.Drawing.Size(121, 20);
            this.txtUFBensAtivosNaoCirculante.TabIndex = 4;
            this.txtUFBensAtivosNaoCirculante.TamanhoMaximoAutoComplete = 0;
            this.txtUFBensAtivosNaoCirculante.TitulosCabecalhoAutoComplete = null;
            // 
            // txtMunicipioBemAtivoNaoCirculante
            // 
            this.txtMunicipioBemAtivoNaoCirculante.BackColor = System.Drawing.Color.Transparent;
            this.txtMunicipioBemAtivoNaoCirculante.ColunasAutoComplete = null;
            this.txtMunicipioBemAtivoNaoCirculante.ConfiguracaoColunasAutoComplete = null;
            this.txtMunicipioBemAtivoNaoCirculante.DataSourceAutoComplete = null;
            this.txtMunicipioBemAtivoNaoCirculante.ExibeCabecalhoAutoComplete = true;
            this.txtMunicipioBemAtivoNaoCirculante.IndexAutoComplete = 0;
            this.txtMunicipioBemAtivoNaoCirculante.Location = new System.Drawing.Point(436, 73);
            this.txtMunicipioBemAtivoNaoCirculante.MaxLength = 0;
            this.txtMunicipioBemAtivoNaoCirculante.Name = "txtMunicipioBemAtivoNaoCirculante";
            this.txtMunicipioBemAtivoNaoCirculante.Size = new System.Drawing.Size(332, 20);
            this.txtMunicipioBemAtivoNaoCirculante.TabIndex = 5;
            this.txtMunicipioBemAtivoNaoCirculante.TamanhoMaximoAutoComplete = 0;
            this.txtMunicipioBemAtivoNaoCirculante.TitulosCabecalhoAutoComplete = null;
            // 
            // lblMunicipioSede
            // 
            this.lblMunicipioSede.AutoSize = true;
            this.lblMunicipioSede.Location = new System.Drawing.Point(433, 57);
            this.lblMunicipioSede.Name = "lblMunicipioSede";
            this.lblMunicipioSede.Size = new System.Drawing.Size(97, 15);
            this.lblMunicipioSede.TabIndex = 152;
            this.lblMunicipioSede.Tag = "6";
            this.lblMunicipioSede.Text = "MUNICIPIO_SEDE";
            this.lblMunicipioSede.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUFSede
            // 
            this.lblUFSede.AutoSize = true;
            this.lblUFSede.Location = new System.Drawing.Point(227, 57);
            this.lblUFSede.Name = "lblUFSede";
            this.lblUFSede.Size = new System.Drawing.Size(52, 15);
            this.lblUFSede.TabIndex = 150;
            this.lblUFSede.Tag = "5";
            this.lblUFSede.Text = "UF_SEDE";
            this.lblUFSede.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPaisSede
            // 
            this.lblPaisSede.AutoSize = true;
            this.lblPaisSede.Location = new System.Drawing.Point(6, 57);
            this.lblPaisSede.Name = "lblPaisSede";
            this.lblPaisSede.Size = new System.Drawing.Size(62, 15);
            this.lblPaisSede.TabIndex = 149;
            this.lblPaisSede.Tag = "4";
            this.lblPaisSede.Text = "PAIS_SEDE";
            this.lblPaisSede.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRazoesAquisicao
            // 
            this.txtRazoesAquisicao.CustomButton.Image = null;
            this.txtRazoesAquisicao.CustomButton.Location = new System.Drawing.Point(720, 2);
            this.txtRazoesAquisicao.CustomButton.Name = "";
            this.txtRazoesAquisicao.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtRazoesAquisicao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRazoesAquisicao.CustomButton.TabIndex = 1;
            this.txtRazoesAquisicao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRazoesAquisicao.CustomButton.UseSelectable = true;
            this.txtRazoesAquisicao.CustomButton.Visible = false;
            this.txtRazoesAquisicao.Lines = new string[0];
            this.txtRazoesAquisicao.Location = new System.Drawing.Point(9, 237);
            this.txtRazoesAquisicao.MaxLength = 8000;
            this.txtRazoesAquisicao.Multiline = true;
            this.txtRazoesAquisicao.Name = "txtRazoesAquisicao";
            this.txtRazoesAquisicao.PasswordChar = '\0';
            this.txtRazoesAquisicao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRazoesAquisicao.SelectedText = "";
            this.txtRazoesAquisicao.SelectionLength = 0;
            this.txtRazoesAquisicao.SelectionStart = 0;
            this.txtRazoesAquisicao.ShortcutsEnabled = true;
            this.txtRazoesAquisicao.Size = new System.Drawing.Size(762, 44);
            this.txtRazoesAquisicao.TabIndex = 11;
            this.txtRazoesAquisicao.UseSelectable = true;
            this.txtRazoesAquisicao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtRazoesAquisicao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRazoesAquisicao
            // 
            this.lblRazoesAquisicao.AutoSize = true;
            this.lblRazoesAquisicao.Location = new System.Drawing.Point(3, 218);
            this.lblRazoesAquisicao.Name = "lblRazoesAquisicao";
            this.lblRazoesAquisicao.Size = new System.Drawing.Size(378, 15);
            this.lblRazoesAquisicao.TabIndex = 147;
            this.lblRazoesAquisicao.Tag = "12";
            this.lblRazoesAquisicao.Text = "RAZOES_PARA_AQUISICAO_ E_MANUTENCAO_DE_TAL_PARTICIPACAO";
            this.lblRazoesAquisicao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtCodigoNorrovioAuditor
            // 
            this.mtxtCodigoNorrovioAuditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCodigoNorrovioAuditor.Enabled = false;
            this.mtxtCodigoNorrovioAuditor.Location = new System.Drawing.Point(641, 184);
            this.mtxtCodigoNorrovioAuditor.Mask = "00000-0";
            this.mtxtCodigoNorrovioAuditor.Name = "mtxtCodigoNorrovioAuditor";
            this.mtxtCodigoNorrovioAuditor.Size = new System.Drawing.Size(127, 22);
            this.mtxtCodigoNorrovioAuditor.TabIndex = 10;
            this.mtxtCodigoNorrovioAuditor.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblCodigoNorrovioAuditor
            // 
            this.lblCodigoNorrovioAuditor.AutoSize = true;
            this.lblCodigoNorrovioAuditor.Location = new System.Drawing.Point(638, 169);
            this.lblCodigoNorrovioAuditor.Name = "lblCodigoNorrovioAuditor";
            this.lblCodigoNorrovioAuditor.Size = new System.Drawing.Size(80, 15);
            this.lblCodigoNorrovioAuditor.TabIndex = 145;
            this.lblCodigoNorrovioAuditor.Tag = "11";
            this.lblCodigoNorrovioAuditor.Text = "CODIGO_NORROVIO";
            this.lblCodigoNorrovioAuditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPossuiRegistroNORROVIO
            // 
            this.lblPossuiRegistroNORROVIO.AutoSize = true;
            this.lblPossuiRegistroNORROVIO.Location = new System.Drawing.Point(433, 169);
            this.lblPossuiRegistroNORROVIO.Name = "lblPossuiRegistroNORROVIO";
            this.lblPossuiRegistroNORROVIO.Size = new System.Drawing.Size(142, 15);
            this.lblPossuiRegistroNORROVIO.TabIndex = 143;
            this.lblPossuiRegistroNORROVIO.Tag = "10";
            this.lblPossuiRegistroNORROVIO.Text = "POSSUI_REGISTRO_NORROVIO_?";
            // 
            // cmbPossuiRegistroNORROVIO
            // 
            this.cmbPossuiRegistroNORROVIO.FormattingEnabled = true;
            this.cmbPossuiRegistroNORROVIO.ItemHeight = 19;
            this.cmbPossuiRegistroNORROVIO.Location = new System.Drawing.Point(436, 184);
            this.cmbPossuiRegistroNORROVIO.Name = "cmbPossuiRegistroNORROVIO";
            this.cmbPossuiRegistroNORROVIO.Size = new System.Drawing.Size(121, 25);
            this.cmbPossuiRegistroNORROVIO.TabIndex = 9;
            this.cmbPossuiRegistroNORROVIO.UseSelectable = true;
            // 
            // lblTipoSociedade
            // 
            this.lblTipoSociedade.AutoSize = true;
            this.lblTipoSociedade.Location = new System.Drawing.Point(224, 168);
            this.lblTipoSociedade.Name = "lblTipoSociedade";
            this.lblTipoSociedade.Size = new System.Drawing.Size(98, 15);
            this.lblTipoSociedade.TabIndex = 141;
            this.lblTipoSociedade.Tag = "9";
            this.lblTipoSociedade.Text = "TIPO_SOCIEDADE";
            // 
            // cmbTipoSociedade
            // 
            this.cmbTipoSociedade.FormattingEnabled = true;
            this.cmbTipoSociedade.ItemHeight = 19;
            this.cmbTipoSociedade.Location = new System.Drawing.Point(227, 184);
            this.cmbTipoSociedade.Name = "cmbTipoSociedade";
            this.cmbTipoSociedade.Size = new System.Drawing.Size(121, 25);
            this.cmbTipoSociedade.TabIndex = 8;
            this.cmbTipoSociedade.UseSelectable = true;
            // 
            // lblPercentualParticipacaoEmissor
            // 
            this.lblPercentualParticipacaoEmissor.AutoSize = true;
            this.lblPercentualParticipacaoEmissor.Location = new System.Drawing.Point(6, 167);
            this.lblPercentualParticipacaoEmissor.Name = "lblPercentualParticipacaoEmissor";
            this.lblPercentualParticipacaoEmissor.Size = new System.Drawing.Size(153, 15);
            this.lblPercentualParticipacaoEmissor.TabIndex = 139;
            this.lblPercentualParticipacaoEmissor.Tag = "8";
            this.lblPercentualParticipacaoEmissor.Text = "%_PARTICIPACAO_EMISSOR";
            this.lblPercentualParticipacaoEmissor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescricaoAtividadeDesenvolvida
            // 
            this.txtDescricaoAtividadeDesenvolvida.CustomButton.Image = null;
            this.txtDescricaoAtividadeDesenvolvida.CustomButton.Location = new System.Drawing.Point(717, 2);
            this.txtDescricaoAtividadeDesenvolvida.CustomButton.Name = "";
            this.txtDescricaoAtividadeDesenvolvida.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtDescricaoAtividadeDesenvolvida.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoAtividadeDesenvolvida.CustomButton.TabIndex = 1;
            this.txtDescricaoAtividadeDesenvolvida.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoAtividadeDesenvolvida.CustomButton.UseSelectable = true;
            this.txtDescricaoAtividadeDesenvolvida.CustomButton.Visible = false;
            this.txtDescricaoAtividadeDesenvolvida.Lines = new string[0];
            this.txtDescricaoAtividadeDesenvolvida.Location = new System.Drawing.Point(9, 119);
            this.txtDescricaoAtividadeDesenvolvida.MaxLength = 1000;
            this.txtDescricaoAtividadeDesenvolvida.Multiline = true;
            this.txtDescricaoAtividadeDesenvolvida.Name = "txtDescricaoAtividadeDesenvolvida";
            this.txtDescricaoAtividadeDesenvolvida.PasswordChar = '\0';
            this.txtDescricaoAtividadeDesenvolvida.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoAtividadeDesenvolvida.SelectedText = "";
            this.txtDescricaoAtividadeDesenvolvida.SelectionLength = 0;
            this.txtDescricaoAtividadeDesenvolvida.SelectionStart = 0;
            this.txtDescricaoAtividadeDesenvolvida.ShortcutsEnabled = true;
            this.txtDescricaoAtividadeDesenvolvida.Size = new System.Drawing.Size(759, 44);
            this.txtDescricaoAtividadeDesenvolvida.TabIndex = 6;
            this.txtDescricaoAtividadeDesenvolvida.UseSelectable = true;
            this.txtDescricaoAtividadeDesenvolvida.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtDescricaoAtividadeDesenvolvida.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblDescricaoAtividadeDesenvolvida
            // 
            this.lblDescricaoAtividadeDesenvolvida.AutoSize = true;
            this.lblDescricaoAtividadeDesenvolvida.Location = new System.Drawing.Point(6, 101);
            this.lblDescricaoAtividadeDesenvolvida.Name = "lblDescricaoAtividadeDesenvolvida";
            this.lblDescricaoAtividadeDesenvolvida.Size = new System.Drawing.Size(229, 15);
            this.lblDescricaoAtividadeDesenvolvida.TabIndex = 137;
            this.lblDescricaoAtividadeDesenvolvida.Tag = "7";
            this.lblDescricaoAtividadeDesenvolvida.Text = "DESCRICAO_ATIVIDADES_DESENVOLVIDAS";
            this.lblDescricaoAtividadeDesenvolvida.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtCpf
            // 
            this.mtxtCpf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCpf.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpf.Location = new System.Drawing.Point(641, 34);
            this.mtxtCpf.Mask = "00.000.000/0000-00";
            this.mtxtCpf.Name = "mtxtCpf";
            this.mtxtCpf.Size = new System.Drawing.Size(127, 22);
            this.mtxtCpf.TabIndex = 2;
            this.mtxtCpf.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblCpfCnpjAuditor
            // 
            this.lblCpfCnpjAuditor.AutoSize = true;
            this.lblCpfCnpjAuditor.Location = new System.Drawing.Point(638, 18);
            this.lblCpfCnpjAuditor.Name = "lblCpfCnpjAuditor";
            this.lblCpfCnpjAuditor.Size = new System.Drawing.Size(34, 15);
            this.lblCpfCnpjAuditor.TabIndex = 135;
            this.lblCpfCnpjAuditor.Tag = "3";
            this.lblCpfCnpjAuditor.Text = "CNPJ";
            this.lblCpfCnpjAuditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.Location = new System.Drawing.Point(6, 18);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Size = new System.Drawing.Size(89, 15);
            this.lblRazaoSocial.TabIndex = 134;
            this.lblRazaoSocial.Tag = "2";
            this.lblRazaoSocial.Text = "RAZAO_SOCIAL";
            this.lblRazaoSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gpbValorMercado
            // 
            this.gpbValorMercado.Controls.Add(this.txbValorMercado);
            this.gpbValorMercado.Controls.Add(this.lblValorMerdadoData);
            this.gpbValorMercado.Controls.Add(this.mtbValorMerdadoData);
            this.gpbValorMercado.Controls.Add(this.lblMoeda1);
            this.gpbValorMercado.Controls.Add(this.lblValorMercadoValor);
            this.gpbValorMercado.Location = new System.Drawing.Point(10, 304);
            this.gpbValorMercado.Name = "gpbValorMercado";
            this.gpbValorMercado.Size = new System.Drawing.Size(381, 72);
            this.gpbValorMercado.TabIndex = 12;
            this.gpbValorMercado.TabStop = false;
            this.gpbValorMercado.Tag = "13";
            this.gpbValorMercado.Text = "VALOR_MERCADO";
            // 
            // txbValorMercado
            // 
            this.txbValorMercado.CasasDecimais = 2;
            this.txbValorMercado.CustomButton.Image = null;
            this.txbValorMercado.CustomButton.Location = new System.Drawing.Point(187, 2);
            this.txbValorMercado.CustomButton.Name = "";
            this.txbValorMercado.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbValorMercado.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbValorMercado.CustomButton.TabIndex = 1;
            this.txbValorMercado.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbValorMercado.CustomButton.UseSelectable = true;
            this.txbValorMercado.CustomButton.Visible = false;
            this.txbValorMercado.Lines = new string[] { "0,00" };
            this.txbValorMercado.Location = new System.Drawing.Point(58, 45);
            this.txbValorMercado.MaxLength = 20;
            this.txbValorMercado.Name = "txbValorMercado";
            this.txbValorMercado.PasswordChar = '\0';
            this.txbValorMercado.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbValorMercado.SelectedText = "";
            this.txbValorMercado.SelectionLength = 0;
            this.txbValorMercado.SelectionStart = 0;
            this.txbValorMercado.ShortcutsEnabled = true;
            this.txbValorMercado.Size = new System.Drawing.Size(205, 20);
            this.txbValorMercado.TabIndex = 14;
            this.txbValorMercado.Text = "0,00";
            this.txbValorMercado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorMercado.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbValorMercado.UseSelectable = true;
            this.txbValorMercado.ValorMaximo = new decimal(new int[] { 1874919423, 2328306, 0, 0 });
            this.txbValorMercado.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbValorMercado.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblValorMerdadoData
            // 
            this.lblValorMerdadoData.AutoSize = true;
            this.lblValorMerdadoData.Location = new System.Drawing.Point(6, 23);
            this.lblValorMerdadoData.Name = "lblValorMerdadoData";
            this.lblValorMerdadoData.Size = new System.Drawing.Size(37, 15);
            this.lblValorMerdadoData.TabIndex = 114;
            this.lblValorMerdadoData.Tag = "15";
            this.lblValorMerdadoData.Text = "DATA";
            this.lblValorMerdadoData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtbValorMerdadoData
            // 
            this.mtbValorMerdadoData.Location = new System.Drawing.Point(58, 18);
            this.mtbValorMerdadoData.Mask = "00/00/0000";
            this.mtbValorMerdadoData.Name = "mtbValorMerdadoData";
            this.mtbValorMerdadoData.Size = new System.Drawing.Size(78, 22);
            this.mtbValorMerdadoData.TabIndex = 13;
            this.mtbValorMerdadoData.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // lblMoeda1
            // 
            this.lblMoeda1.AutoSize = true;
            this.lblMoeda1.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda1.Location = new System.Drawing.Point(267, 48);
            this.lblMoeda1.Name = "lblMoeda1";
            this.lblMoeda1.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda1.TabIndex = 112;
            this.lblMoeda1.Tag = "";
            this.lblMoeda1.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // lblValorMercadoValor
            // 
            this.lblValorMercadoValor.AutoSize = true;
            this.lblValorMercadoValor.Location = new System.Drawing.Point(6, 49);
            this.lblValorMercadoValor.Name = "lblValorMercadoValor";
            this.lblValorMercadoValor.Size = new System.Drawing.Size(43, 15);
            this.lblValorMercadoValor.TabIndex = 111;
            this.lblValorMercadoValor.Tag = "16";
            this.lblValorMercadoValor.Text = "VALOR";
            this.lblValorMercadoValor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpValorizacao
            // 
            this.grpValorizacao.Controls.Add(this.txbMontanteDividendosRecebidos_3);
            this.grpValorizacao.Controls.Add(this.txbMontanteDividendosRecebidos_2);
            this.grpValorizacao.Controls.Add(this.txbMontanteDividendosRecebidos_1);
            this.grpValorizacao.Controls.Add(this.txbMontanteDividendosRecebidos_0);
            this.grpValorizacao.Controls.Add(this.txbValorContabilVariacao_0);
            this.grpValorizacao.Controls.Add(this.txbValorContabilVariacao_3);
            this.grpValorizacao.Controls.Add(this.txbValorContabilVariacao_2);
            this.grpValorizacao.Controls.Add(this.txbValorContabilVariacao_1);
            this.grpValorizacao.Controls.Add(this.txbValorMercadoVariacao_3);
            this.grpValorizacao.Controls.Add(this.txbValorMercadoVariacao_2);
            this.grpValorizacao.Controls.Add(this.txbValorMercadoVariacao_1);
            this.grpValorizacao.Controls.Add(this.txbValorMercadoVariacao_0);
            this.grpValorizacao.Controls.Add(this.lblMoeda6);
            this.grpValorizacao.Controls.Add(this.lblMoeda5);
            this.grpValorizacao.Controls.Add(this.lblMoeda4);
            this.grpValorizacao.Controls.Add(this.lblMoeda3);
            this.grpValorizacao.Controls.Add(this.lblValorizacaoMontante);
            this.grpValorizacao.Controls.Add(this.lblValorizacaoValorMercadoVariacao);
            this.grpValorizacao.Controls.Add(this.lblValorizacaoDataEncerramento);
            this.grpValorizacao.Controls.Add(this.lblValorizacaoValorContabilVariacao);
            this.grpValorizacao.Controls.Add(this.txbDataEncerramento_0);
            this.grpValorizacao.Controls.Add(this.txbDataEncerramento_3);
            this.grpValorizacao.Controls.Add(this.txbDataEncerramento_2);
            this.grpValorizacao.Controls.Add(this.txbDataEncerramento_1);
            this.grpValorizacao.Location = new System.Drawing.Point(12, 382);
            this.grpValorizacao.Name = "grpValorizacao";
            this.grpValorizacao.Size = new System.Drawing.Size(792, 148);
            this.grpValorizacao.TabIndex = 18;
            this.grpValorizacao.TabStop = false;
            this.grpValorizacao.Tag = "17";
            this.grpValorizacao.Text = "VALORIZACAO_OU_DESVALORIZACAO";
            // 
            // txbMontanteDividendosRecebidos_3
            // 
            this.txbMontanteDividendosRecebidos_3.CasasDecimais = 2;
            this.txbMontanteDividendosRecebidos_3.CustomButton.Image = null;
            this.txbMontanteDividendosRecebidos_3.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbMontanteDividendosRecebidos_3.CustomButton.Name = "";
            this.txbMontanteDividendosRecebidos_3.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbMontanteDividendosRecebidos_3.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbMontanteDividendosRecebidos_3.CustomButton.TabIndex = 1;
            this.txbMontanteDividendosRecebidos_3.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbMontanteDividendosRecebidos_3.CustomButton.UseSelectable = true;
            this.txbMontanteDividendosRecebidos_3.CustomButton.Visible = false;
            this.txbMontanteDividendosRecebidos_3.Lines = new string[] { "0,00" };
            this.txbMontanteDividendosRecebidos_3.Location = new System.Drawing.Point(635, 116);
            this.txbMontanteDividendosRecebidos_3.MaxLength = 20;
            this.txbMontanteDividendosRecebidos_3.Name = "txbMontanteDividendosRecebidos_3";
            this.txbMontanteDividendosRecebidos_3.PasswordChar = '\0';
            this.txbMontanteDividendosRecebidos_3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbMontanteDividendosRecebidos_3.SelectedText = "";
            this.txbMontanteDividendosRecebidos_3.SelectionLength = 0;
            this.txbMontanteDividendosRecebidos_3.SelectionStart = 0;
            this.txbMontanteDividendosRecebidos_3.ShortcutsEnabled = true;
            this.txbMontanteDividendosRecebidos_3.Size = new System.Drawing.Size(136, 20);
            this.txbMontanteDividendosRecebidos_3.TabIndex = 34;
            this.txbMontanteDividendosRecebidos_3.Text = "0,00";
            this.txbMontanteDividendosRecebidos_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMontanteDividendosRecebidos_3.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbMontanteDividendosRecebidos_3.UseSelectable = true;
            this.txbMontanteDividendosRecebidos_3.ValorMaximo = new decimal(new int[] { 1874919423, 2328306, 0, 0 });
            this.txbMontanteDividendosRecebidos_3.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbMontanteDividendosRecebidos_3.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbMontanteDividendosRecebidos_2
            // 
            this.txbMontanteDividendosRecebidos_2.CasasDecimais = 2;
            this.txbMontanteDividendosRecebidos_2.CustomButton.Image = null;
            this.txbMontanteDividendosRecebidos_2.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbMontanteDividendosRecebidos_2.CustomButton.Name = "";
            this.txbMontanteDividendosRecebidos_2.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbMontanteDividendosRecebidos_2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbMontanteDividendosRecebidos_2.CustomButton.TabIndex = 1;
            this.txbMontanteDividendosRecebidos_2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbMontanteDividendosRecebidos_2.CustomButton.UseSelectable = true;
            this.txbMontanteDividendosRecebidos_2.CustomButton.Visible = false;
            this.txbMontanteDividendosRecebidos_2.Lines = new string[] { "0,00" };
            this.txbMontanteDividendosRecebidos_2.Location = new System.Drawing.Point(493, 116);
            this.txbMontanteDividendosRecebidos_2.MaxLength = 20;
            this.txbMontanteDividendosRecebidos_2.Name = "txbMontanteDividendosRecebidos_2";
            this.txbMontanteDividendosRecebidos_2.PasswordChar = '\0';
            this.txbMontanteDividendosRecebidos_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbMontanteDividendosRecebidos_2.SelectedText = "";
            this.txbMontanteDividendosRecebidos_2.SelectionLength = 0;
            this.txbMontanteDividendosRecebidos_2.SelectionStart = 0;
            this.txbMontanteDividendosRecebidos_2.ShortcutsEnabled = true;
            this.txbMontanteDividendosRecebidos_2.Size = new System.Drawing.Size(136, 20);
            this.txbMontanteDividendosRecebidos_2.TabIndex = 30;
            this.txbMontanteDividendosRecebidos_2.Text = "0,00";
            this.txbMontanteDividendosRecebidos_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMontanteDividendosRecebidos_2.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbMontanteDividendosRecebidos_2.UseSelectable = true;
            this.txbMontanteDividendosRecebidos_2.ValorMaximo = new decimal(new int[] { 1874919423, 2328306, 0, 0 });
            this.txbMontanteDividendosRecebidos_2.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbMontanteDividendosRecebidos_2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbMontanteDividendosRecebidos_1
            // 
            this.txbMontanteDividendosRecebidos_1.CasasDecimais = 2;
            this.txbMontanteDividendosRecebidos_1.CustomButton.Image = null;
            this.txbMontanteDividendosRecebidos_1.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbMontanteDividendosRecebidos_1.CustomButton.Name = "";
            this.txbMontanteDividendosRecebidos_1.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbMontanteDividendosRecebidos_1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbMontanteDividendosRecebidos_1.CustomButton.TabIndex = 1;
            this.txbMontanteDividendosRecebidos_1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbMontanteDividendosRecebidos_1.CustomButton.UseSelectable = true;
            this.txbMontanteDividendosRecebidos_1.CustomButton.Visible = false;
            this.txbMontanteDividendosRecebidos_1.Lines = new string[] { "0,00" };
            this.txbMontanteDividendosRecebidos_1.Location = new System.Drawing.Point(351, 116);
            this.txbMontanteDividendosRecebidos_1.MaxLength = 20;
            this.txbMontanteDividendosRecebidos_1.Name = "txbMontanteDividendosRecebidos_1";
            this.txbMontanteDividendosRecebidos_1.PasswordChar = '\0';
            this.txbMontanteDividendosRecebidos_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbMontanteDividendosRecebidos_1.SelectedText = "";
            this.txbMontanteDividendosRecebidos_1.SelectionLength = 0;
            this.txbMontanteDividendosRecebidos_1.SelectionStart = 0;
            this.txbMontanteDividendosRecebidos_1.ShortcutsEnabled = true;
            this.txbMontanteDividendosRecebidos_1.Size = new System.Drawing.Size(136, 20);
            this.txbMontanteDividendosRecebidos_1.TabIndex = 26;
            this.txbMontanteDividendosRecebidos_1.Text = "0,00";
            this.txbMontanteDividendosRecebidos_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMontanteDividendosRecebidos_1.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbMontanteDividendosRecebidos_1.UseSelectable = true;
            this.txbMontanteDividendosRecebidos_1.ValorMaximo = new decimal(new int[] { 1874919423, 2328306, 0, 0 });
            this.txbMontanteDividendosRecebidos_1.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbMontanteDividendosRecebidos_1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbMontanteDividendosRecebidos_0
            // 
            this.txbMontanteDividendosRecebidos_0.CasasDecimais = 2;
            this.txbMontanteDividendosRecebidos_0.CustomButton.Image = null;
            this.txbMontanteDividendosRecebidos_0.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbMontanteDividendosRecebidos_0.CustomButton.Name = "";
            this.txbMontanteDividendosRecebidos_0.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbMontanteDividendosRecebidos_0.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbMontanteDividendosRecebidos_0.CustomButton.TabIndex = 1;
            this.txbMontanteDividendosRecebidos_0.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbMontanteDividendosRecebidos_0.CustomButton.UseSelectable = true;
            this.txbMontanteDividendosRecebidos_0.CustomButton.Visible = false;
            this.txbMontanteDividendosRecebidos_0.Lines = new string[] { "0,00" };
            this.txbMontanteDividendosRecebidos_0.Location = new System.Drawing.Point(208, 116);
            this.txbMontanteDividendosRecebidos_0.MaxLength = 20;
            this.txbMontanteDividendosRecebidos_0.Name = "txbMontanteDividendosRecebidos_0";
            this.txbMontanteDividendosRecebidos_0.PasswordChar = '\0';
            this.txbMontanteDividendosRecebidos_0.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbMontanteDividendosRecebidos_0.SelectedText = "";
            this.txbMontanteDividendosRecebidos_0.SelectionLength = 0;
            this.txbMontanteDividendosRecebidos_0.SelectionStart = 0;
            this.txbMontanteDividendosRecebidos_0.ShortcutsEnabled = true;
            this.txbMontanteDividendosRecebidos_0.Size = new System.Drawing.Size(136, 20);
            this.txbMontanteDividendosRecebidos_0.TabIndex = 22;
            this.txbMontanteDividendosRecebidos_0.Text = "0,00";
            this.txbMontanteDividendosRecebidos_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbMontanteDividendosRecebidos_0.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbMontanteDividendosRecebidos_0.UseSelectable = true;
            this.txbMontanteDividendosRecebidos_0.ValorMaximo = new decimal(new int[] { 1874919423, 2328306, 0, 0 });
            this.txbMontanteDividendosRecebidos_0.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbMontanteDividendosRecebidos_0.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbValorContabilVariacao_0
            // 
            this.txbValorContabilVariacao_0.CasasDecimais = 6;
            this.txbValorContabilVariacao_0.CustomButton.Image = null;
            this.txbValorContabilVariacao_0.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbValorContabilVariacao_0.CustomButton.Name = "";
            this.txbValorContabilVariacao_0.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbValorContabilVariacao_0.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbValorContabilVariacao_0.CustomButton.TabIndex = 1;
            this.txbValorContabilVariacao_0.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbValorContabilVariacao_0.CustomButton.UseSelectable = true;
            this.txbValorContabilVariacao_0.CustomButton.Visible = false;
            this.txbValorContabilVariacao_0.Lines = new string[] { "0,000000" };
            this.txbValorContabilVariacao_0.Location = new System.Drawing.Point(208, 53);
            this.txbValorContabilVariacao_0.MaxLength = 14;
            this.txbValorContabilVariacao_0.Name = "txbValorContabilVariacao_0";
            this.txbValorContabilVariacao_0.PasswordChar = '\0';
            this.txbValorContabilVariacao_0.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbValorContabilVariacao_0.SelectedText = "";
            this.txbValorContabilVariacao_0.SelectionLength = 0;
            this.txbValorContabilVariacao_0.SelectionStart = 0;
            this.txbValorContabilVariacao_0.ShortcutsEnabled = true;
            this.txbValorContabilVariacao_0.Size = new System.Drawing.Size(136, 20);
            this.txbValorContabilVariacao_0.TabIndex = 20;
            this.txbValorContabilVariacao_0.Text = "0,000000";
            this.txbValorContabilVariacao_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorContabilVariacao_0.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbValorContabilVariacao_0.UseSelectable = true;
            this.txbValorContabilVariacao_0.ValorMaximo = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txbValorContabilVariacao_0.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbValorContabilVariacao_0.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbValorContabilVariacao_3
            // 
            this.txbValorContabilVariacao_3.CasasDecimais = 6;
            this.txbValorContabilVariacao_3.CustomButton.Image = null;
            this.txbValorContabilVariacao_3.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbValorContabilVariacao_3.CustomButton.Name = "";
            this.txbValorContabilVariacao_3.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbValorContabilVariacao_3.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbValorContabilVariacao_3.CustomButton.TabIndex = 1;
            this.txbValorContabilVariacao_3.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbValorContabilVariacao_3.CustomButton.UseSelectable = true;
            this.txbValorContabilVariacao_3.CustomButton.Visible = false;
            this.txbValorContabilVariacao_3.Lines = new string[] { "0,000000" };
            this.txbValorContabilVariacao_3.Location = new System.Drawing.Point(635, 53);
            this.txbValorContabilVariacao_3.MaxLength = 14;
            this.txbValorContabilVariacao_3.Name = "txbValorContabilVariacao_3";
            this.txbValorContabilVariacao_3.PasswordChar = '\0';
            this.txbValorContabilVariacao_3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbValorContabilVariacao_3.SelectedText = "";
            this.txbValorContabilVariacao_3.SelectionLength = 0;
            this.txbValorContabilVariacao_3.SelectionStart = 0;
            this.txbValorContabilVariacao_3.ShortcutsEnabled = true;
            this.txbValorContabilVariacao_3.Size = new System.Drawing.Size(136, 20);
            this.txbValorContabilVariacao_3.TabIndex = 32;
            this.txbValorContabilVariacao_3.Text = "0,000000";
            this.txbValorContabilVariacao_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorContabilVariacao_3.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbValorContabilVariacao_3.UseSelectable = true;
            this.txbValorContabilVariacao_3.ValorMaximo = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txbValorContabilVariacao_3.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbValorContabilVariacao_3.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbValorContabilVariacao_2
            // 
            this.txbValorContabilVariacao_2.CasasDecimais = 6;
            this.txbValorContabilVariacao_2.CustomButton.Image = null;
            this.txbValorContabilVariacao_2.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbValorContabilVariacao_2.CustomButton.Name = "";
            this.txbValorContabilVariacao_2.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbValorContabilVariacao_2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbValorContabilVariacao_2.CustomButton.TabIndex = 1;
            this.txbValorContabilVariacao_2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbValorContabilVariacao_2.CustomButton.UseSelectable = true;
            this.txbValorContabilVariacao_2.CustomButton.Visible = false;
            this.txbValorContabilVariacao_2.Lines = new string[] { "0,000000" };
            this.txbValorContabilVariacao_2.Location = new System.Drawing.Point(493, 53);
            this.txbValorContabilVariacao_2.MaxLength = 14;
            this.txbValorContabilVariacao_2.Name = "txbValorContabilVariacao_2";
            this.txbValorContabilVariacao_2.PasswordChar = '\0';
            this.txbValorContabilVariacao_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbValorContabilVariacao_2.SelectedText = "";
            this.txbValorContabilVariacao_2.SelectionLength = 0;
            this.txbValorContabilVariacao_2.SelectionStart = 0;
            this.txbValorContabilVariacao_2.ShortcutsEnabled = true;
            this.txbValorContabilVariacao_2.Size = new System.Drawing.Size(136, 20);
            this.txbValorContabilVariacao_2.TabIndex = 28;
            this.txbValorContabilVariacao_2.Text = "0,000000";
            this.txbValorContabilVariacao_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorContabilVariacao_2.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbValorContabilVariacao_2.UseSelectable = true;
            this.txbValorContabilVariacao_2.ValorMaximo = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txbValorContabilVariacao_2.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbValorContabilVariacao_2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbValorContabilVariacao_1
            // 
            this.txbValorContabilVariacao_1.CasasDecimais = 6;
            this.txbValorContabilVariacao_1.CustomButton.Image = null;
            this.txbValorContabilVariacao_1.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbValorContabilVariacao_1.CustomButton.Name = "";
            this.txbValorContabilVariacao_1.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbValorContabilVariacao_1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbValorContabilVariacao_1.CustomButton.TabIndex = 1;
            this.txbValorContabilVariacao_1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbValorContabilVariacao_1.CustomButton.UseSelectable = true;
            this.txbValorContabilVariacao_1.CustomButton.Visible = false;
            this.txbValorContabilVariacao_1.Lines = new string[] { "0,000000" };
            this.txbValorContabilVariacao_1.Location = new System.Drawing.Point(351, 53);
            this.txbValorContabilVariacao_1.MaxLength = 14;
            this.txbValorContabilVariacao_1.Name = "txbValorContabilVariacao_1";
            this.txbValorContabilVariacao_1.PasswordChar = '\0';
            this.txbValorContabilVariacao_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbValorContabilVariacao_1.SelectedText = "";
            this.txbValorContabilVariacao_1.SelectionLength = 0;
            this.txbValorContabilVariacao_1.SelectionStart = 0;
            this.txbValorContabilVariacao_1.ShortcutsEnabled = true;
            this.txbValorContabilVariacao_1.Size = new System.Drawing.Size(136, 20);
            this.txbValorContabilVariacao_1.TabIndex = 24;
            this.txbValorContabilVariacao_1.Text = "0,000000";
            this.txbValorContabilVariacao_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorContabilVariacao_1.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbValorContabilVariacao_1.UseSelectable = true;
            this.txbValorContabilVariacao_1.ValorMaximo = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txbValorContabilVariacao_1.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbValorContabilVariacao_1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbValorMercadoVariacao_3
            // 
            this.txbValorMercadoVariacao_3.CasasDecimais = 6;
            this.txbValorMercadoVariacao_3.CustomButton.Image = null;
            this.txbValorMercadoVariacao_3.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbValorMercadoVariacao_3.CustomButton.Name = "";
            this.txbValorMercadoVariacao_3.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbValorMercadoVariacao_3.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbValorMercadoVariacao_3.CustomButton.TabIndex = 1;
            this.txbValorMercadoVariacao_3.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbValorMercadoVariacao_3.CustomButton.UseSelectable = true;
            this.txbValorMercadoVariacao_3.CustomButton.Visible = false;
            this.txbValorMercadoVariacao_3.Lines = new string[] { "0,000000" };
            this.txbValorMercadoVariacao_3.Location = new System.Drawing.Point(635, 77);
            this.txbValorMercadoVariacao_3.MaxLength = 14;
            this.txbValorMercadoVariacao_3.Name = "txbValorMercadoVariacao_3";
            this.txbValorMercadoVariacao_3.PasswordChar = '\0';
            this.txbValorMercadoVariacao_3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbValorMercadoVariacao_3.SelectedText = "";
            this.txbValorMercadoVariacao_3.SelectionLength = 0;
            this.txbValorMercadoVariacao_3.SelectionStart = 0;
            this.txbValorMercadoVariacao_3.ShortcutsEnabled = true;
            this.txbValorMercadoVariacao_3.Size = new System.Drawing.Size(136, 20);
            this.txbValorMercadoVariacao_3.TabIndex = 33;
            this.txbValorMercadoVariacao_3.Text = "0,000000";
            this.txbValorMercadoVariacao_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorMercadoVariacao_3.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbValorMercadoVariacao_3.UseSelectable = true;
            this.txbValorMercadoVariacao_3.ValorMaximo = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txbValorMercadoVariacao_3.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbValorMercadoVariacao_3.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbValorMercadoVariacao_2
            // 
            this.txbValorMercadoVariacao_2.CasasDecimais = 6;
            this.txbValorMercadoVariacao_2.CustomButton.Image = null;
            this.txbValorMercadoVariacao_2.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbValorMercadoVariacao_2.CustomButton.Name = "";
            this.txbValorMercadoVariacao_2.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbValorMercadoVariacao_2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbValorMercadoVariacao_2.CustomButton.TabIndex = 1;
            this.txbValorMercadoVariacao_2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbValorMercadoVariacao_2.CustomButton.UseSelectable = true;
            this.txbValorMercadoVariacao_2.CustomButton.Visible = false;
            this.txbValorMercadoVariacao_2.Lines = new string[] { "0,000000" };
            this.txbValorMercadoVariacao_2.Location = new System.Drawing.Point(493, 77);
            this.txbValorMercadoVariacao_2.MaxLength = 14;
            this.txbValorMercadoVariacao_2.Name = "txbValorMercadoVariacao_2";
            this.txbValorMercadoVariacao_2.PasswordChar = '\0';
            this.txbValorMercadoVariacao_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbValorMercadoVariacao_2.SelectedText = "";
            this.txbValorMercadoVariacao_2.SelectionLength = 0;
            this.txbValorMercadoVariacao_2.SelectionStart = 0;
            this.txbValorMercadoVariacao_2.ShortcutsEnabled = true;
            this.txbValorMercadoVariacao_2.Size = new System.Drawing.Size(136, 20);
            this.txbValorMercadoVariacao_2.TabIndex = 29;
            this.txbValorMercadoVariacao_2.Text = "0,000000";
            this.txbValorMercadoVariacao_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorMercadoVariacao_2.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbValorMercadoVariacao_2.UseSelectable = true;
            this.txbValorMercadoVariacao_2.ValorMaximo = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txbValorMercadoVariacao_2.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbValorMercadoVariacao_2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbValorMercadoVariacao_1
            // 
            this.txbValorMercadoVariacao_1.CasasDecimais = 6;
            this.txbValorMercadoVariacao_1.CustomButton.Image = null;
            this.txbValorMercadoVariacao_1.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbValorMercadoVariacao_1.CustomButton.Name = "";
            this.txbValorMercadoVariacao_1.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbValorMercadoVariacao_1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbValorMercadoVariacao_1.CustomButton.TabIndex = 1;
            this.txbValorMercadoVariacao_1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbValorMercadoVariacao_1.CustomButton.UseSelectable = true;
            this.txbValorMercadoVariacao_1.CustomButton.Visible = false;
            this.txbValorMercadoVariacao_1.Lines = new string[] { "0,000000" };
            this.txbValorMercadoVariacao_1.Location = new System.Drawing.Point(351, 77);
            this.txbValorMercadoVariacao_1.MaxLength = 14;
            this.txbValorMercadoVariacao_1.Name = "txbValorMercadoVariacao_1";
            this.txbValorMercadoVariacao_1.PasswordChar = '\0';
            this.txbValorMercadoVariacao_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbValorMercadoVariacao_1.SelectedText = "";
            this.txbValorMercadoVariacao_1.SelectionLength = 0;
            this.txbValorMercadoVariacao_1.SelectionStart = 0;
            this.txbValorMercadoVariacao_1.ShortcutsEnabled = true;
            this.txbValorMercadoVariacao_1.Size = new System.Drawing.Size(136, 20);
            this.txbValorMercadoVariacao_1.TabIndex = 25;
            this.txbValorMercadoVariacao_1.Text = "0,000000";
            this.txbValorMercadoVariacao_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorMercadoVariacao_1.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbValorMercadoVariacao_1.UseSelectable = true;
            this.txbValorMercadoVariacao_1.ValorMaximo = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txbValorMercadoVariacao_1.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbValorMercadoVariacao_1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txbValorMercadoVariacao_0
            // 
            this.txbValorMercadoVariacao_0.CasasDecimais = 6;
            this.txbValorMercadoVariacao_0.CustomButton.Image = null;
            this.txbValorMercadoVariacao_0.CustomButton.Location = new System.Drawing.Point(118, 2);
            this.txbValorMercadoVariacao_0.CustomButton.Name = "";
            this.txbValorMercadoVariacao_0.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txbValorMercadoVariacao_0.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txbValorMercadoVariacao_0.CustomButton.TabIndex = 1;
            this.txbValorMercadoVariacao_0.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txbValorMercadoVariacao_0.CustomButton.UseSelectable = true;
            this.txbValorMercadoVariacao_0.CustomButton.Visible = false;
            this.txbValorMercadoVariacao_0.Lines = new string[] { "0,000000" };
            this.txbValorMercadoVariacao_0.Location = new System.Drawing.Point(208, 77);
            this.txbValorMercadoVariacao_0.MaxLength = 14;
            this.txbValorMercadoVariacao_0.Name = "txbValorMercadoVariacao_0";
            this.txbValorMercadoVariacao_0.PasswordChar = '\0';
            this.txbValorMercadoVariacao_0.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbValorMercadoVariacao_0.SelectedText = "";
            this.txbValorMercadoVariacao_0.SelectionLength = 0;
            this.txbValorMercadoVariacao_0.SelectionStart = 0;
            this.txbValorMercadoVariacao_0.ShortcutsEnabled = true;
            this.txbValorMercadoVariacao_0.Size = new System.Drawing.Size(136, 20);
            this.txbValorMercadoVariacao_0.TabIndex = 21;
            this.txbValorMercadoVariacao_0.Text = "0,000000";
            this.txbValorMercadoVariacao_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbValorMercadoVariacao_0.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.txbValorMercadoVariacao_0.UseSelectable = true;
            this.txbValorMercadoVariacao_0.ValorMaximo = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.txbValorMercadoVariacao_0.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txbValorMercadoVariacao_0.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblMoeda6
            // 
            this.lblMoeda6.AutoSize = true;
            this.lblMoeda6.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda6.Location = new System.Drawing.Point(635, 100);
            this.lblMoeda6.Name = "lblMoeda6";
            this.lblMoeda6.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda6.TabIndex = 284;
            this.lblMoeda6.Tag = "";
            this.lblMoeda6.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoeda6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMoeda5
            // 
            this.lblMoeda5.AutoSize = true;
            this.lblMoeda5.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda5.Location = new System.Drawing.Point(495, 100);
            this.lblMoeda5.Name = "lblMoeda5";
            this.lblMoeda5.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda5.TabIndex = 283;
            this.lblMoeda5.Tag = "";
            this.lblMoeda5.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoeda5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMoeda4
            // 
            this.lblMoeda4.AutoSize = true;
            this.lblMoeda4.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda4.Location = new System.Drawing.Point(353, 100);
            this.lblMoeda4.Name = "lblMoeda4";
            this.lblMoeda4.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda4.TabIndex = 282;
            this.lblMoeda4.Tag = "";
            this.lblMoeda4.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoeda4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMoeda3
            // 
            this.lblMoeda3.AutoSize = true;
            this.lblMoeda3.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda3.Location = new System.Drawing.Point(208, 100);
            this.lblMoeda3.Name = "lblMoeda3";
            this.lblMoeda3.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda3.TabIndex = 281;
            this.lblMoeda3.Tag = "";
            this.lblMoeda3.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoeda3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValorizacaoMontante
            // 
            this.lblValorizacaoMontante.AutoSize = true;
            this.lblValorizacaoMontante.Location = new System.Drawing.Point(6, 119);
            this.lblValorizacaoMontante.Name = "lblValorizacaoMontante";
            this.lblValorizacaoMontante.Size = new System.Drawing.Size(161, 15);
            this.lblValorizacaoMontante.TabIndex = 280;
            this.lblValorizacaoMontante.Tag = "21";
            this.lblValorizacaoMontante.Text = "MONTANTE_DE_DIVIDENDOS";
            this.lblValorizacaoMontante.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblValorizacaoValorMercadoVariacao
            // 
            this.lblValorizacaoValorMercadoVariacao.AutoSize = true;
            this.lblValorizacaoValorMercadoVariacao.Location = new System.Drawing.Point(6, 80);
            this.lblValorizacaoValorMercadoVariacao.Name = "lblValorizacaoValorMercadoVariacao";
            this.lblValorizacaoValorMercadoVariacao.Size = new System.Drawing.Size(189, 15);
            this.lblValorizacaoValorMercadoVariacao.TabIndex = 254;
            this.lblValorizacaoValorMercadoVariacao.Tag = "20";
            this.lblValorizacaoValorMercadoVariacao.Text = "VALOR_MERCADO_-_VARIACAO_%";
            this.lblValorizacaoValorMercadoVariacao.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblValorizacaoDataEncerramento
            // 
            this.lblValorizacaoDataEncerramento.AutoSize = true;
            this.lblValorizacaoDataEncerramento.Location = new System.Drawing.Point(6, 33);
            this.lblValorizacaoDataEncerramento.Name = "lblValorizacaoDataEncerramento";
            this.lblValorizacaoDataEncerramento.Size = new System.Drawing.Size(132, 15);
            this.lblValorizacaoDataEncerramento.TabIndex = 253;
            this.lblValorizacaoDataEncerramento.Tag = "18";
            this.lblValorizacaoDataEncerramento.Text = "DATA_ENCERRAMENTO";
            this.lblValorizacaoDataEncerramento.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblValorizacaoValorContabilVariacao
            // 
            this.lblValorizacaoValorContabilVariacao.AutoSize = true;
            this.lblValorizacaoValorContabilVariacao.Location = new System.Drawing.Point(6, 56);
            this.lblValorizacaoValorContabilVariacao.Name = "lblValorizacaoValorContabilVariacao";
            this.lblValorizacaoValorContabilVariacao.Size = new System.Drawing.Size(188, 15);
            this.lblValorizacaoValorContabilVariacao.TabIndex = 247;
            this.lblValorizacaoValorContabilVariacao.Tag = "19";
            this.lblValorizacaoValorContabilVariacao.Text = "VALOR_CONTABIL_-_VARIACAO_%";
            this.lblValorizacaoValorContabilVariacao.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txbDataEncerramento_0
            // 
            this.txbDataEncerramento_0.BackColor = System.Drawing.SystemColors.Control;
            this.txbDataEncerramento_0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbDataEncerramento_0.Location = new System.Drawing.Point(208, 30);
            this.txbDataEncerramento_0.Mask = "00/00/0000";
            this.txbDataEncerramento_0.Name = "txbDataEncerramento_0";
            this.txbDataEncerramento_0.ReadOnly = true;
            this.txbDataEncerramento_0.Size = new System.Drawing.Size(83, 22);
            this.txbDataEncerramento_0.TabIndex = 19;
            this.txbDataEncerramento_0.TabStop = false;
            this.txbDataEncerramento_0.ValidatingType = typeof(System.DateTime);
            // 
            // txbDataEncerramento_3
            // 
            this.txbDataEncerramento_3.BackColor = System.Drawing.SystemColors.Control;
            this.txbDataEncerramento_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbDataEncerramento_3.Location = new System.Drawing.Point(635, 30);
            this.txbDataEncerramento_3.Mask = "00/00/0000";
            this.txbDataEncerramento_3.Name = "txbDataEncerramento_3";
            this.txbDataEncerramento_3.ReadOnly = true;
            this.txbDataEncerramento_3.Size = new System.Drawing.Size(83, 22);
            this.txbDataEncerramento_3.TabIndex = 31;
            this.txbDataEncerramento_3.TabStop = false;
            this.txbDataEncerramento_3.ValidatingType = typeof(System.DateTime);
            // 
            // txbDataEncerramento_2
            // 
            this.txbDataEncerramento_2.BackColor = System.Drawing.SystemColors.Control;
            this.txbDataEncerramento_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbDataEncerramento_2.Location = new System.Drawing.Point(493, 30);
            this.txbDataEncerramento_2.Mask = "00/00/0000";
            this.txbDataEncerramento_2.Name = "txbDataEncerramento_2";
            this.txbDataEncerramento_2.ReadOnly = true;
            this.txbDataEncerramento_2.Size = new System.Drawing.Size(83, 22);
            this.txbDataEncerramento_2.TabIndex = 27;
            this.txbDataEncerramento_2.TabStop = false;
            this.txbDataEncerramento_2.ValidatingType = typeof(System.DateTime);
            // 
            // txbDataEncerramento_1
            // 
            this.txbDataEncerramento_1.BackColor = System.Drawing.SystemColors.Control;
            this.txbDataEncerramento_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbDataEncerramento_1.Location = new System.Drawing.Point(351, 30);
            this.txbDataEncerramento_1.Mask = "00/00/0000";
            this.txbDataEncerramento_1.Name = "txbDataEncerramento_1";
            this.txbDataEncerramento_1.ReadOnly = true;
            this.txbDataEncerramento_1.Size = new System.Drawing.Size(83, 22);
            this.txbDataEncerramento_1.TabIndex = 23;
            this.txbDataEncerramento_1.TabStop = false;
            this.txbDataEncerramento_1.ValidatingType = typeof(System.DateTime);
            // 
            // gridViewSociedades
            // 
            this.gridViewSociedades.BackColor = System.Drawing.Color.Transparent;
            this.gridViewSociedades.DataGridDataSource = null;
            this.gridViewSociedades.EstaCarregando = true;
            this.gridViewSociedades.Location = new System.Drawing.Point(12, 529);
            this.gridViewSociedades.MensagemErro = "CERTEZA_EXCLUIR";
            this.gridViewSociedades.Name = "gridViewSociedades";
            this.gridViewSociedades.Size = new System.Drawing.Size(792, 198);
            this.gridViewSociedades.TabIndex = 35;
            this.gridViewSociedades.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gridViewSociedades.UseSelectable = true;
            this.gridViewSociedades.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gridViewSociedades_DataGridRowSelected);
            // 
            // FormularioSociedadesEmissorTenhaParticipacao
            // 
            this.Caption = "SOCIEDADES_EM_QUE_O_EMISSOR_TENHA_PARTICIPACAO";
            this.ClientSize = new System.Drawing.Size(859, 742);
            this.Controls.Add(this.grpValorizacao);
            this.Controls.Add(this.gpbValorMercado);
            this.Controls.Add(this.gpbSociedadeEmissor);
            this.Controls.Add(this.grpValorContabil);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.gridViewSociedades);
            this.Name = "FormularioSociedadesEmissorTenhaParticipacao";
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpValorContabil.ResumeLayout(false);
            this.grpValorContabil.PerformLayout();
            this.gpbSociedadeEmissor.ResumeLayout(false);
            this.gpbSociedadeEmissor.PerformLayout();
            this.gpbValorMercado.ResumeLayout(false);
            this.gpbValorMercado.PerformLayout();
            this.grpValorizacao.ResumeLayout(false);
            this.grpValorizacao.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
