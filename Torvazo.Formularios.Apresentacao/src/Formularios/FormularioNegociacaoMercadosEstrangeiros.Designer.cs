namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioNegociacaoMercadosEstrangeiros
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
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.grpNegociacao = new System.Windows.Forms.GroupBox();
            this.txtEntidadeAdministrativa = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtMercadoVlrMobiliario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.cboInstituicaoCustodiante = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblInstituicaoCustodiante = new MetroFramework.Controls.MetroLabel();
            this.txtPercentual = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblPercent = new MetroFramework.Controls.MetroLabel();
            this.lblPercentual = new MetroFramework.Controls.MetroLabel();
            this.cboSegmentoNegociacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cboCertificadosDep = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cboBancoDepositario = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.mtxtDataListagem = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataInicioListagem = new MetroFramework.Controls.MetroLabel();
            this.txtInstituicaoCustodiante = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblDescricaoInstCustodiante = new MetroFramework.Controls.MetroLabel();
            this.gridNegociacao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtBancoDepositario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblDescricaoBancoDepositario = new MetroFramework.Controls.MetroLabel();
            this.lblBancoDepositario = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoSegmento = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblDescricaoSegmentoNeg = new MetroFramework.Controls.MetroLabel();
            this.lblSegmentoNegociacao = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoCertificados = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial = new MetroFramework.Controls.MetroLabel();
            this.lblConversibilidade = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataEmissao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataEmissao = new MetroFramework.Controls.MetroLabel();
            this.lblEntidadeAdm = new MetroFramework.Controls.MetroLabel();
            this.lblMercado = new MetroFramework.Controls.MetroLabel();
            this.lblPais = new MetroFramework.Controls.MetroLabel();
            this.txtPais = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblValorTitulosEmitidos = new MetroFramework.Controls.MetroLabel();
            this.txtIdentificacaovalorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblIdentificacaoValorMobiliario = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpNegociacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(684, 714);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 18;
            this.btnSalvar.Tag = "16";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.OnBttSalvarClick);
            // 
            // grpNegociacao
            // 
            this.grpNegociacao.Controls.Add(this.txtIdentificacaovalorMobiliario);
            this.grpNegociacao.Controls.Add(this.lblIdentificacaoValorMobiliario);
            this.grpNegociacao.Controls.Add(this.txtEntidadeAdministrativa);
            this.grpNegociacao.Controls.Add(this.txtMercadoVlrMobiliario);
            this.grpNegociacao.Controls.Add(this.txtValorMobiliario);
            this.grpNegociacao.Controls.Add(this.cboInstituicaoCustodiante);
            this.grpNegociacao.Controls.Add(this.lblInstituicaoCustodiante);
            this.grpNegociacao.Controls.Add(this.txtPercentual);
            this.grpNegociacao.Controls.Add(this.lblPercent);
            this.grpNegociacao.Controls.Add(this.lblPercentual);
            this.grpNegociacao.Controls.Add(this.cboSegmentoNegociacao);
            this.grpNegociacao.Controls.Add(this.cboCertificadosDep);
            this.grpNegociacao.Controls.Add(this.cboBancoDepositario);
            this.grpNegociacao.Controls.Add(this.mtxtDataListagem);
            this.grpNegociacao.Controls.Add(this.lblDataInicioListagem);
            this.grpNegociacao.Controls.Add(this.txtInstituicaoCustodiante);
            this.grpNegociacao.Controls.Add(this.lblDescricaoInstCustodiante);
            this.grpNegociacao.Controls.Add(this.gridNegociacao);
            this.grpNegociacao.Controls.Add(this.txtBancoDepositario);
            this.grpNegociacao.Controls.Add(this.lblDescricaoBancoDepositario);
            this.grpNegociacao.Controls.Add(this.lblBancoDepositario);
            this.grpNegociacao.Controls.Add(this.txtDescricaoSegmento);
            this.grpNegociacao.Controls.Add(this.lblDescricaoSegmentoNeg);
            this.grpNegociacao.Controls.Add(this.lblSegmentoNegociacao);
            this.grpNegociacao.Controls.Add(this.txtDescricaoCertificados);
            this.grpNegociacao.Controls.Add(this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial);
            this.grpNegociacao.Controls.Add(this.lblConversibilidade);
            this.grpNegociacao.Controls.Add(this.mtxtDataEmissao);
            this.grpNegociacao.Controls.Add(this.lblDataEmissao);
            this.grpNegociacao.Controls.Add(this.lblEntidadeAdm);
            this.grpNegociacao.Controls.Add(this.lblMercado);
            this.grpNegociacao.Controls.Add(this.lblPais);
            this.grpNegociacao.Controls.Add(this.txtPais);
            this.grpNegociacao.Controls.Add(this.lblValorTitulosEmitidos);
            this.grpNegociacao.Location = new System.Drawing.Point(10, 11);
            this.grpNegociacao.Name = "grpNegociacao";
            this.grpNegociacao.Size = new System.Drawing.Size(883, 697);
            this.grpNegociacao.TabIndex = 417;
            this.grpNegociacao.TabStop = false;
            // 
            // txtEntidadeAdministrativa
            // 
            this.txtEntidadeAdministrativa.BackColor = System.Drawing.Color.Transparent;
            this.txtEntidadeAdministrativa.ColunasAutoComplete = null;
            this.txtEntidadeAdministrativa.ConfiguracaoColunasAutoComplete = null;
            this.txtEntidadeAdministrativa.DataSourceAutoComplete = null;
            this.txtEntidadeAdministrativa.ExibeCabecalhoAutoComplete = true;
            this.txtEntidadeAdministrativa.IndexAutoComplete = 0;
            this.txtEntidadeAdministrativa.Location = new System.Drawing.Point(314, 84);
            this.txtEntidadeAdministrativa.MaxLength = 0;
            this.txtEntidadeAdministrativa.Name = "txtEntidadeAdministrativa";
            this.txtEntidadeAdministrativa.Size = new System.Drawing.Size(295, 20);
            this.txtEntidadeAdministrativa.TabIndex = 5;
            this.txtEntidadeAdministrativa.TamanhoMaximoAutoComplete = 0;
            this.txtEntidadeAdministrativa.TitulosCabecalhoAutoComplete = null;
            this.txtEntidadeAdministrativa.Leave += new System.EventHandler(this.txtEntidadeAdministrativa_Leave);
            // 
            // txtMercadoVlrMobiliario
            // 
            this.txtMercadoVlrMobiliario.BackColor = System.Drawing.Color.Transparent;
            this.txtMercadoVlrMobiliario.ColunasAutoComplete = null;
            this.txtMercadoVlrMobiliario.ConfiguracaoColunasAutoComplete = null;
            this.txtMercadoVlrMobiliario.DataSourceAutoComplete = null;
            this.txtMercadoVlrMobiliario.ExibeCabecalhoAutoComplete = true;
            this.txtMercadoVlrMobiliario.IndexAutoComplete = 0;
            this.txtMercadoVlrMobiliario.Location = new System.Drawing.Point(13, 84);
            this.txtMercadoVlrMobiliario.MaxLength = 0;
            this.txtMercadoVlrMobiliario.Name = "txtMercadoVlrMobiliario";
            this.txtMercadoVlrMobiliario.Size = new System.Drawing.Size(295, 20);
            this.txtMercadoVlrMobiliario.TabIndex = 4;
            this.txtMercadoVlrMobiliario.TamanhoMaximoAutoComplete = 0;
            this.txtMercadoVlrMobiliario.TitulosCabecalhoAutoComplete = null;
            this.txtMercadoVlrMobiliario.Leave += new System.EventHandler(this.txtMercadoVlrMobiliario_Leave);
            // 
            // txtValorMobiliario
            // 
            this.txtValorMobiliario.BackColor = System.Drawing.Color.Transparent;
            this.txtValorMobiliario.ColunasAutoComplete = null;
            this.txtValorMobiliario.ConfiguracaoColunasAutoComplete = null;
            this.txtValorMobiliario.DataSourceAutoComplete = null;
            this.txtValorMobiliario.ExibeCabecalhoAutoComplete = true;
            this.txtValorMobiliario.IndexAutoComplete = 0;
            this.txtValorMobiliario.Location = new System.Drawing.Point(13, 37);
            this.txtValorMobiliario.MaxLength = 0;
            this.txtValorMobiliario.Name = "txtValorMobiliario";
            this.txtValorMobiliario.Size = new System.Drawing.Size(295, 20);
            this.txtValorMobiliario.TabIndex = 1;
            this.txtValorMobiliario.TamanhoMaximoAutoComplete = 0;
            this.txtValorMobiliario.TitulosCabecalhoAutoComplete = null;
            this.txtValorMobiliario.Leave += new System.EventHandler(this.txtValorMobiliario_Leave);
            // 
            // cboInstituicaoCustodiante
            // 
            this.cboInstituicaoCustodiante.FormattingEnabled = true;
            this.cboInstituicaoCustodiante.ItemHeight = 19;
            this.cboInstituicaoCustodiante.Location = new System.Drawing.Point(399, 319);
            this.cboInstituicaoCustodiante.Name = "cboInstituicaoCustodiante";
            this.cboInstituicaoCustodiante.Size = new System.Drawing.Size(121, 25);
            this.cboInstituicaoCustodiante.TabIndex = 16;
            this.cboInstituicaoCustodiante.UseSelectable = true;
            this.cboInstituicaoCustodiante.SelectedIndexChanged += new System.EventHandler(this.cboInstituicaoCustodiante_SelectedIndexChanged);
            // 
            // lblInstituicaoCustodiante
            // 
            this.lblInstituicaoCustodiante.AutoSize = true;
            this.lblInstituicaoCustodiante.Location = new System.Drawing.Point(399, 301);
            this.lblInstituicaoCustodiante.Name = "lblInstituicaoCustodiante";
            this.lblInstituicaoCustodiante.Size = new System.Drawing.Size(120, 15);
            this.lblInstituicaoCustodiante.TabIndex = 446;
            this.lblInstituicaoCustodiante.Tag = "11";
            this.lblInstituicaoCustodiante.Text = "Instituição Custodiante";
            // 
            // txtPercentual
            // 
            this.txtPercentual.CasasDecimais = 2;
            // 
            // 
            // 
            this.txtPercentual.CustomButton.Image = null;
            this.txtPercentual.CustomButton.Location = new System.Drawing.Point(103, 2);
            this.txtPercentual.CustomButton.Name = "";
            this.txtPercentual.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtPercentual.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPercentual.CustomButton.TabIndex = 1;
            this.txtPercentual.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPercentual.CustomButton.UseSelectable = true;
            this.txtPercentual.CustomButton.Visible = false;
            this.txtPercentual.Lines = new string[0];
            this.txtPercentual.Location = new System.Drawing.Point(615, 84);
            this.txtPercentual.MaxLength = 20;
            this.txtPercentual.Name = "txtPercentual";
            this.txtPercentual.PasswordChar = '\0';
            this.txtPercentual.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPercentual.SelectedText = "";
            this.txtPercentual.SelectionLength = 0;
            this.txtPercentual.SelectionStart = 0;
            this.txtPercentual.ShortcutsEnabled = true;
            this.txtPercentual.Size = new System.Drawing.Size(121, 20);
            this.txtPercentual.TabIndex = 6;
            this.txtPercentual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPercentual.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.SomenteNumericoPositivo;
            this.txtPercentual.UseSelectable = true;
            this.txtPercentual.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtPercentual.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPercentual.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPercentual.Leave += new System.EventHandler(this.txtPercentual_Leave);
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.ForeColor = System.Drawing.Color.Red;
            this.lblPercent.Location = new System.Drawing.Point(692, 66);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(22, 15);
            this.lblPercent.TabIndex = 444;
            this.lblPercent.Tag = "1_1_4_5";
            this.lblPercent.Text = "(%)";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPercentual
            // 
            this.lblPercentual.AutoSize = true;
            this.lblPercentual.Location = new System.Drawing.Point(615, 66);
            this.lblPercentual.Name = "lblPercentual";
            this.lblPercentual.Size = new System.Drawing.Size(59, 15);
            this.lblPercentual.TabIndex = 443;
            this.lblPercentual.Tag = "17";
            this.lblPercentual.Text = "Percentual";
            this.lblPercentual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboSegmentoNegociacao
            // 
            this.cboSegmentoNegociacao.FormattingEnabled = true;
            this.cboSegmentoNegociacao.ItemHeight = 19;
            this.cboSegmentoNegociacao.Location = new System.Drawing.Point(9, 184);
            this.cboSegmentoNegociacao.Name = "cboSegmentoNegociacao";
            this.cboSegmentoNegociacao.Size = new System.Drawing.Size(121, 25);
            this.cboSegmentoNegociacao.TabIndex = 9;
            this.cboSegmentoNegociacao.UseSelectable = true;
            this.cboSegmentoNegociacao.SelectedIndexChanged += new System.EventHandler(this.cboSegmentoNegociacao_SelectedIndexChanged);
            // 
            // cboCertificadosDep
            // 
            this.cboCertificadosDep.FormattingEnabled = true;
            this.cboCertificadosDep.ItemHeight = 19;
            this.cboCertificadosDep.Location = new System.Drawing.Point(399, 184);
            this.cboCertificadosDep.Name = "cboCertificadosDep";
            this.cboCertificadosDep.Size = new System.Drawing.Size(121, 25);
            this.cboCertificadosDep.TabIndex = 11;
            this.cboCertificadosDep.UseSelectable = true;
            this.cboCertificadosDep.SelectedIndexChanged += new System.EventHandler(this.cboCertificadosDep_SelectedIndexChanged);
            // 
            // cboBancoDepositario
            // 
            this.cboBancoDepositario.FormattingEnabled = true;
            this.cboBancoDepositario.ItemHeight = 19;
            this.cboBancoDepositario.Location = new System.Drawing.Point(9, 319);
            this.cboBancoDepositario.Name = "cboBancoDepositario";
            this.cboBancoDepositario.Size = new System.Drawing.Size(121, 25);
            this.cboBancoDepositario.TabIndex = 13;
            this.cboBancoDepositario.UseSelectable = true;
            this.cboBancoDepositario.SelectedIndexChanged += new System.EventHandler(this.cboBancoDepositario_SelectedIndexChanged);
            // 
            // mtxtDataListagem
            // 
            this.mtxtDataListagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataListagem.Location = new System.Drawing.Point(110, 134);
            this.mtxtDataListagem.Mask = "00/00/0000";
            this.mtxtDataListagem.Name = "mtxtDataListagem";
            this.mtxtDataListagem.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataListagem.TabIndex = 8;
            this.mtxtDataListagem.ValidatingType = typeof(System.DateTime);
            this.mtxtDataListagem.Leave += new System.EventHandler(this.mtxtDataListagem_Leave);
            // 
            // lblDataInicioListagem
            // 
            this.lblDataInicioListagem.AutoSize = true;
            this.lblDataInicioListagem.Location = new System.Drawing.Point(108, 117);
            this.lblDataInicioListagem.Name = "lblDataInicioListagem";
            this.lblDataInicioListagem.Size = new System.Drawing.Size(119, 15);
            this.lblDataInicioListagem.TabIndex = 442;
            this.lblDataInicioListagem.Tag = "4";
            this.lblDataInicioListagem.Text = "Data de início listagem";
            this.lblDataInicioListagem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtInstituicaoCustodiante
            // 
            this.txtInstituicaoCustodiante.BackColor = System.Drawing.Color.Transparent;
            this.txtInstituicaoCustodiante.ColunasAutoComplete = null;
            this.txtInstituicaoCustodiante.ConfiguracaoColunasAutoComplete = null;
            this.txtInstituicaoCustodiante.DataSourceAutoComplete = null;
            this.txtInstituicaoCustodiante.Enabled = false;
            this.txtInstituicaoCustodiante.ExibeCabecalhoAutoComplete = true;
            this.txtInstituicaoCustodiante.IndexAutoComplete = 0;
            this.txtInstituicaoCustodiante.Location = new System.Drawing.Point(399, 369);
            this.txtInstituicaoCustodiante.MaxLength = 4000;
            this.txtInstituicaoCustodiante.Name = "txtInstituicaoCustodiante";
            this.txtInstituicaoCustodiante.Size = new System.Drawing.Size(348, 62);
            this.txtInstituicaoCustodiante.TabIndex = 17;
            this.txtInstituicaoCustodiante.TamanhoMaximoAutoComplete = 0;
            this.txtInstituicaoCustodiante.TitulosCabecalhoAutoComplete = null;
            this.txtInstituicaoCustodiante.Leave += new System.EventHandler(this.txtInstituicaoCustodiante_Leave);
            // 
            // lblDescricaoInstCustodiante
            // 
            this.lblDescricaoInstCustodiante.AutoSize = true;
            this.lblDescricaoInstCustodiante.Location = new System.Drawing.Point(398, 354);
            this.lblDescricaoInstCustodiante.Name = "lblDescricaoInstCustodiante";
            this.lblDescricaoInstCustodiante.Size = new System.Drawing.Size(187, 15);
            this.lblDescricaoInstCustodiante.TabIndex = 441;
            this.lblDescricaoInstCustodiante.Tag = "13";
            this.lblDescricaoInstCustodiante.Text = "Descrição da Instituição Custodiante";
            this.lblDescricaoInstCustodiante.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridNegociacao
            // 
            this.gridNegociacao.BackColor = System.Drawing.Color.Transparent;
            this.gridNegociacao.DataGridDataSource = null;
            this.gridNegociacao.EstaCarregando = false;
            this.gridNegociacao.Location = new System.Drawing.Point(9, 437);
            this.gridNegociacao.MensagemErro = "CERTEZA_EXCLUIR";
            this.gridNegociacao.Name = "gridNegociacao";
            this.gridNegociacao.Size = new System.Drawing.Size(746, 236);
            this.gridNegociacao.TabIndex = 16;
            this.gridNegociacao.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gridNegociacao.UseSelectable = true;
            // 
            // txtBancoDepositario
            // 
            this.txtBancoDepositario.BackColor = System.Drawing.Color.Transparent;
            this.txtBancoDepositario.ColunasAutoComplete = null;
            this.txtBancoDepositario.ConfiguracaoColunasAutoComplete = null;
            this.txtBancoDepositario.DataSourceAutoComplete = null;
            this.txtBancoDepositario.Enabled = false;
            this.txtBancoDepositario.ExibeCabecalhoAutoComplete = true;
            this.txtBancoDepositario.IndexAutoComplete = 0;
            this.txtBancoDepositario.Location = new System.Drawing.Point(9, 369);
            this.txtBancoDepositario.MaxLength = 4000;
            this.txtBancoDepositario.Name = "txtBancoDepositario";
            this.txtBancoDepositario.Size = new System.Drawing.Size(365, 62);
            this.txtBancoDepositario.TabIndex = 14;
            this.txtBancoDepositario.TamanhoMaximoAutoComplete = 0;
            this.txtBancoDepositario.TitulosCabecalhoAutoComplete = null;
            this.txtBancoDepositario.Leave += new System.EventHandler(this.txtBancoDepositario_Leave);
            // 
            // lblDescricaoBancoDepositario
            // 
            this.lblDescricaoBancoDepositario.AutoSize = true;
            this.lblDescricaoBancoDepositario.Location = new System.Drawing.Point(10, 351);
            this.lblDescricaoBancoDepositario.Name = "lblDescricaoBancoDepositario";
            this.lblDescricaoBancoDepositario.Size = new System.Drawing.Size(167, 15);
            this.lblDescricaoBancoDepositario.TabIndex = 440;
            this.lblDescricaoBancoDepositario.Tag = "12";
            this.lblDescricaoBancoDepositario.Text = "Descrição do Banco Depositário";
            this.lblDescricaoBancoDepositario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBancoDepositario
            // 
            this.lblBancoDepositario.AutoSize = true;
            this.lblBancoDepositario.Location = new System.Drawing.Point(10, 301);
            this.lblBancoDepositario.Name = "lblBancoDepositario";
            this.lblBancoDepositario.Size = new System.Drawing.Size(99, 15);
            this.lblBancoDepositario.TabIndex = 439;
            this.lblBancoDepositario.Tag = "11";
            this.lblBancoDepositario.Text = "Banco Depositário";
            // 
            // txtDescricaoSegmento
            // 
            this.txtDescricaoSegmento.BackColor = System.Drawing.Color.Transparent;
            this.txtDescricaoSegmento.ColunasAutoComplete = null;
            this.txtDescricaoSegmento.ConfiguracaoColunasAutoComplete = null;
            this.txtDescricaoSegmento.DataSourceAutoComplete = null;
            this.txtDescricaoSegmento.Enabled = false;
            this.txtDescricaoSegmento.ExibeCabecalhoAutoComplete = true;
            this.txtDescricaoSegmento.IndexAutoComplete = 0;
            this.txtDescricaoSegmento.Location = new System.Drawing.Point(9, 233);
            this.txtDescricaoSegmento.MaxLength = 4000;
            this.txtDescricaoSegmento.Name = "txtDescricaoSegmento";
            this.txtDescricaoSegmento.Size = new System.Drawing.Size(365, 62);
            this.txtDescricaoSegmento.TabIndex = 10;
            this.txtDescricaoSegmento.TamanhoMaximoAutoComplete = 0;
            this.txtDescricaoSegmento.TitulosCabecalhoAutoComplete = null;
            this.txtDescricaoSegmento.Leave += new System.EventHandler(this.txtDescricaoSegmento_Leave);
            // 
            // lblDescricaoSegmentoNeg
            // 
            this.lblDescricaoSegmentoNeg.AutoSize = true;
            this.lblDescricaoSegmentoNeg.Location = new System.Drawing.Point(9, 215);
            this.lblDescricaoSegmentoNeg.Name = "lblDescricaoSegmentoNeg";
            this.lblDescricaoSegmentoNeg.Size = new System.Drawing.Size(205, 15);
            this.lblDescricaoSegmentoNeg.TabIndex = 438;
            this.lblDescricaoSegmentoNeg.Tag = "9";
            this.lblDescricaoSegmentoNeg.Text = "Descrição de Segmento de Negociação";
            this.lblDescricaoSegmentoNeg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSegmentoNegociacao
            // 
            this.lblSegmentoNegociacao.AutoSize = true;
            this.lblSegmentoNegociacao.Location = new System.Drawing.Point(10, 166);
            this.lblSegmentoNegociacao.Name = "lblSegmentoNegociacao";
            this.lblSegmentoNegociacao.Size = new System.Drawing.Size(138, 15);
            this.lblSegmentoNegociacao.TabIndex = 437;
            this.lblSegmentoNegociacao.Tag = "7";
            this.lblSegmentoNegociacao.Text = "Segmento de Negociação";
            // 
            // txtDescricaoCertificados
            // 
            this.txtDescricaoCertificados.BackColor = System.Drawing.Color.Transparent;
            this.txtDescricaoCertificados.ColunasAutoComplete = null;
            this.txtDescricaoCertificados.ConfiguracaoColunasAutoComplete = null;
            this.txtDescricaoCertificados.DataSourceAutoComplete = null;
            this.txtDescricaoCertificados.Enabled = false;
            this.txtDescricaoCertificados.ExibeCabecalhoAutoComplete = true;
            this.txtDescricaoCertificados.IndexAutoComplete = 0;
            this.txtDescricaoCertificados.Location = new System.Drawing.Point(399, 233);
            this.txtDescricaoCertificados.MaxLength = 4000;
            this.txtDescricaoCertificados.Name = "txtDescricaoCertificados";
            this.txtDescricaoCertificados.Size = new System.Drawing.Size(348, 62);
            this.txtDescricaoCertificados.TabIndex = 12;
            this.txtDescricaoCertificados.TamanhoMaximoAutoComplete = 0;
            this.txtDescricaoCertificados.TitulosCabecalhoAutoComplete = null;
            this.txtDescricaoCertificados.Leave += new System.EventHandler(this.txtDescricaoCertificados_Leave);
            // 
            // lblCondicaoConversibilidadeEfeitosSobreCapitalSocial
            // 
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.AutoSize = true;
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Location = new System.Drawing.Point(399, 216);
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Name = "lblCondicaoConversibilidadeEfeitosSobreCapitalSocial";
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Size = new System.Drawing.Size(327, 15);
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.TabIndex = 436;
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Tag = "10";
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.Text = "Descrição de Proporção de Certificados de Depósito no Exterior";
            this.lblCondicaoConversibilidadeEfeitosSobreCapitalSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblConversibilidade
            // 
            this.lblConversibilidade.AutoSize = true;
            this.lblConversibilidade.Location = new System.Drawing.Point(399, 166);
            this.lblConversibilidade.Name = "lblConversibilidade";
            this.lblConversibilidade.Size = new System.Drawing.Size(260, 15);
            this.lblConversibilidade.TabIndex = 435;
            this.lblConversibilidade.Tag = "8";
            this.lblConversibilidade.Text = "Proporção de Certificados de Depósito no Exterior";
            // 
            // mtxtDataEmissao
            // 
            this.mtxtDataEmissao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataEmissao.Location = new System.Drawing.Point(12, 134);
            this.mtxtDataEmissao.Mask = "00/00/0000";
            this.mtxtDataEmissao.Name = "mtxtDataEmissao";
            this.mtxtDataEmissao.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataEmissao.TabIndex = 7;
            this.mtxtDataEmissao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataEmissao.Leave += new System.EventHandler(this.mtxtDataEmissao_Leave);
            // 
            // lblDataEmissao
            // 
            this.lblDataEmissao.AutoSize = true;
            this.lblDataEmissao.Location = new System.Drawing.Point(12, 116);
            this.lblDataEmissao.Name = "lblDataEmissao";
            this.lblDataEmissao.Size = new System.Drawing.Size(91, 15);
            this.lblDataEmissao.TabIndex = 434;
            this.lblDataEmissao.Tag = "3";
            this.lblDataEmissao.Text = "Data de admissão";
            this.lblDataEmissao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEntidadeAdm
            // 
            this.lblEntidadeAdm.AutoSize = true;
            this.lblEntidadeAdm.Location = new System.Drawing.Point(314, 66);
            this.lblEntidadeAdm.Name = "lblEntidadeAdm";
            this.lblEntidadeAdm.Size = new System.Drawing.Size(130, 15);
            this.lblEntidadeAdm.TabIndex = 433;
            this.lblEntidadeAdm.Tag = "6";
            this.lblEntidadeAdm.Text = "Entidade administradora";
            this.lblEntidadeAdm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMercado
            // 
            this.lblMercado.AutoSize = true;
            this.lblMercado.Location = new System.Drawing.Point(13, 66);
            this.lblMercado.Name = "lblMercado";
            this.lblMercado.Size = new System.Drawing.Size(131, 15);
            this.lblMercado.TabIndex = 432;
            this.lblMercado.Tag = "5";
            this.lblMercado.Text = "Mercado valor mobiliário";
            this.lblMercado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPais
            // 
            this.lblPais.AutoSize = true;
            this.lblPais.Location = new System.Drawing.Point(615, 19);
            this.lblPais.Name = "lblPais";
            this.lblPais.Size = new System.Drawing.Size(27, 15);
            this.lblPais.TabIndex = 431;
            this.lblPais.Tag = "2";
            this.lblPais.Text = "País";
            this.lblPais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPais
            // 
            this.txtPais.BackColor = System.Drawing.Color.Transparent;
            this.txtPais.ColunasAutoComplete = null;
            this.txtPais.ConfiguracaoColunasAutoComplete = null;
            this.txtPais.DataSourceAutoComplete = null;
            this.txtPais.ExibeCabecalhoAutoComplete = true;
            this.txtPais.IndexAutoComplete = 0;
            this.txtPais.Location = new System.Drawing.Point(615, 37);
            this.txtPais.MaxLength = 0;
            this.txtPais.Name = "txtPais";
            this.txtPais.Size = new System.Drawing.Size(260, 20);
            this.txtPais.TabIndex = 3;
            this.txtPais.TamanhoMaximoAutoComplete = 0;
            this.txtPais.TitulosCabecalhoAutoComplete = null;
            this.txtPais.AutoCompleteSelecionado += new System.EventHandler(this.txtPais_AutoCompleteSelecionado);
            this.txtPais.Leave += new System.EventHandler(this.txtPais_Leave);
            // 
            // lblValorTitulosEmitidos
            // 
            this.lblValorTitulosEmitidos.AutoSize = true;
            this.lblValorTitulosEmitidos.Location = new System.Drawing.Point(13, 19);
            this.lblValorTitulosEmitidos.Name = "lblValorTitulosEmitidos";
            this.lblValorTitulosEmitidos.Size = new System.Drawing.Size(85, 15);
            this.lblValorTitulosEmitidos.TabIndex = 430;
            this.lblValorTitulosEmitidos.Tag = "1";
            this.lblValorTitulosEmitidos.Text = "Valor mobiliário";
            // 
            // txtIdentificacaovalorMobiliario
            // 
            this.txtIdentificacaovalorMobiliario.BackColor = System.Drawing.Color.Transparent;
            this.txtIdentificacaovalorMobiliario.ColunasAutoComplete = null;
            this.txtIdentificacaovalorMobiliario.ConfiguracaoColunasAutoComplete = null;
            this.txtIdentificacaovalorMobiliario.DataSourceAutoComplete = null;
            this.txtIdentificacaovalorMobiliario.ExibeCabecalhoAutoComplete = true;
            this.txtIdentificacaovalorMobiliario.IndexAutoComplete = 0;
            this.txtIdentificacaovalorMobiliario.Location = new System.Drawing.Point(314, 37);
            this.txtIdentificacaovalorMobiliario.MaxLength = 0;
            this.txtIdentificacaovalorMobiliario.Name = "txtIdentificacaovalorMobiliario";
            this.txtIdentificacaovalorMobiliario.Size = new System.Drawing.Size(295, 20);
            this.txtIdentificacaovalorMobiliario.TabIndex = 2;
            this.txtIdentificacaovalorMobiliario.TamanhoMaximoAutoComplete = 0;
            this.txtIdentificacaovalorMobiliario.TitulosCabecalhoAutoComplete = null;
            this.txtIdentificacaovalorMobiliario.Leave += new System.EventHandler(this.txtIdentificadorValorMobiliario_Leave);
            // 
            // lblIdentificacaoValorMobiliario
            // 
            this.lblIdentificacaoValorMobiliario.AutoSize = true;
            this.lblIdentificacaoValorMobiliario.Location = new System.Drawing.Point(314, 19);
            this.lblIdentificacaoValorMobiliario.Name = "lblIdentificacaoValorMobiliario";
            this.lblIdentificacaoValorMobiliario.Size = new System.Drawing.Size(167, 15);
            this.lblIdentificacaoValorMobiliario.TabIndex = 448;
            this.lblIdentificacaoValorMobiliario.Tag = "1";
            this.lblIdentificacaoValorMobiliario.Text = "Identificação do Valor Mobiliário";
            // 
            // FormularioNegociacaoMercadosEstrangeiros
            // 
            this.Caption = "TITULOS_EMITIDOS_NO_EXTERIOR";
            this.ClientSize = new System.Drawing.Size(907, 747);
            this.Controls.Add(this.grpNegociacao);
            this.Controls.Add(this.btnSalvar);
            this.Name = "FormularioNegociacaoMercadosEstrangeiros";
            this.Load += new System.EventHandler(this.FormularioNegociacaoMercadosEstrangeiros_Load);
            this.Shown += new System.EventHandler(this.FormularioNegociacaoMercadosEstrangeiros_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpNegociacao.ResumeLayout(false);
            this.grpNegociacao.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Controles.ButtonPadrao btnSalvar;
        private System.Windows.Forms.GroupBox grpNegociacao;
        private MetroFramework.Controls.MetroLabel lblValorTitulosEmitidos;
        private MetroFramework.Controls.MetroLabel lblPais;
        private MetroFramework.Controls.MetroLabel lblMercado;
        private MetroFramework.Controls.MetroLabel lblEntidadeAdm;
        private MetroFramework.Controls.MetroLabel lblDataEmissao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtPais;
        private MetroFramework.Controls.MetroLabel lblConversibilidade;
        private MetroFramework.Controls.MetroLabel lblCondicaoConversibilidadeEfeitosSobreCapitalSocial;
        private MetroFramework.Controls.MetroLabel lblSegmentoNegociacao;
        private MetroFramework.Controls.MetroLabel lblDescricaoSegmentoNeg;
        private MetroFramework.Controls.MetroLabel lblBancoDepositario;
        private MetroFramework.Controls.MetroLabel lblDescricaoBancoDepositario;
        private MetroFramework.Controls.MetroLabel lblDescricaoInstCustodiante;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gridNegociacao;
        private MetroFramework.Controls.MetroLabel lblDataInicioListagem;
        private Controles.TextBoxCustomizado txtDescricaoCertificados;
        private Controles.TextBoxCustomizado txtDescricaoSegmento;
        private Controles.TextBoxCustomizado txtBancoDepositario;
        private MetroFramework.Controls.MetroLabel lblPercent;
        private MetroFramework.Controls.MetroLabel lblPercentual;
        private Controles.TextBoxValor txtPercentual;
        
        private MetroFramework.Controls.MetroLabel lblInstituicaoCustodiante;
        
        private Controles.TextBoxCustomizado txtInstituicaoCustodiante;
        private Controles.MaskedTextBoxData mtxtDataEmissao;
        private Controles.MaskedTextBoxData mtxtDataListagem;
        private Controles.TextBoxCustomizado txtEntidadeAdministrativa;
        private Controles.TextBoxCustomizado txtMercadoVlrMobiliario;
        private Controles.TextBoxCustomizado txtValorMobiliario;
        private Controles.ComboBoxPadrao cboBancoDepositario;
        private Controles.ComboBoxPadrao cboInstituicaoCustodiante;
        private Controles.ComboBoxPadrao cboCertificadosDep;
        private Controles.ComboBoxPadrao cboSegmentoNegociacao;
        private Controles.TextBoxCustomizado txtIdentificacaovalorMobiliario;
        private MetroFramework.Controls.MetroLabel lblIdentificacaoValorMobiliario;

    }
}
