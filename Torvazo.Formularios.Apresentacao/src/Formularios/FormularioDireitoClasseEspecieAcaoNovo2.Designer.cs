namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioDireitoClasseEspecieAcaoNovo2
    {
        /// <summary>
        /// Container dos componentes
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libera os recursos em uso.
        /// </summary>
        /// <param name="disposing">true se os recursos gerenciados devem ser liberados</param>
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
            this.cboClasseAcao = new System.Windows.Forms.ComboBox();
            this.lblClasseAcao = new MetroFramework.Controls.MetroLabel();
            this.lblDireitoDividendo = new MetroFramework.Controls.MetroLabel();
            this.cboDireitoVoto = new System.Windows.Forms.ComboBox();
            this.lblDireitoVoto = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoVotoRestrito = new MetroFramework.Controls.MetroLabel();
            this.cboConversibilidade = new System.Windows.Forms.ComboBox();
            this.lblConversibilidade = new MetroFramework.Controls.MetroLabel();
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoCaracteristicasReembolso = new MetroFramework.Controls.MetroLabel();
            this.cboDireitoReembolsoCapital = new System.Windows.Forms.ComboBox();
            this.lblDireitoReembolsoCapital = new MetroFramework.Controls.MetroLabel();
            this.lblPercentual = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoRestricao = new MetroFramework.Controls.MetroLabel();
            this.cboRestricaoCirculacao = new System.Windows.Forms.ComboBox();
            this.lblRestricaoCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblCondicoesAlteracaoDireitos = new MetroFramework.Controls.MetroLabel();
            this.lblOutrasCaracteristicas = new MetroFramework.Controls.MetroLabel();
            this.cboEspecieAcoesCda = new System.Windows.Forms.ComboBox();
            this.lblEspecieAcaoCda = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtPercentualTagAlong = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPorcentagem();
            this.dtgDireitos = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtOutrasCaracteristicas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtCondicoesAlteracaoDireitos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtDescricaoRestricao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtDescricaoCaracteristicaReembolso = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtDescricaoVotoRestrito = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtTextoDireitoDividendo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // cboClasseAcao
            // 
            this.cboClasseAcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasseAcao.FormattingEnabled = true;
            this.cboClasseAcao.Location = new System.Drawing.Point(275, 28);
            this.cboClasseAcao.Name = "cboClasseAcao";
            this.cboClasseAcao.Size = new System.Drawing.Size(192, 21);
            this.cboClasseAcao.TabIndex = 2;
            this.cboClasseAcao.SelectedIndexChanged += new System.EventHandler(this.cboClasseAcao_SelectedIndexChanged);
            this.cboClasseAcao.Leave += new System.EventHandler(this.cboClasseAcao_Leave);
            this.cboClasseAcao.Validated += new System.EventHandler(this.cboClasseAcao_Validated);
            // 
            // lblClasseAcao
            // 
            this.lblClasseAcao.AutoSize = true;
            this.lblClasseAcao.Location = new System.Drawing.Point(272, 12);
            this.lblClasseAcao.Name = "lblClasseAcao";
            this.lblClasseAcao.Size = new System.Drawing.Size(170, 13);
            this.lblClasseAcao.TabIndex = 365;
            this.lblClasseAcao.Tag = "2";
            this.lblClasseAcao.Text = "CLASSE_ACAO_PREFERENCIAL";
            // 
            // lblDireitoDividendo
            // 
            this.lblDireitoDividendo.AutoSize = true;
            this.lblDireitoDividendo.Location = new System.Drawing.Point(12, 52);
            this.lblDireitoDividendo.Name = "lblDireitoDividendo";
            this.lblDireitoDividendo.Size = new System.Drawing.Size(137, 13);
            this.lblDireitoDividendo.TabIndex = 368;
            this.lblDireitoDividendo.Tag = "4";
            this.lblDireitoDividendo.Text = "DIREITO_A_DIVIDENDOS";
            this.lblDireitoDividendo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDireitoVoto
            // 
            this.cboDireitoVoto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDireitoVoto.FormattingEnabled = true;
            this.cboDireitoVoto.Location = new System.Drawing.Point(9, 129);
            this.cboDireitoVoto.Name = "cboDireitoVoto";
            this.cboDireitoVoto.Size = new System.Drawing.Size(114, 21);
            this.cboDireitoVoto.TabIndex = 5;
            this.cboDireitoVoto.SelectedIndexChanged += new System.EventHandler(this.cboDireitoVoto_SelectedIndexChanged);
            this.cboDireitoVoto.Leave += new System.EventHandler(this.cboDireitoVoto_Leave);
            this.cboDireitoVoto.Validated += new System.EventHandler(this.cboDireitoVoto_Validated);
            // 
            // lblDireitoVoto
            // 
            this.lblDireitoVoto.AutoSize = true;
            this.lblDireitoVoto.Location = new System.Drawing.Point(12, 113);
            this.lblDireitoVoto.Name = "lblDireitoVoto";
            this.lblDireitoVoto.Size = new System.Drawing.Size(87, 13);
            this.lblDireitoVoto.TabIndex = 369;
            this.lblDireitoVoto.Tag = "5";
            this.lblDireitoVoto.Text = "DIREITO_VOTO";
            // 
            // lblDescricaoVotoRestrito
            // 
            this.lblDescricaoVotoRestrito.AutoSize = true;
            this.lblDescricaoVotoRestrito.Location = new System.Drawing.Point(6, 153);
            this.lblDescricaoVotoRestrito.Name = "lblDescricaoVotoRestrito";
            this.lblDescricaoVotoRestrito.Size = new System.Drawing.Size(187, 13);
            this.lblDescricaoVotoRestrito.TabIndex = 372;
            this.lblDescricaoVotoRestrito.Tag = "6";
            this.lblDescricaoVotoRestrito.Text = "DESCRICAO_DE_VOTO_RESTRITO";
            this.lblDescricaoVotoRestrito.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboConversibilidade
            // 
            this.cboConversibilidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConversibilidade.FormattingEnabled = true;
            this.cboConversibilidade.Location = new System.Drawing.Point(437, 129);
            this.cboConversibilidade.Name = "cboConversibilidade";
            this.cboConversibilidade.Size = new System.Drawing.Size(114, 21);
            this.cboConversibilidade.TabIndex = 7;
            this.cboConversibilidade.SelectedIndexChanged += new System.EventHandler(this.cboConversibilidade_SelectedIndexChanged);
            this.cboConversibilidade.Leave += new System.EventHandler(this.cboConversibilidade_Leave);
            this.cboConversibilidade.Validated += new System.EventHandler(this.cboConversibilidade_Validated);
            // 
            // lblConversibilidade
            // 
            this.lblConversibilidade.AutoSize = true;
            this.lblConversibilidade.Location = new System.Drawing.Point(437, 113);
            this.lblConversibilidade.Name = "lblConversibilidade";
            this.lblConversibilidade.Size = new System.Drawing.Size(111, 13);
            this.lblConversibilidade.TabIndex = 373;
            this.lblConversibilidade.Tag = "7";
            this.lblConversibilidade.Text = "CONVERSIBILIDADE";
            // 
            // lblCondicaoConversibilidadeEfeitoCapitalSocial
            // 
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.AutoSize = true;
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.Location = new System.Drawing.Point(434, 153);
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.Name = "lblCondicaoConversibilidadeEfeitoCapitalSocial";
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.Size = new System.Drawing.Size(409, 13);
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.TabIndex = 376;
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.Tag = "8";
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.Text = "CONDICAO_DA_CONVERSIBILIDADE_E_EFEITOS_SOBRE_O_CAPITAL_SOCIAL";
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescricaoCaracteristicasReembolso
            // 
            this.lblDescricaoCaracteristicasReembolso.AutoSize = true;
            this.lblDescricaoCaracteristicasReembolso.Location = new System.Drawing.Point(6, 275);
            this.lblDescricaoCaracteristicasReembolso.Name = "lblDescricaoCaracteristicasReembolso";
            this.lblDescricaoCaracteristicasReembolso.Size = new System.Drawing.Size(368, 13);
            this.lblDescricaoCaracteristicasReembolso.TabIndex = 380;
            this.lblDescricaoCaracteristicasReembolso.Tag = "10";
            this.lblDescricaoCaracteristicasReembolso.Text = "DESCRICAO_DAS_CARACTERISTICAS_DO_REEMBOLSO_DE_CAPITAL";
            this.lblDescricaoCaracteristicasReembolso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDireitoReembolsoCapital
            // 
            this.cboDireitoReembolsoCapital.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDireitoReembolsoCapital.FormattingEnabled = true;
            this.cboDireitoReembolsoCapital.Location = new System.Drawing.Point(6, 251);
            this.cboDireitoReembolsoCapital.Name = "cboDireitoReembolsoCapital";
            this.cboDireitoReembolsoCapital.Size = new System.Drawing.Size(114, 21);
            this.cboDireitoReembolsoCapital.TabIndex = 9;
            this.cboDireitoReembolsoCapital.SelectedIndexChanged += new System.EventHandler(this.cboDireitoReembolsoCapital_SelectedIndexChanged);
            this.cboDireitoReembolsoCapital.Leave += new System.EventHandler(this.cboDireitoReembolsoCapital_Leave);
            this.cboDireitoReembolsoCapital.Validated += new System.EventHandler(this.cboDireitoReembolsoCapital_Validated);
            // 
            // lblDireitoReembolsoCapital
            // 
            this.lblDireitoReembolsoCapital.AutoSize = true;
            this.lblDireitoReembolsoCapital.Location = new System.Drawing.Point(6, 235);
            this.lblDireitoReembolsoCapital.Name = "lblDireitoReembolsoCapital";
            this.lblDireitoReembolsoCapital.Size = new System.Drawing.Size(208, 13);
            this.lblDireitoReembolsoCapital.TabIndex = 377;
            this.lblDireitoReembolsoCapital.Tag = "9";
            this.lblDireitoReembolsoCapital.Text = "DIREITO_A_REEMBOLSO_DE_CAPITAL";
            // 
            // lblPercentual
            // 
            this.lblPercentual.AutoSize = true;
            this.lblPercentual.Location = new System.Drawing.Point(471, 12);
            this.lblPercentual.Name = "lblPercentual";
            this.lblPercentual.Size = new System.Drawing.Size(93, 13);
            this.lblPercentual.TabIndex = 382;
            this.lblPercentual.Tag = "3";
            this.lblPercentual.Text = "DE_TAG_ALONG";
            this.lblPercentual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescricaoRestricao
            // 
            this.lblDescricaoRestricao.AutoSize = true;
            this.lblDescricaoRestricao.Location = new System.Drawing.Point(434, 275);
            this.lblDescricaoRestricao.Name = "lblDescricaoRestricao";
            this.lblDescricaoRestricao.Size = new System.Drawing.Size(158, 13);
            this.lblDescricaoRestricao.TabIndex = 386;
            this.lblDescricaoRestricao.Tag = "12";
            this.lblDescricaoRestricao.Text = "DESCRICAO_DA_RESTRICAO";
            this.lblDescricaoRestricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboRestricaoCirculacao
            // 
            this.cboRestricaoCirculacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRestricaoCirculacao.FormattingEnabled = true;
            this.cboRestricaoCirculacao.Location = new System.Drawing.Point(434, 251);
            this.cboRestricaoCirculacao.Name = "cboRestricaoCirculacao";
            this.cboRestricaoCirculacao.Size = new System.Drawing.Size(114, 21);
            this.cboRestricaoCirculacao.TabIndex = 11;
            this.cboRestricaoCirculacao.SelectedIndexChanged += new System.EventHandler(this.cboRestricaoCirculacao_SelectedIndexChanged);
            this.cboRestricaoCirculacao.Leave += new System.EventHandler(this.cboRestricaoCirculacao_Leave);
            this.cboRestricaoCirculacao.Validated += new System.EventHandler(this.cboRestricaoCirculacao_Validated);
            // 
            // lblRestricaoCirculacao
            // 
            this.lblRestricaoCirculacao.AutoSize = true;
            this.lblRestricaoCirculacao.Location = new System.Drawing.Point(434, 235);
            this.lblRestricaoCirculacao.Name = "lblRestricaoCirculacao";
            this.lblRestricaoCirculacao.Size = new System.Drawing.Size(156, 13);
            this.lblRestricaoCirculacao.TabIndex = 383;
            this.lblRestricaoCirculacao.Tag = "11";
            this.lblRestricaoCirculacao.Text = "RESTRICAO_A_CIRCULACAO";
            // 
            // lblCondicoesAlteracaoDireitos
            // 
            this.lblCondicoesAlteracaoDireitos.AutoSize = true;
            this.lblCondicoesAlteracaoDireitos.Location = new System.Drawing.Point(6, 355);
            this.lblCondicoesAlteracaoDireitos.Name = "lblCondicoesAlteracaoDireitos";
            this.lblCondicoesAlteracaoDireitos.Size = new System.Drawing.Size(539, 13);
            this.lblCondicoesAlteracaoDireitos.TabIndex = 388;
            this.lblCondicoesAlteracaoDireitos.Tag = "13";
            this.lblCondicoesAlteracaoDireitos.Text = "CONDICOES_PARA_ALTERACAO_DOS_DIREITOS_ASSEGURADOS_POR_TAIS_VALORES_MOBILIARIOS";
            this.lblCondicoesAlteracaoDireitos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutrasCaracteristicas
            // 
            this.lblOutrasCaracteristicas.AutoSize = true;
            this.lblOutrasCaracteristicas.Location = new System.Drawing.Point(6, 439);
            this.lblOutrasCaracteristicas.Name = "lblOutrasCaracteristicas";
            this.lblOutrasCaracteristicas.Size = new System.Drawing.Size(234, 13);
            this.lblOutrasCaracteristicas.TabIndex = 390;
            this.lblOutrasCaracteristicas.Tag = "14";
            this.lblOutrasCaracteristicas.Text = "OUTRAS_CARACTERISTICAS_RELEVANTES";
            this.lblOutrasCaracteristicas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEspecieAcoesCda
            // 
            this.cboEspecieAcoesCda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEspecieAcoesCda.FormattingEnabled = true;
            this.cboEspecieAcoesCda.Location = new System.Drawing.Point(12, 28);
            this.cboEspecieAcoesCda.Name = "cboEspecieAcoesCda";
            this.cboEspecieAcoesCda.Size = new System.Drawing.Size(257, 21);
            this.cboEspecieAcoesCda.TabIndex = 1;
            this.cboEspecieAcoesCda.SelectedIndexChanged += new System.EventHandler(this.cboEspecieAcoesCda_SelectedIndexChanged);
            this.cboEspecieAcoesCda.Leave += new System.EventHandler(this.cboEspecieAcoesCda_Leave);
            this.cboEspecieAcoesCda.Validated += new System.EventHandler(this.cboEspecieAcoesCda_Validated);
            // 
            // lblEspecieAcaoCda
            // 
            this.lblEspecieAcaoCda.AutoSize = true;
            this.lblEspecieAcaoCda.Location = new System.Drawing.Point(9, 13);
            this.lblEspecieAcaoCda.Name = "lblEspecieAcaoCda";
            this.lblEspecieAcaoCda.Size = new System.Drawing.Size(165, 13);
            this.lblEspecieAcaoCda.TabIndex = 391;
            this.lblEspecieAcaoCda.Tag = "1";
            this.lblEspecieAcaoCda.Text = "ESPECIE_DE_ACOES_OU_CDA";
            // 
            // btnSalvar
            // 
            this.btnSalvar.Enabled = false;
            this.btnSalvar.Location = new System.Drawing.Point(780, 732);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 16;
            this.btnSalvar.Tag = "15";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // txtPercentualTagAlong
            // 
            this.txtPercentualTagAlong.Location = new System.Drawing.Point(474, 29);
            this.txtPercentualTagAlong.MaxLength = 12;
            this.txtPercentualTagAlong.Multiline = true;
            this.txtPercentualTagAlong.Name = "txtPercentualTagAlong";
            this.txtPercentualTagAlong.Size = new System.Drawing.Size(107, 20);
            this.txtPercentualTagAlong.TabIndex = 3;
            this.txtPercentualTagAlong.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPercentualTagAlong.Validated += new System.EventHandler(this.txtPercentualTagAlong_Validated);
            this.txtPercentualTagAlong.Leave += new System.EventHandler(this.txtPercentualTagAlong_Leave);
            // 
            // dtgDireitos
            // 
            this.dtgDireitos.BackColor = System.Drawing.Color.Transparent;
            this.dtgDireitos.DataGridDataSource = null;
            this.dtgDireitos.EstaCarregando = false;
            this.dtgDireitos.Location = new System.Drawing.Point(6, 503);
            this.dtgDireitos.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgDireitos.Name = "dtgDireitos";
            this.dtgDireitos.Size = new System.Drawing.Size(846, 223);
            this.dtgDireitos.TabIndex = 15;
            this.dtgDireitos.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dtgDireitos.BotaoIncluirClick += new System.EventHandler(this.dtgDireitos_BotaoIncluirClick);
            this.dtgDireitos.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dtgDireitos_DataGridRowSelected);
            this.dtgDireitos.BotaoExcluirClick += new System.EventHandler(this.dtgDireitos_BotaoExcluirClick);
            this.dtgDireitos.BotaoSalvarClick += new System.EventHandler(this.dtgDireitos_BotaoSalvarClick);
            // 
            // txtOutrasCaracteristicas
            // 
            this.txtOutrasCaracteristicas.Location = new System.Drawing.Point(6, 455);
            this.txtOutrasCaracteristicas.MaxLength = 1000;
            this.txtOutrasCaracteristicas.Multiline = true;
            this.txtOutrasCaracteristicas.Name = "txtOutrasCaracteristicas";
            this.txtOutrasCaracteristicas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutrasCaracteristicas.Size = new System.Drawing.Size(846, 42);
            this.txtOutrasCaracteristicas.TabIndex = 14;
            this.txtOutrasCaracteristicas.Validated += new System.EventHandler(this.txtOutrasCaracteristicas_Validated);
            this.txtOutrasCaracteristicas.Leave += new System.EventHandler(this.txtOutrasCaracteristicas_Leave);
            // 
            // txtCondicoesAlteracaoDireitos
            // 
            this.txtCondicoesAlteracaoDireitos.Location = new System.Drawing.Point(6, 371);
            this.txtCondicoesAlteracaoDireitos.MaxLength = 1000;
            this.txtCondicoesAlteracaoDireitos.Multiline = true;
            this.txtCondicoesAlteracaoDireitos.Name = "txtCondicoesAlteracaoDireitos";
            this.txtCondicoesAlteracaoDireitos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCondicoesAlteracaoDireitos.Size = new System.Drawing.Size(846, 62);
            this.txtCondicoesAlteracaoDireitos.TabIndex = 13;
            this.txtCondicoesAlteracaoDireitos.Validated += new System.EventHandler(this.txtCondicoesAlteracaoDireitos_Validated);
            this.txtCondicoesAlteracaoDireitos.Leave += new System.EventHandler(this.txtCondicoesAlteracaoDireitos_Leave);
            // 
            // txtDescricaoRestricao
            // 
            this.txtDescricaoRestricao.Location = new System.Drawing.Point(434, 291);
            this.txtDescricaoRestricao.MaxLength = 1000;
            this.txtDescricaoRestricao.Multiline = true;
            this.txtDescricaoRestricao.Name = "txtDescricaoRestricao";
            this.txtDescricaoRestricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoRestricao.Size = new System.Drawing.Size(415, 62);
            this.txtDescricaoRestricao.TabIndex = 12;
            this.txtDescricaoRestricao.Validated += new System.EventHandler(this.txtDescricaoRestricao_Validated);
            this.txtDescricaoRestricao.Leave += new System.EventHandler(this.txtDescricaoRestricao_Leave);
            // 
            // txtDescricaoCaracteristicaReembolso
            // 
            this.txtDescricaoCaracteristicaReembolso.Location = new System.Drawing.Point(6, 291);
            this.txtDescricaoCaracteristicaReembolso.MaxLength = 1000;
            this.txtDescricaoCaracteristicaReembolso.Multiline = true;
            this.txtDescricaoCaracteristicaReembolso.Name = "txtDescricaoCaracteristicaReembolso";
            this.txtDescricaoCaracteristicaReembolso.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoCaracteristicaReembolso.Size = new System.Drawing.Size(419, 62);
            this.txtDescricaoCaracteristicaReembolso.TabIndex = 10;
            this.txtDescricaoCaracteristicaReembolso.Validated += new System.EventHandler(this.txtDescricaoCaracteristicaReembolso_Validated);
            this.txtDescricaoCaracteristicaReembolso.Leave += new System.EventHandler(this.txtDescricaoCaracteristicaReembolso_Leave);
            // 
            // txtCondicaoConversibilidadeEfeitosCapitalSocial
            // 
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Location = new System.Drawing.Point(437, 169);
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.MaxLength = 1000;
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Multiline = true;
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Name = "txtCondicaoConversibilidadeEfeitosCapitalSocial";
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Size = new System.Drawing.Size(415, 62);
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.TabIndex = 8;
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Validated += new System.EventHandler(this.txtCondicaoConversibilidadeEfeitosCapitalSocial_Validated);
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Leave += new System.EventHandler(this.txtCondicaoConversibilidadeEfeitosCapitalSocial_Leave);
            // 
            // txtDescricaoVotoRestrito
            // 
            this.txtDescricaoVotoRestrito.Location = new System.Drawing.Point(9, 169);
            this.txtDescricaoVotoRestrito.MaxLength = 1000;
            this.txtDescricaoVotoRestrito.Multiline = true;
            this.txtDescricaoVotoRestrito.Name = "txtDescricaoVotoRestrito";
            this.txtDescricaoVotoRestrito.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoVotoRestrito.Size = new System.Drawing.Size(415, 62);
            this.txtDescricaoVotoRestrito.TabIndex = 6;
            this.txtDescricaoVotoRestrito.Validated += new System.EventHandler(this.txtDescricaoVotoRestrito_Validated);
            this.txtDescricaoVotoRestrito.Leave += new System.EventHandler(this.txtDescricaoVotoRestrito_Leave);
            // 
            // txtTextoDireitoDividendo
            // 
            this.txtTextoDireitoDividendo.Location = new System.Drawing.Point(9, 68);
            this.txtTextoDireitoDividendo.MaxLength = 1000;
            this.txtTextoDireitoDividendo.Multiline = true;
            this.txtTextoDireitoDividendo.Name = "txtTextoDireitoDividendo";
            this.txtTextoDireitoDividendo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTextoDireitoDividendo.Size = new System.Drawing.Size(840, 42);
            this.txtTextoDireitoDividendo.TabIndex = 4;
            this.txtTextoDireitoDividendo.Validated += new System.EventHandler(this.txtTextoDireitoDividendo_Validated);
            this.txtTextoDireitoDividendo.Leave += new System.EventHandler(this.txtTextoDireitoDividendo_Leave);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(553, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 417;
            this.label1.Tag = "1_1_4_5";
            this.label1.Text = "(%)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // FormularioDireitoClasseEspecieAcaoNovo2
            // 
            this.ClientSize = new System.Drawing.Size(865, 753);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPercentualTagAlong);
            this.Controls.Add(this.dtgDireitos);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.cboEspecieAcoesCda);
            this.Controls.Add(this.lblEspecieAcaoCda);
            this.Controls.Add(this.txtOutrasCaracteristicas);
            this.Controls.Add(this.lblOutrasCaracteristicas);
            this.Controls.Add(this.txtCondicoesAlteracaoDireitos);
            this.Controls.Add(this.lblCondicoesAlteracaoDireitos);
            this.Controls.Add(this.txtDescricaoRestricao);
            this.Controls.Add(this.lblDescricaoRestricao);
            this.Controls.Add(this.cboRestricaoCirculacao);
            this.Controls.Add(this.lblRestricaoCirculacao);
            this.Controls.Add(this.lblPercentual);
            this.Controls.Add(this.txtDescricaoCaracteristicaReembolso);
            this.Controls.Add(this.lblDescricaoCaracteristicasReembolso);
            this.Controls.Add(this.cboDireitoReembolsoCapital);
            this.Controls.Add(this.lblDireitoReembolsoCapital);
            this.Controls.Add(this.txtCondicaoConversibilidadeEfeitosCapitalSocial);
            this.Controls.Add(this.lblCondicaoConversibilidadeEfeitoCapitalSocial);
            this.Controls.Add(this.cboConversibilidade);
            this.Controls.Add(this.lblConversibilidade);
            this.Controls.Add(this.txtDescricaoVotoRestrito);
            this.Controls.Add(this.lblDescricaoVotoRestrito);
            this.Controls.Add(this.cboDireitoVoto);
            this.Controls.Add(this.lblDireitoVoto);
            this.Controls.Add(this.txtTextoDireitoDividendo);
            this.Controls.Add(this.lblDireitoDividendo);
            this.Controls.Add(this.cboClasseAcao);
            this.Controls.Add(this.lblClasseAcao);
            this.Name = "FormularioDireitoClasseEspecieAcaoNovo2";
            this.Caption = "DIREITO_DE_CADA_CLASSE_E_ESPECIE_ACAO";
            this.Load += new System.EventHandler(this.FormularioDireitoClasseEspecieAcaoNovo2_Load);
            this.Shown += new System.EventHandler(this.FormularioDireitoClasseEspecieAcaoNovo2_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cboClasseAcao;
        private MetroFramework.Controls.MetroLabel lblClasseAcao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtTextoDireitoDividendo;
        private MetroFramework.Controls.MetroLabel lblDireitoDividendo;
        private System.Windows.Forms.ComboBox cboDireitoVoto;
        private MetroFramework.Controls.MetroLabel lblDireitoVoto;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoVotoRestrito;
        private MetroFramework.Controls.MetroLabel lblDescricaoVotoRestrito;
        private System.Windows.Forms.ComboBox cboConversibilidade;
        private MetroFramework.Controls.MetroLabel lblConversibilidade;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCondicaoConversibilidadeEfeitosCapitalSocial;
        private MetroFramework.Controls.MetroLabel lblCondicaoConversibilidadeEfeitoCapitalSocial;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoCaracteristicaReembolso;
        private MetroFramework.Controls.MetroLabel lblDescricaoCaracteristicasReembolso;
        private System.Windows.Forms.ComboBox cboDireitoReembolsoCapital;
        private MetroFramework.Controls.MetroLabel lblDireitoReembolsoCapital;
        private MetroFramework.Controls.MetroLabel lblPercentual;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoRestricao;
        private MetroFramework.Controls.MetroLabel lblDescricaoRestricao;
        private System.Windows.Forms.ComboBox cboRestricaoCirculacao;
        private MetroFramework.Controls.MetroLabel lblRestricaoCirculacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCondicoesAlteracaoDireitos;
        private MetroFramework.Controls.MetroLabel lblCondicoesAlteracaoDireitos;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtOutrasCaracteristicas;
        private MetroFramework.Controls.MetroLabel lblOutrasCaracteristicas;
        private System.Windows.Forms.ComboBox cboEspecieAcoesCda;
        private MetroFramework.Controls.MetroLabel lblEspecieAcaoCda;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dtgDireitos;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPorcentagem txtPercentualTagAlong;
        private MetroFramework.Controls.MetroLabel label1;
    }
}
