namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioPlanoRecompraNovo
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
            this.gpbPlanoRecompra = new System.Windows.Forms.GroupBox();
            this.txtCaracteristica = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCaracteristica = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaReservaLucros = new MetroFramework.Controls.MetroLabel();
            this.lblReservasLucrosParaRecompensa = new MetroFramework.Controls.MetroLabel();
            this.mtxtReservaLucros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.gpbPeriodoRecompra = new System.Windows.Forms.GroupBox();
            this.lblDataFinal = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataFinalPeriodo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataInicial = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicialPeriodo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataDeliberacao = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataDeliberacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.dtgPlanoRecompra = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.gpbAcoesAdquiridas = new System.Windows.Forms.GroupBox();
            this.gbpPrevistas = new System.Windows.Forms.GroupBox();
            this.label4 = new MetroFramework.Controls.MetroLabel();
            this.lblPorcentagemAcoesCirculacaoPrevistas = new MetroFramework.Controls.MetroLabel();
            this.mtxtPercentualAcoesCirculacaoPrevistas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblEscalaQuantidadeAcoesPrevistas = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcoesPrevistas = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidadeAcoesPrevistas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.gbpAdquiridas = new System.Windows.Forms.GroupBox();
            this.gpbPrecoFator = new System.Windows.Forms.GroupBox();
            this.lblFatorCotacao = new MetroFramework.Controls.MetroLabel();
            this.cboFatorCotacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.mtxtPrecoMedioPonderadoAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblPrecoMedioPonderado = new MetroFramework.Controls.MetroLabel();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.lblPorcentagemAcoesCirculacaoAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.mtxtPercentualAcoesCirculacaoAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblEscalaQuantidadeAcoesAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcoesAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidadeAcoesAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.cboEspecieAcoesAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblEspecieAcoesAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.cboClasseAcoesAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblClasseAcaoAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.dtgAcoesAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.gpbPlanoRecompra.SuspendLayout();
            this.gpbPeriodoRecompra.SuspendLayout();
            this.gpbAcoesAdquiridas.SuspendLayout();
            this.gbpPrevistas.SuspendLayout();
            this.gbpAdquiridas.SuspendLayout();
            this.gpbPrecoFator.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbPlanoRecompra
            // 
            this.gpbPlanoRecompra.Controls.Add(this.txtCaracteristica);
            this.gpbPlanoRecompra.Controls.Add(this.lblCaracteristica);
            this.gpbPlanoRecompra.Controls.Add(this.lblEscalaReservaLucros);
            this.gpbPlanoRecompra.Controls.Add(this.lblReservasLucrosParaRecompensa);
            this.gpbPlanoRecompra.Controls.Add(this.mtxtReservaLucros);
            this.gpbPlanoRecompra.Controls.Add(this.gpbPeriodoRecompra);
            this.gpbPlanoRecompra.Controls.Add(this.lblDataDeliberacao);
            this.gpbPlanoRecompra.Controls.Add(this.mtxtDataDeliberacao);
            this.gpbPlanoRecompra.Location = new System.Drawing.Point(9, 12);
            this.gpbPlanoRecompra.Name = "gpbPlanoRecompra";
            this.gpbPlanoRecompra.Size = new System.Drawing.Size(816, 179);
            this.gpbPlanoRecompra.TabIndex = 1;
            this.gpbPlanoRecompra.TabStop = false;
            this.gpbPlanoRecompra.Tag = "1";
            this.gpbPlanoRecompra.Text = "PLANO_DE_RECOMPRA_DE_ACOES_APROVADO";
            // 
            // txtCaracteristica
            // 
            this.txtCaracteristica.Location = new System.Drawing.Point(239, 39);
            this.txtCaracteristica.MaxLength = 4000;
            this.txtCaracteristica.Multiline = true;
            this.txtCaracteristica.Name = "txtCaracteristica";
            this.txtCaracteristica.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCaracteristica.Size = new System.Drawing.Size(566, 130);
            this.txtCaracteristica.TabIndex = 7;
            this.txtCaracteristica.Validated += new System.EventHandler(this.txtCaracteristica_Validated);
            this.txtCaracteristica.Leave += new System.EventHandler(this.txtCaracteristica_Leave);
            // 
            // lblCaracteristica
            // 
            this.lblCaracteristica.AutoSize = true;
            this.lblCaracteristica.Location = new System.Drawing.Point(236, 16);
            this.lblCaracteristica.Name = "lblCaracteristica";
            this.lblCaracteristica.Size = new System.Drawing.Size(326, 20);
            this.lblCaracteristica.TabIndex = 423;
            this.lblCaracteristica.Tag = "1_9";
            this.lblCaracteristica.Text = "CARACTERISTICAS_IMPORTANTES";
            this.lblCaracteristica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEscalaReservaLucros
            // 
            this.lblEscalaReservaLucros.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaReservaLucros.AutoSize = true;
            this.lblEscalaReservaLucros.Location = new System.Drawing.Point(175, 127);
            this.lblEscalaReservaLucros.Name = "lblEscalaReservaLucros";
            this.lblEscalaReservaLucros.Size = new System.Drawing.Size(56, 17);
            this.lblEscalaReservaLucros.TabIndex = 421;
            this.lblEscalaReservaLucros.Tag = "1_1_4_5";
            this.lblEscalaReservaLucros.Text = "(Reais Mil)";
            this.lblEscalaReservaLucros.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblReservasLucrosParaRecompensa
            // 
            this.lblReservasLucrosParaRecompensa.AutoSize = true;
            this.lblReservasLucrosParaRecompensa.Location = new System.Drawing.Point(7, 127);
            this.lblReservasLucrosParaRecompensa.Name = "lblReservasLucrosParaRecompensa";
            this.lblReservasLucrosParaRecompensa.Size = new System.Drawing.Size(162, 13);
            this.lblReservasLucrosParaRecompensa.TabIndex = 420;
            this.lblReservasLucrosParaRecompensa.Tag = "1_10";
            this.lblReservasLucrosParaRecompensa.Text = "Reservas / lucros para recompra";
            this.lblReservasLucrosParaRecompensa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtReservaLucros
            // 
            this.mtxtReservaLucros.Location = new System.Drawing.Point(10, 147);
            this.mtxtReservaLucros.MaxLength = 20;
            this.mtxtReservaLucros.Name = "mtxtReservaLucros";
            this.mtxtReservaLucros.Size = new System.Drawing.Size(221, 20);
            this.mtxtReservaLucros.TabIndex = 6;
            this.mtxtReservaLucros.Text = "0,00";
            this.mtxtReservaLucros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtReservaLucros.Validated += new System.EventHandler(this.mtxtReservaLucros_Validated);
            this.mtxtReservaLucros.Leave += new System.EventHandler(this.mtxtReservaLucros_Leave);
            // 
            // gpbPeriodoRecompra
            // 
            this.gpbPeriodoRecompra.Controls.Add(this.lblDataFinal);
            this.gpbPeriodoRecompra.Controls.Add(this.mtxtDataFinalPeriodo);
            this.gpbPeriodoRecompra.Controls.Add(this.lblDataInicial);
            this.gpbPeriodoRecompra.Controls.Add(this.mtxtDataInicialPeriodo);
            this.gpbPeriodoRecompra.Location = new System.Drawing.Point(10, 59);
            this.gpbPeriodoRecompra.Name = "gpbPeriodoRecompra";
            this.gpbPeriodoRecompra.Size = new System.Drawing.Size(196, 61);
            this.gpbPeriodoRecompra.TabIndex = 3;
            this.gpbPeriodoRecompra.TabStop = false;
            this.gpbPeriodoRecompra.Tag = "1_6";
            this.gpbPeriodoRecompra.Text = "PERIODO_DE_RECOMPRA";
            // 
            // lblDataFinal
            // 
            this.lblDataFinal.AutoSize = true;
            this.lblDataFinal.Location = new System.Drawing.Point(103, 16);
            this.lblDataFinal.Name = "lblDataFinal";
            this.lblDataFinal.Size = new System.Drawing.Size(76, 17);
            this.lblDataFinal.TabIndex = 421;
            this.lblDataFinal.Tag = "1_8";
            this.lblDataFinal.Text = "DATA_FINAL";
            this.lblDataFinal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataFinalPeriodo
            // 
            this.mtxtDataFinalPeriodo.Location = new System.Drawing.Point(101, 34);
            this.mtxtDataFinalPeriodo.Mask = "00/00/0000";
            this.mtxtDataFinalPeriodo.Name = "mtxtDataFinalPeriodo";
            this.mtxtDataFinalPeriodo.Size = new System.Drawing.Size(78, 20);
            this.mtxtDataFinalPeriodo.TabIndex = 5;
            this.mtxtDataFinalPeriodo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtxtDataFinalPeriodo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataFinalPeriodo.Validated += new System.EventHandler(this.mtxtDataFinalPeriodo_Validated);
            this.mtxtDataFinalPeriodo.Leave += new System.EventHandler(this.mtxtDataFinalPeriodo_Leave);
            // 
            // lblDataInicial
            // 
            this.lblDataInicial.AutoSize = true;
            this.lblDataInicial.Location = new System.Drawing.Point(12, 16);
            this.lblDataInicial.Name = "lblDataInicial";
            this.lblDataInicial.Size = new System.Drawing.Size(85, 17);
            this.lblDataInicial.TabIndex = 419;
            this.lblDataInicial.Tag = "1_7";
            this.lblDataInicial.Text = "DATA_INICIAL";
            this.lblDataInicial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataInicialPeriodo
            // 
            this.mtxtDataInicialPeriodo.Location = new System.Drawing.Point(10, 34);
            this.mtxtDataInicialPeriodo.Mask = "00/00/0000";
            this.mtxtDataInicialPeriodo.Name = "mtxtDataInicialPeriodo";
            this.mtxtDataInicialPeriodo.Size = new System.Drawing.Size(78, 20);
            this.mtxtDataInicialPeriodo.TabIndex = 4;
            this.mtxtDataInicialPeriodo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtxtDataInicialPeriodo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicialPeriodo.Validated += new System.EventHandler(this.mtxtDataInicialPeriodo_Validated);
            this.mtxtDataInicialPeriodo.Leave += new System.EventHandler(this.mtxtDataInicialPeriodo_Leave);
            // 
            // lblDataDeliberacao
            // 
            this.lblDataDeliberacao.AutoSize = true;
            this.lblDataDeliberacao.Location = new System.Drawing.Point(7, 16);
            this.lblDataDeliberacao.Name = "lblDataDeliberacao";
            this.lblDataDeliberacao.Size = new System.Drawing.Size(232, 17);
            this.lblDataDeliberacao.TabIndex = 403;
            this.lblDataDeliberacao.Tag = "1_1";
            this.lblDataDeliberacao.Text = "DATA_DELIBERACAO";
            this.lblDataDeliberacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataDeliberacao
            // 
            this.mtxtDataDeliberacao.Location = new System.Drawing.Point(10, 33);
            this.mtxtDataDeliberacao.Mask = "00/00/0000";
            this.mtxtDataDeliberacao.Name = "mtxtDataDeliberacao";
            this.mtxtDataDeliberacao.Size = new System.Drawing.Size(78, 20);
            this.mtxtDataDeliberacao.TabIndex = 2;
            this.mtxtDataDeliberacao.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtxtDataDeliberacao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataDeliberacao.Validated += new System.EventHandler(this.mtxtDataDeliberacao_Validated);
            this.mtxtDataDeliberacao.Leave += new System.EventHandler(this.mtxtDataDeliberacao_Leave);
            // 
            // dtgPlanoRecompra
            // 
            this.dtgPlanoRecompra.BackColor = System.Drawing.Color.Transparent;
            this.dtgPlanoRecompra.DataGridDataSource = null;
            this.dtgPlanoRecompra.EstaCarregando = false;
            this.dtgPlanoRecompra.Location = new System.Drawing.Point(12, 197);
            this.dtgPlanoRecompra.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgPlanoRecompra.Name = "dtgPlanoRecompra";
            this.dtgPlanoRecompra.Size = new System.Drawing.Size(813, 132);
            this.dtgPlanoRecompra.TabIndex = 8;
            this.dtgPlanoRecompra.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dtgPlanoRecompra.BotaoIncluirClick += new System.EventHandler(this.dtgPlanoRecompra_BotaoIncluirClick);
            this.dtgPlanoRecompra.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dtgPlanoRecompra_DataGridRowSelected);
            this.dtgPlanoRecompra.BotaoExcluirClick += new System.EventHandler(this.dtgPlanoRecompra_BotaoExcluirClick);
            this.dtgPlanoRecompra.BotaoSalvarClick += new System.EventHandler(this.dtgPlanoRecompra_BotaoSalvarClick);
            // 
            // gpbAcoesAdquiridas
            // 
            this.gpbAcoesAdquiridas.Controls.Add(this.gbpPrevistas);
            this.gpbAcoesAdquiridas.Controls.Add(this.gbpAdquiridas);
            this.gpbAcoesAdquiridas.Controls.Add(this.cboEspecieAcoesAdquiridas);
            this.gpbAcoesAdquiridas.Controls.Add(this.lblEspecieAcoesAdquiridas);
            this.gpbAcoesAdquiridas.Controls.Add(this.cboClasseAcoesAdquiridas);
            this.gpbAcoesAdquiridas.Controls.Add(this.lblClasseAcaoAdquiridas);
            this.gpbAcoesAdquiridas.Location = new System.Drawing.Point(9, 335);
            this.gpbAcoesAdquiridas.Name = "gpbAcoesAdquiridas";
            this.gpbAcoesAdquiridas.Size = new System.Drawing.Size(816, 155);
            this.gpbAcoesAdquiridas.TabIndex = 9;
            this.gpbAcoesAdquiridas.TabStop = false;
            this.gpbAcoesAdquiridas.Tag = "2";
            this.gpbAcoesAdquiridas.Text = "ACOES";
            // 
            // gbpPrevistas
            // 
            this.gbpPrevistas.Controls.Add(this.label4);
            this.gbpPrevistas.Controls.Add(this.lblPorcentagemAcoesCirculacaoPrevistas);
            this.gbpPrevistas.Controls.Add(this.mtxtPercentualAcoesCirculacaoPrevistas);
            this.gbpPrevistas.Controls.Add(this.lblEscalaQuantidadeAcoesPrevistas);
            this.gbpPrevistas.Controls.Add(this.lblQuantidadeAcoesPrevistas);
            this.gbpPrevistas.Controls.Add(this.mtxtQuantidadeAcoesPrevistas);
            this.gbpPrevistas.Location = new System.Drawing.Point(167, 12);
            this.gbpPrevistas.Name = "gbpPrevistas";
            this.gbpPrevistas.Size = new System.Drawing.Size(383, 57);
            this.gbpPrevistas.TabIndex = 12;
            this.gbpPrevistas.TabStop = false;
            this.gbpPrevistas.Tag = "2_8";
            this.gbpPrevistas.Text = "PREVISTAS";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(347, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 426;
            this.label4.Tag = "1_1_4_5";
            this.label4.Text = "(%)";
            // 
            // lblPorcentagemAcoesCirculacaoPrevistas
            // 
            this.lblPorcentagemAcoesCirculacaoPrevistas.AutoSize = true;
            this.lblPorcentagemAcoesCirculacaoPrevistas.Location = new System.Drawing.Point(168, 18);
            this.lblPorcentagemAcoesCirculacaoPrevistas.Name = "lblPorcentagemAcoesCirculacaoPrevistas";
            this.lblPorcentagemAcoesCirculacaoPrevistas.Size = new System.Drawing.Size(180, 13);
            this.lblPorcentagemAcoesCirculacaoPrevistas.TabIndex = 425;
            this.lblPorcentagemAcoesCirculacaoPrevistas.Tag = "2_7";
            this.lblPorcentagemAcoesCirculacaoPrevistas.Text = "Em Relação ao Total em Circulação";
            this.lblPorcentagemAcoesCirculacaoPrevistas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mtxtPercentualAcoesCirculacaoPrevistas
            // 
            this.mtxtPercentualAcoesCirculacaoPrevistas.CasasDecimais = 6;
            this.mtxtPercentualAcoesCirculacaoPrevistas.Location = new System.Drawing.Point(259, 34);
            this.mtxtPercentualAcoesCirculacaoPrevistas.MaxLength = 10;
            this.mtxtPercentualAcoesCirculacaoPrevistas.Name = "mtxtPercentualAcoesCirculacaoPrevistas";
            this.mtxtPercentualAcoesCirculacaoPrevistas.Size = new System.Drawing.Size(105, 20);
            this.mtxtPercentualAcoesCirculacaoPrevistas.TabIndex = 14;
            this.mtxtPercentualAcoesCirculacaoPrevistas.Text = "0,000000";
            this.mtxtPercentualAcoesCirculacaoPrevistas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualAcoesCirculacaoPrevistas.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Porcentagem;
            this.mtxtPercentualAcoesCirculacaoPrevistas.ValorMaximo = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            this.mtxtPercentualAcoesCirculacaoPrevistas.Validated += new System.EventHandler(this.mtxtPercentualAcoesCirculacaoPrevistas_Validated);
            this.mtxtPercentualAcoesCirculacaoPrevistas.Leave += new System.EventHandler(this.mtxtPercentualAcoesCirculacaoPrevistas_Leave);
            // 
            // lblEscalaQuantidadeAcoesPrevistas
            // 
            this.lblEscalaQuantidadeAcoesPrevistas.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcoesPrevistas.AutoSize = true;
            this.lblEscalaQuantidadeAcoesPrevistas.Location = new System.Drawing.Point(103, 16);
            this.lblEscalaQuantidadeAcoesPrevistas.Name = "lblEscalaQuantidadeAcoesPrevistas";
            this.lblEscalaQuantidadeAcoesPrevistas.Size = new System.Drawing.Size(61, 13);
            this.lblEscalaQuantidadeAcoesPrevistas.TabIndex = 423;
            this.lblEscalaQuantidadeAcoesPrevistas.Tag = "1_1_4_5";
            this.lblEscalaQuantidadeAcoesPrevistas.Text = "(Unidades)";
            this.lblEscalaQuantidadeAcoesPrevistas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblQuantidadeAcoesPrevistas
            // 
            this.lblQuantidadeAcoesPrevistas.AutoSize = true;
            this.lblQuantidadeAcoesPrevistas.Location = new System.Drawing.Point(8, 16);
            this.lblQuantidadeAcoesPrevistas.Name = "lblQuantidadeAcoesPrevistas";
            this.lblQuantidadeAcoesPrevistas.Size = new System.Drawing.Size(104, 13);
            this.lblQuantidadeAcoesPrevistas.TabIndex = 422;
            this.lblQuantidadeAcoesPrevistas.Tag = "2_3";
            this.lblQuantidadeAcoesPrevistas.Text = "Quantidade Ações";
            this.lblQuantidadeAcoesPrevistas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtQuantidadeAcoesPrevistas
            // 
            this.mtxtQuantidadeAcoesPrevistas.Location = new System.Drawing.Point(8, 34);
            this.mtxtQuantidadeAcoesPrevistas.MaxLength = 17;
            this.mtxtQuantidadeAcoesPrevistas.Name = "mtxtQuantidadeAcoesPrevistas";
            this.mtxtQuantidadeAcoesPrevistas.Size = new System.Drawing.Size(153, 20);
            this.mtxtQuantidadeAcoesPrevistas.TabIndex = 13;
            this.mtxtQuantidadeAcoesPrevistas.Text = "0";
            this.mtxtQuantidadeAcoesPrevistas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeAcoesPrevistas.Validated += new System.EventHandler(this.mtxtQuantidadeAcoesPrevistas_Validated);
            this.mtxtQuantidadeAcoesPrevistas.Leave += new System.EventHandler(this.mtxtQuantidadeAcoesPrevistas_Leave);
            // 
            // gbpAdquiridas
            // 
            this.gbpAdquiridas.Controls.Add(this.gpbPrecoFator);
            this.gbpAdquiridas.Controls.Add(this.label1);
            this.gbpAdquiridas.Controls.Add(this.lblPorcentagemAcoesCirculacaoAdquiridas);
            this.gbpAdquiridas.Controls.Add(this.mtxtPercentualAcoesCirculacaoAdquiridas);
            this.gbpAdquiridas.Controls.Add(this.lblEscalaQuantidadeAcoesAdquiridas);
            this.gbpAdquiridas.Controls.Add(this.lblQuantidadeAcoesAdquiridas);
            this.gbpAdquiridas.Controls.Add(this.mtxtQuantidadeAcoesAdquiridas);
            this.gbpAdquiridas.Location = new System.Drawing.Point(167, 75);
            this.gbpAdquiridas.Name = "gbpAdquiridas";
            this.gbpAdquiridas.Size = new System.Drawing.Size(638, 73);
            this.gbpAdquiridas.TabIndex = 15;
            this.gbpAdquiridas.TabStop = false;
            this.gbpAdquiridas.Tag = "2_9";
            this.gbpAdquiridas.Text = "ADQUIRIDAS";
            // 
            // gpbPrecoFator
            // 
            this.gpbPrecoFator.Controls.Add(this.lblFatorCotacao);
            this.gpbPrecoFator.Controls.Add(this.cboFatorCotacao);
            this.gpbPrecoFator.Controls.Add(this.mtxtPrecoMedioPonderadoAdquiridas);
            this.gpbPrecoFator.Controls.Add(this.lblPrecoMedioPonderado);
            this.gpbPrecoFator.Location = new System.Drawing.Point(162, 9);
            this.gpbPrecoFator.Name = "gpbPrecoFator";
            this.gpbPrecoFator.Size = new System.Drawing.Size(294, 56);
            this.gpbPrecoFator.TabIndex = 17;
            this.gpbPrecoFator.TabStop = false;
            // 
            // lblFatorCotacao
            // 
            this.lblFatorCotacao.AutoSize = true;
            this.lblFatorCotacao.Location = new System.Drawing.Point(170, 10);
            this.lblFatorCotacao.Name = "lblFatorCotacao";
            this.lblFatorCotacao.Size = new System.Drawing.Size(121, 17);
            this.lblFatorCotacao.TabIndex = 411;
            this.lblFatorCotacao.Tag = "2_6";
            this.lblFatorCotacao.Text = "FATOR_DE_COTAção";
            this.lblFatorCotacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboFatorCotacao
            // 
            this.cboFatorCotacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFatorCotacao.FormattingEnabled = true;
            this.cboFatorCotacao.Location = new System.Drawing.Point(172, 31);
            this.cboFatorCotacao.Name = "cboFatorCotacao";
            this.cboFatorCotacao.Size = new System.Drawing.Size(118, 21);
            this.cboFatorCotacao.TabIndex = 19;
            this.cboFatorCotacao.SelectedIndexChanged += new System.EventHandler(this.cboFatorCotacao_SelectedIndexChanged);
            this.cboFatorCotacao.Leave += new System.EventHandler(this.cboFatorCotacao_Leave);
            this.cboFatorCotacao.Validated += new System.EventHandler(this.cboFatorCotacao_Validated);
            // 
            // mtxtPrecoMedioPonderadoAdquiridas
            // 
            this.mtxtPrecoMedioPonderadoAdquiridas.Location = new System.Drawing.Point(5, 32);
            this.mtxtPrecoMedioPonderadoAdquiridas.MaxLength = 20;
            this.mtxtPrecoMedioPonderadoAdquiridas.Name = "mtxtPrecoMedioPonderadoAdquiridas";
            this.mtxtPrecoMedioPonderadoAdquiridas.Size = new System.Drawing.Size(161, 20);
            this.mtxtPrecoMedioPonderadoAdquiridas.TabIndex = 18;
            this.mtxtPrecoMedioPonderadoAdquiridas.Text = "0,00";
            this.mtxtPrecoMedioPonderadoAdquiridas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPrecoMedioPonderadoAdquiridas.Validated += new System.EventHandler(this.mtxtPrecoMedioPonderadoAdquiridas_Validated);
            this.mtxtPrecoMedioPonderadoAdquiridas.Leave += new System.EventHandler(this.mtxtPrecoMedioPonderadoAdquiridas_Leave);
            // 
            // lblPrecoMedioPonderado
            // 
            this.lblPrecoMedioPonderado.AutoSize = true;
            this.lblPrecoMedioPonderado.Location = new System.Drawing.Point(6, 13);
            this.lblPrecoMedioPonderado.Name = "lblPrecoMedioPonderado";
            this.lblPrecoMedioPonderado.Size = new System.Drawing.Size(138, 13);
            this.lblPrecoMedioPonderado.TabIndex = 408;
            this.lblPrecoMedioPonderado.Tag = "2_4";
            this.lblPrecoMedioPonderado.Text = "Preço Médio Ponderado";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(613, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 422;
            this.label1.Tag = "1_1_4_5";
            this.label1.Text = "(%)";
            // 
            // lblPorcentagemAcoesCirculacaoAdquiridas
            // 
            this.lblPorcentagemAcoesCirculacaoAdquiridas.AutoSize = true;
            this.lblPorcentagemAcoesCirculacaoAdquiridas.Location = new System.Drawing.Point(457, 21);
            this.lblPorcentagemAcoesCirculacaoAdquiridas.Name = "lblPorcentagemAcoesCirculacaoAdquiridas";
            this.lblPorcentagemAcoesCirculacaoAdquiridas.Size = new System.Drawing.Size(156, 13);
            this.lblPorcentagemAcoesCirculacaoAdquiridas.TabIndex = 421;
            this.lblPorcentagemAcoesCirculacaoAdquiridas.Tag = "2_5";
            this.lblPorcentagemAcoesCirculacaoAdquiridas.Text = "Em Relação ao Total Aprovado";
            this.lblPorcentagemAcoesCirculacaoAdquiridas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mtxtPercentualAcoesCirculacaoAdquiridas
            // 
            this.mtxtPercentualAcoesCirculacaoAdquiridas.CasasDecimais = 6;
            this.mtxtPercentualAcoesCirculacaoAdquiridas.Location = new System.Drawing.Point(527, 42);
            this.mtxtPercentualAcoesCirculacaoAdquiridas.MaxLength = 10;
            this.mtxtPercentualAcoesCirculacaoAdquiridas.Name = "mtxtPercentualAcoesCirculacaoAdquiridas";
            this.mtxtPercentualAcoesCirculacaoAdquiridas.Size = new System.Drawing.Size(105, 20);
            this.mtxtPercentualAcoesCirculacaoAdquiridas.TabIndex = 20;
            this.mtxtPercentualAcoesCirculacaoAdquiridas.Text = "0,000000";
            this.mtxtPercentualAcoesCirculacaoAdquiridas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualAcoesCirculacaoAdquiridas.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Porcentagem;
            this.mtxtPercentualAcoesCirculacaoAdquiridas.ValorMaximo = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            this.mtxtPercentualAcoesCirculacaoAdquiridas.Validated += new System.EventHandler(this.mtxtPercentualAcoesCirculacaoAdquiridas_Validated);
            this.mtxtPercentualAcoesCirculacaoAdquiridas.Leave += new System.EventHandler(this.mtxtPercentualAcoesCirculacaoAdquiridas_Leave);
            // 
            // lblEscalaQuantidadeAcoesAdquiridas
            // 
            this.lblEscalaQuantidadeAcoesAdquiridas.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcoesAdquiridas.AutoSize = true;
            this.lblEscalaQuantidadeAcoesAdquiridas.Location = new System.Drawing.Point(100, 22);
            this.lblEscalaQuantidadeAcoesAdquiridas.Name = "lblEscalaQuantidadeAcoesAdquiridas";
            this.lblEscalaQuantidadeAcoesAdquiridas.Size = new System.Drawing.Size(61, 13);
            this.lblEscalaQuantidadeAcoesAdquiridas.TabIndex = 420;
            this.lblEscalaQuantidadeAcoesAdquiridas.Tag = "1_1_4_5";
            this.lblEscalaQuantidadeAcoesAdquiridas.Text = "(Unidades)";
            this.lblEscalaQuantidadeAcoesAdquiridas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblQuantidadeAcoesAdquiridas
            // 
            this.lblQuantidadeAcoesAdquiridas.AutoSize = true;
            this.lblQuantidadeAcoesAdquiridas.Location = new System.Drawing.Point(5, 22);
            this.lblQuantidadeAcoesAdquiridas.Name = "lblQuantidadeAcoesAdquiridas";
            this.lblQuantidadeAcoesAdquiridas.Size = new System.Drawing.Size(107, 13);
            this.lblQuantidadeAcoesAdquiridas.TabIndex = 419;
            this.lblQuantidadeAcoesAdquiridas.Tag = "2_3";
            this.lblQuantidadeAcoesAdquiridas.Text = "Quantidade Ações";
            this.lblQuantidadeAcoesAdquiridas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtQuantidadeAcoesAdquiridas
            // 
            this.mtxtQuantidadeAcoesAdquiridas.Location = new System.Drawing.Point(5, 40);
            this.mtxtQuantidadeAcoesAdquiridas.MaxLength = 17;
            this.mtxtQuantidadeAcoesAdquiridas.Name = "mtxtQuantidadeAcoesAdquiridas";
            this.mtxtQuantidadeAcoesAdquiridas.Size = new System.Drawing.Size(153, 20);
            this.mtxtQuantidadeAcoesAdquiridas.TabIndex = 16;
            this.mtxtQuantidadeAcoesAdquiridas.Text = "0";
            this.mtxtQuantidadeAcoesAdquiridas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeAcoesAdquiridas.Validated += new System.EventHandler(this.mtxtQuantidadeAcoesAdquiridas_Validated);
            this.mtxtQuantidadeAcoesAdquiridas.Leave += new System.EventHandler(this.mtxtQuantidadeAcoesAdquiridas_Leave);
            // 
            // cboEspecieAcoesAdquiridas
            // 
            this.cboEspecieAcoesAdquiridas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEspecieAcoesAdquiridas.FormattingEnabled = true;
            this.cboEspecieAcoesAdquiridas.Location = new System.Drawing.Point(10, 45);
            this.cboEspecieAcoesAdquiridas.Name = "cboEspecieAcoesAdquiridas";
            this.cboEspecieAcoesAdquiridas.Size = new System.Drawing.Size(112, 21);
            this.cboEspecieAcoesAdquiridas.TabIndex = 10;
            this.cboEspecieAcoesAdquiridas.SelectedIndexChanged += new System.EventHandler(this.cboEspecieAcoesAdquiridas_SelectedIndexChanged);
            this.cboEspecieAcoesAdquiridas.Leave += new System.EventHandler(this.cboEspecieAcoesAdquiridas_Leave);
            this.cboEspecieAcoesAdquiridas.Validated += new System.EventHandler(this.cboEspecieAcoesAdquiridas_Validated);
            // 
            // lblEspecieAcoesAdquiridas
            // 
            this.lblEspecieAcoesAdquiridas.AutoSize = true;
            this.lblEspecieAcoesAdquiridas.Location = new System.Drawing.Point(7, 28);
            this.lblEspecieAcoesAdquiridas.Name = "lblEspecieAcoesAdquiridas";
            this.lblEspecieAcoesAdquiridas.Size = new System.Drawing.Size(115, 13);
            this.lblEspecieAcoesAdquiridas.TabIndex = 408;
            this.lblEspecieAcoesAdquiridas.Tag = "2_1";
            this.lblEspecieAcoesAdquiridas.Text = "ESPECIE_DE_ACOES";
            // 
            // cboClasseAcoesAdquiridas
            // 
            this.cboClasseAcoesAdquiridas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasseAcoesAdquiridas.FormattingEnabled = true;
            this.cboClasseAcoesAdquiridas.Location = new System.Drawing.Point(10, 112);
            this.cboClasseAcoesAdquiridas.Name = "cboClasseAcoesAdquiridas";
            this.cboClasseAcoesAdquiridas.Size = new System.Drawing.Size(80, 21);
            this.cboClasseAcoesAdquiridas.TabIndex = 11;
            this.cboClasseAcoesAdquiridas.SelectedIndexChanged += new System.EventHandler(this.cboClasseAcoesAdquiridas_SelectedIndexChanged);
            this.cboClasseAcoesAdquiridas.Leave += new System.EventHandler(this.cboClasseAcoesAdquiridas_Leave);
            this.cboClasseAcoesAdquiridas.Validated += new System.EventHandler(this.cboClasseAcoesAdquiridas_Validated);
            // 
            // lblClasseAcaoAdquiridas
            // 
            this.lblClasseAcaoAdquiridas.AutoSize = true;
            this.lblClasseAcaoAdquiridas.Location = new System.Drawing.Point(7, 96);
            this.lblClasseAcaoAdquiridas.Name = "lblClasseAcaoAdquiridas";
            this.lblClasseAcaoAdquiridas.Size = new System.Drawing.Size(83, 13);
            this.lblClasseAcaoAdquiridas.TabIndex = 404;
            this.lblClasseAcaoAdquiridas.Tag = "2_2";
            this.lblClasseAcaoAdquiridas.Text = "CLASSE_ACAO";
            // 
            // dtgAcoesAdquiridas
            // 
            this.dtgAcoesAdquiridas.BackColor = System.Drawing.Color.Transparent;
            this.dtgAcoesAdquiridas.DataGridDataSource = null;
            this.dtgAcoesAdquiridas.EstaCarregando = false;
            this.dtgAcoesAdquiridas.Location = new System.Drawing.Point(9, 496);
            this.dtgAcoesAdquiridas.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgAcoesAdquiridas.Name = "dtgAcoesAdquiridas";
            this.dtgAcoesAdquiridas.Size = new System.Drawing.Size(816, 134);
            this.dtgAcoesAdquiridas.TabIndex = 21;
            this.dtgAcoesAdquiridas.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dtgAcoesAdquiridas.BotaoIncluirClick += new System.EventHandler(this.dtgAcoesAdquiridas_BotaoIncluirClick);
            this.dtgAcoesAdquiridas.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dtgAcoesAdquiridas_DataGridRowSelected);
            this.dtgAcoesAdquiridas.BotaoExcluirClick += new System.EventHandler(this.dtgAcoesAdquiridas_BotaoExcluirClick);
            this.dtgAcoesAdquiridas.BotaoSalvarClick += new System.EventHandler(this.dtgAcoesAdquiridas_BotaoSalvarClick);
            // 
            // bttSalvar
            // 
            this.bttSalvar.Location = new System.Drawing.Point(752, 636);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 22;
            this.bttSalvar.Tag = "3";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // FormularioPlanoRecompraNovo
            // 
            this.ClientSize = new System.Drawing.Size(833, 664);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.dtgAcoesAdquiridas);
            this.Controls.Add(this.gpbAcoesAdquiridas);
            this.Controls.Add(this.dtgPlanoRecompra);
            this.Controls.Add(this.gpbPlanoRecompra);
            this.Name = "FormularioPlanoRecompraNovo";
            this.Caption = "PLANO_DE_RECOMPRA";
            this.Load += new System.EventHandler(this.FormularioPlanoRecompraNovo_Load);
            this.Shown += new System.EventHandler(this.FormularioPlanoRecompraNovo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.gpbPlanoRecompra.ResumeLayout(false);
            this.gpbPlanoRecompra.PerformLayout();
            this.gpbPeriodoRecompra.ResumeLayout(false);
            this.gpbPeriodoRecompra.PerformLayout();
            this.gpbAcoesAdquiridas.ResumeLayout(false);
            this.gpbAcoesAdquiridas.PerformLayout();
            this.gbpPrevistas.ResumeLayout(false);
            this.gbpPrevistas.PerformLayout();
            this.gbpAdquiridas.ResumeLayout(false);
            this.gbpAdquiridas.PerformLayout();
            this.gpbPrecoFator.ResumeLayout(false);
            this.gpbPrecoFator.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gpbPlanoRecompra;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCaracteristica;
        private MetroFramework.Controls.MetroLabel lblCaracteristica;
        private MetroFramework.Controls.MetroLabel lblEscalaReservaLucros;
        private MetroFramework.Controls.MetroLabel lblReservasLucrosParaRecompensa;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtReservaLucros;
        private System.Windows.Forms.GroupBox gpbPeriodoRecompra;
        private MetroFramework.Controls.MetroLabel lblDataFinal;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataFinalPeriodo;
        private MetroFramework.Controls.MetroLabel lblDataInicial;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataInicialPeriodo;
        private MetroFramework.Controls.MetroLabel lblDataDeliberacao;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataDeliberacao;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dtgPlanoRecompra;
        private System.Windows.Forms.GroupBox gpbAcoesAdquiridas;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboEspecieAcoesAdquiridas;
        private MetroFramework.Controls.MetroLabel lblEspecieAcoesAdquiridas;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboClasseAcoesAdquiridas;
        private MetroFramework.Controls.MetroLabel lblClasseAcaoAdquiridas;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dtgAcoesAdquiridas;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private System.Windows.Forms.GroupBox gbpPrevistas;
        private System.Windows.Forms.GroupBox gbpAdquiridas;
        private MetroFramework.Controls.MetroLabel label1;
        private MetroFramework.Controls.MetroLabel lblPorcentagemAcoesCirculacaoAdquiridas;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPercentualAcoesCirculacaoAdquiridas;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeAcoesAdquiridas;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcoesAdquiridas;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtQuantidadeAcoesAdquiridas;
        private System.Windows.Forms.GroupBox gpbPrecoFator;
        private MetroFramework.Controls.MetroLabel lblFatorCotacao;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboFatorCotacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPrecoMedioPonderadoAdquiridas;
        private MetroFramework.Controls.MetroLabel lblPrecoMedioPonderado;
        private MetroFramework.Controls.MetroLabel label4;
        private MetroFramework.Controls.MetroLabel lblPorcentagemAcoesCirculacaoPrevistas;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPercentualAcoesCirculacaoPrevistas;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeAcoesPrevistas;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcoesPrevistas;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtQuantidadeAcoesPrevistas;
    }
}
