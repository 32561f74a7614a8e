namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016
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

        #region metodos abstratos

        private void InitializeComponent()
        {
            this.grpValorMobiliario = new System.Windows.Forms.GroupBox();
            this.txbDescricaoValoresMobiliarios = new Controles.TextBoxPadrao();
            this.cmbClasseAcaoPreferencial = new Controles.ComboBoxPadrao();
            this.cmbValorMobiliario = new Controles.ComboBoxPadrao();
            this.cmbEspecieAcao = new Controles.ComboBoxPadrao();
            this.lblClasseAcaoPreferencial = new MetroFramework.Controls.MetroLabel();
            this.lblEspecieAcao = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoValoresMobiliarios = new MetroFramework.Controls.MetroLabel();
            this.lblValorMobiliario = new MetroFramework.Controls.MetroLabel();
            this.grpMovimentacao = new System.Windows.Forms.GroupBox();
            this.lblPrecoMedioPonderado = new MetroFramework.Controls.MetroLabel();
            this.lblMoedaPrecoMedio = new MetroFramework.Controls.MetroLabel();
            this.lblRelacaoAcoesCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblFatorCotacao = new MetroFramework.Controls.MetroLabel();
            this.cboFatorCotacao = new Controles.ComboBoxPadrao();
            this.mtxtPorcentagemRelacaoAcoesCirculacao = new Controles.TextBoxValor();
            this.txbQuantidadeFisicaSaldoFinal = new Controles.TextBoxNumerico();
            this.txbQuantidadeFisicaCancelamento = new Controles.TextBoxNumerico();
            this.txbQuantidadeFisicaAlienacao = new Controles.TextBoxNumerico();
            this.txbQuantidadeFisicaAquisicao = new Controles.TextBoxNumerico();
            this.txbQuantidadeFisicaSaldoInicial = new Controles.TextBoxNumerico();
            this.txbPrecoMedioAlienacao = new Controles.TextBoxValor();
            this.txbPrecoMedioAquisicao = new Controles.TextBoxValor();
            this.lblSaldoFinal = new MetroFramework.Controls.MetroLabel();
            this.lblCancelamento = new MetroFramework.Controls.MetroLabel();
            this.lblAlienacao = new MetroFramework.Controls.MetroLabel();
            this.lblAquisicao = new MetroFramework.Controls.MetroLabel();
            this.lblSaldoInicial = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidade = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidade = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Controles.ButtonPadrao();
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.cmbExercicioSocial = new Controles.ComboBoxPadrao();

            this.grdMovimentacaoValores = new Controles.GridViewCustomizado();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpValorMobiliario.SuspendLayout();
            this.grpMovimentacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpValorMobiliario
            // 
            this.grpValorMobiliario.Controls.Add(this.txbDescricaoValoresMobiliarios);
            this.grpValorMobiliario.Controls.Add(this.cmbClasseAcaoPreferencial);
            this.grpValorMobiliario.Controls.Add(this.cmbValorMobiliario);
            this.grpValorMobiliario.Controls.Add(this.cmbEspecieAcao);
            this.grpValorMobiliario.Controls.Add(this.lblClasseAcaoPreferencial);
            this.grpValorMobiliario.Controls.Add(this.lblEspecieAcao);
            this.grpValorMobiliario.Controls.Add(this.lblDescricaoValoresMobiliarios);
            this.grpValorMobiliario.Controls.Add(this.lblValorMobiliario);
            this.grpValorMobiliario.Location = new System.Drawing.Point(5, 60);
            this.grpValorMobiliario.Name = "grpValorMobiliario";
            this.grpValorMobiliario.Size = new System.Drawing.Size(729, 77);
            this.grpValorMobiliario.TabIndex = 182;
            this.grpValorMobiliario.TabStop = false;
            this.grpValorMobiliario.Tag = "2";
            this.grpValorMobiliario.Text = "VALOR_MOBILIARIO";
            // 
            // txbDescricaoValoresMobiliarios
            // 
            this.txbDescricaoValoresMobiliarios.Location = new System.Drawing.Point(456, 41);
            this.txbDescricaoValoresMobiliarios.MaxLength = 30;
            this.txbDescricaoValoresMobiliarios.Name = "txbDescricaoValoresMobiliarios";
            this.txbDescricaoValoresMobiliarios.Size = new System.Drawing.Size(264, 20);
            this.txbDescricaoValoresMobiliarios.TabIndex = 4;
            this.txbDescricaoValoresMobiliarios.Leave += new System.EventHandler(this.txbDescricaoValoresMobiliarios_Leave);
            // 
            // cmbClasseAcaoPreferencial
            // 
            this.cmbClasseAcaoPreferencial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClasseAcaoPreferencial.FormattingEnabled = true;
            this.cmbClasseAcaoPreferencial.Location = new System.Drawing.Point(316, 41);
            this.cmbClasseAcaoPreferencial.Name = "cmbClasseAcaoPreferencial";
            this.cmbClasseAcaoPreferencial.Size = new System.Drawing.Size(134, 21);
            this.cmbClasseAcaoPreferencial.TabIndex = 3;
            this.cmbClasseAcaoPreferencial.SelectedIndexChanged += new System.EventHandler(this.cboClasseAcaoPreferencial_SelectedIndexChanged);
            this.cmbClasseAcaoPreferencial.Leave += new System.EventHandler(this.cmbClasseAcaoPreferencial_Leave);
            // 
            // cmbValorMobiliario
            // 
            this.cmbValorMobiliario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValorMobiliario.FormattingEnabled = true;
            this.cmbValorMobiliario.Location = new System.Drawing.Point(11, 41);
            this.cmbValorMobiliario.Name = "cmbValorMobiliario";
            this.cmbValorMobiliario.Size = new System.Drawing.Size(198, 21);
            this.cmbValorMobiliario.TabIndex = 1;
            this.cmbValorMobiliario.SelectedIndexChanged += new System.EventHandler(this.cmbValorMobiliario_SelectedIndexChanged);
            this.cmbValorMobiliario.Leave += new System.EventHandler(this.cmbValorMobiliario_Leave);
            // 
            // cmbEspecieAcao
            // 
            this.cmbEspecieAcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEspecieAcao.FormattingEnabled = true;
            this.cmbEspecieAcao.Location = new System.Drawing.Point(215, 41);
            this.cmbEspecieAcao.Name = "cmbEspecieAcao";
            this.cmbEspecieAcao.Size = new System.Drawing.Size(94, 21);
            this.cmbEspecieAcao.TabIndex = 2;
            this.cmbEspecieAcao.SelectedIndexChanged += new System.EventHandler(this.cmbEspecieAcao_SelectedIndexChanged);
            this.cmbEspecieAcao.Leave += new System.EventHandler(this.cmbEspecieAcao_Leave);
            // 
            // lblClasseAcaoPreferencial
            // 
            this.lblClasseAcaoPreferencial.AutoSize = true;
            this.lblClasseAcaoPreferencial.Location = new System.Drawing.Point(313, 25);
            this.lblClasseAcaoPreferencial.Name = "lblClasseAcaoPreferencial";
            this.lblClasseAcaoPreferencial.Size = new System.Drawing.Size(133, 13);
            this.lblClasseAcaoPreferencial.TabIndex = 28;
            this.lblClasseAcaoPreferencial.Tag = "2_3";
            this.lblClasseAcaoPreferencial.Text = "Classe Ação Preferencial";
            // 
            // lblEspecieAcao
            // 
            this.lblEspecieAcao.AutoSize = true;
            this.lblEspecieAcao.Location = new System.Drawing.Point(212, 25);
            this.lblEspecieAcao.Name = "lblEspecieAcao";
            this.lblEspecieAcao.Size = new System.Drawing.Size(88, 13);
            this.lblEspecieAcao.TabIndex = 26;
            this.lblEspecieAcao.Tag = "2_2";
            this.lblEspecieAcao.Text = "Especie de Ação";
            // 
            // lblDescricaoValoresMobiliarios
            // 
            this.lblDescricaoValoresMobiliarios.AutoSize = true;
            this.lblDescricaoValoresMobiliarios.Location = new System.Drawing.Point(453, 25);
            this.lblDescricaoValoresMobiliarios.Name = "lblDescricaoValoresMobiliarios";
            this.lblDescricaoValoresMobiliarios.Size = new System.Drawing.Size(200, 13);
            this.lblDescricaoValoresMobiliarios.TabIndex = 22;
            this.lblDescricaoValoresMobiliarios.Tag = "2_4";
            this.lblDescricaoValoresMobiliarios.Text = "DESCRICAO_VALORES_MOBILIARIOS";
            // 
            // lblValorMobiliario
            // 
            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new System.Drawing.Point(8, 25);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new System.Drawing.Size(111, 13);
            this.lblValorMobiliario.TabIndex = 24;
            this.lblValorMobiliario.Tag = "2_1";
            this.lblValorMobiliario.Text = "VALOR_MOBILIARIO";
            // 
            // grpMovimentacao
            // 
            this.grpMovimentacao.Controls.Add(this.label1);
            this.grpMovimentacao.Controls.Add(this.lblPrecoMedioPonderado);
            this.grpMovimentacao.Controls.Add(this.lblMoedaPrecoMedio);
            this.grpMovimentacao.Controls.Add(this.lblRelacaoAcoesCirculacao);
            this.grpMovimentacao.Controls.Add(this.lblFatorCotacao);
            this.grpMovimentacao.Controls.Add(this.cboFatorCotacao);
            this.grpMovimentacao.Controls.Add(this.mtxtPorcentagemRelacaoAcoesCirculacao);
            this.grpMovimentacao.Controls.Add(this.txbQuantidadeFisicaSaldoFinal);
            this.grpMovimentacao.Controls.Add(this.txbQuantidadeFisicaCancelamento);
            this.grpMovimentacao.Controls.Add(this.txbQuantidadeFisicaAlienacao);
            this.grpMovimentacao.Controls.Add(this.txbQuantidadeFisicaAquisicao);
            this.grpMovimentacao.Controls.Add(this.txbQuantidadeFisicaSaldoInicial);
            this.grpMovimentacao.Controls.Add(this.txbPrecoMedioAlienacao);
            this.grpMovimentacao.Controls.Add(this.txbPrecoMedioAquisicao);
            this.grpMovimentacao.Controls.Add(this.lblSaldoFinal);
            this.grpMovimentacao.Controls.Add(this.lblCancelamento);
            this.grpMovimentacao.Controls.Add(this.lblAlienacao);
            this.grpMovimentacao.Controls.Add(this.lblAquisicao);
            this.grpMovimentacao.Controls.Add(this.lblSaldoInicial);
            this.grpMovimentacao.Controls.Add(this.lblEscalaQuantidade);
            this.grpMovimentacao.Controls.Add(this.lblQuantidade);
            this.grpMovimentacao.Location = new System.Drawing.Point(6, 142);
            this.grpMovimentacao.Name = "grpMovimentacao";
            this.grpMovimentacao.Size = new System.Drawing.Size(729, 170);
            this.grpMovimentacao.TabIndex = 183;
            this.grpMovimentacao.TabStop = false;
            this.grpMovimentacao.Tag = "3";
            this.grpMovimentacao.Text = "MOVIMENTACAO";
            // 
            // lblPrecoMedioPonderado
            // 
            this.lblPrecoMedioPonderado.AutoSize = true;
            this.lblPrecoMedioPonderado.Location = new System.Drawing.Point(363, 42);
            this.lblPrecoMedioPonderado.Name = "lblPrecoMedioPonderado";
            this.lblPrecoMedioPonderado.Size = new System.Drawing.Size(240, 16);
            this.lblPrecoMedioPonderado.TabIndex = 418;
            this.lblPrecoMedioPonderado.Tag = "3_3";
            this.lblPrecoMedioPonderado.Text = "PRECO_MEDIO_PONDERADO";
            // 
            // lblMoedaPrecoMedio
            // 
            this.lblMoedaPrecoMedio.AutoSize = true;
            this.lblMoedaPrecoMedio.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaPrecoMedio.Location = new System.Drawing.Point(605, 42);
            this.lblMoedaPrecoMedio.Name = "lblMoedaPrecoMedio";
            this.lblMoedaPrecoMedio.Size = new System.Drawing.Size(47, 16);
            this.lblMoedaPrecoMedio.TabIndex = 417;
            this.lblMoedaPrecoMedio.Tag = "1_1_4_5";
            this.lblMoedaPrecoMedio.Text = "(REAIS)";
            this.lblMoedaPrecoMedio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRelacaoAcoesCirculacao
            // 
            this.lblRelacaoAcoesCirculacao.AutoSize = true;
            this.lblRelacaoAcoesCirculacao.Location = new System.Drawing.Point(363, 116);
            this.lblRelacaoAcoesCirculacao.Name = "lblRelacaoAcoesCirculacao";
            this.lblRelacaoAcoesCirculacao.Size = new System.Drawing.Size(208, 16);
            this.lblRelacaoAcoesCirculacao.TabIndex = 414;
            this.lblRelacaoAcoesCirculacao.Tag = "3_10";
            this.lblRelacaoAcoesCirculacao.Text = "RELACAO_ACOES_VLRES_MOBILIARIOS";
            this.lblRelacaoAcoesCirculacao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFatorCotacao
            // 
            this.lblFatorCotacao.AutoSize = true;
            this.lblFatorCotacao.Location = new System.Drawing.Point(363, 16);
            this.lblFatorCotacao.Name = "lblFatorCotacao";
            this.lblFatorCotacao.Size = new System.Drawing.Size(121, 13);
            this.lblFatorCotacao.TabIndex = 415;
            this.lblFatorCotacao.Tag = "3_9";
            this.lblFatorCotacao.Text = "FATOR_DE_COTAção";
            this.lblFatorCotacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboFatorCotacao
            // 
            this.cboFatorCotacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFatorCotacao.FormattingEnabled = true;
            this.cboFatorCotacao.Location = new System.Drawing.Point(490, 13);
            this.cboFatorCotacao.Name = "cboFatorCotacao";
            this.cboFatorCotacao.Size = new System.Drawing.Size(130, 21);
            this.cboFatorCotacao.TabIndex = 10;
            this.cboFatorCotacao.SelectedIndexChanged += new System.EventHandler(this.cboFatorCotacao_SelectedIndexChanged);
            this.cboFatorCotacao.Leave += new System.EventHandler(this.cboFatorCotacao_Leave);
            // 
            // mtxtPorcentagemRelacaoAcoesCirculacao
            // 
            this.mtxtPorcentagemRelacaoAcoesCirculacao.CasasDecimais = 6;
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Location = new System.Drawing.Point(366, 135);
            this.mtxtPorcentagemRelacaoAcoesCirculacao.MaxLength = 10;
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Name = "mtxtPorcentagemRelacaoAcoesCirculacao";
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Size = new System.Drawing.Size(286, 20);
            this.mtxtPorcentagemRelacaoAcoesCirculacao.TabIndex = 13;
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Text = "0,000000";
            this.mtxtPorcentagemRelacaoAcoesCirculacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPorcentagemRelacaoAcoesCirculacao.TextBoxValorModo = Controles.TextBoxValorModo.Normal;
            this.mtxtPorcentagemRelacaoAcoesCirculacao.ValorMaximo = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mtxtPorcentagemRelacaoAcoesCirculacao.Leave += new System.EventHandler(this.mtxtPorcentagemRelacaoAcoesCirculacao_Leave);

            // 
            // txbQuantidadeFisicaSaldoFinal
            // 
            this.txbQuantidadeFisicaSaldoFinal.Enabled = false;
            this.txbQuantidadeFisicaSaldoFinal.Location = new System.Drawing.Point(144, 139);
            this.txbQuantidadeFisicaSaldoFinal.MaxLength = 9;
            this.txbQuantidadeFisicaSaldoFinal.Name = "txbQuantidadeFisicaSaldoFinal";
            this.txbQuantidadeFisicaSaldoFinal.ReadOnly = true;
            this.txbQuantidadeFisicaSaldoFinal.Size = new System.Drawing.Size(199, 20);
            this.txbQuantidadeFisicaSaldoFinal.TabIndex = 9;
            this.txbQuantidadeFisicaSaldoFinal.Text = "0";
            this.txbQuantidadeFisicaSaldoFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbQuantidadeFisicaCancelamento
            // 
            this.txbQuantidadeFisicaCancelamento.Location = new System.Drawing.Point(144, 113);
            this.txbQuantidadeFisicaCancelamento.MaxLength = 17;
            this.txbQuantidadeFisicaCancelamento.Name = "txbQuantidadeFisicaCancelamento";
            this.txbQuantidadeFisicaCancelamento.Size = new System.Drawing.Size(199, 20);
            this.txbQuantidadeFisicaCancelamento.TabIndex = 8;
            this.txbQuantidadeFisicaCancelamento.Text = "0";
            this.txbQuantidadeFisicaCancelamento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // txbQuantidadeFisicaAlienacao
            // 
            this.txbQuantidadeFisicaAlienacao.Location = new System.Drawing.Point(144, 87);
            this.txbQuantidadeFisicaAlienacao.MaxLength = 17;
            this.txbQuantidadeFisicaAlienacao.Name = "txbQuantidadeFisicaAlienacao";
            this.txbQuantidadeFisicaAlienacao.Size = new System.Drawing.Size(199, 20);
            this.txbQuantidadeFisicaAlienacao.TabIndex = 7;
            this.txbQuantidadeFisicaAlienacao.Text = "0";
            this.txbQuantidadeFisicaAlienacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbQuantidadeFisicaAlienacao.Leave += new System.EventHandler(this.txbQuantidadeFisicaAlienacao_Leave);
            // 
            // txbQuantidadeFisicaAquisicao
            // 
            this.txbQuantidadeFisicaAquisicao.Location = new System.Drawing.Point(144, 61);
            this.txbQuantidadeFisicaAquisicao.MaxLength = 17;
            this.txbQuantidadeFisicaAquisicao.Name = "txbQuantidadeFisicaAquisicao";
            this.txbQuantidadeFisicaAquisicao.Size = new System.Drawing.Size(199, 20);
            this.txbQuantidadeFisicaAquisicao.TabIndex = 6;
            this.txbQuantidadeFisicaAquisicao.Text = "0";
            this.txbQuantidadeFisicaAquisicao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbQuantidadeFisicaAquisicao.Leave += new System.EventHandler(this.txbQuantidadeFisicaAquisicao_Leave);
            // 
            // txbQuantidadeFisicaSaldoInicial
            // 
            this.txbQuantidadeFisicaSaldoInicial.Location = new System.Drawing.Point(144, 35);
            this.txbQuantidadeFisicaSaldoInicial.MaxLength = 17;
            this.txbQuantidadeFisicaSaldoInicial.Name = "txbQuantidadeFisicaSaldoInicial";
            this.txbQuantidadeFisicaSaldoInicial.Size = new System.Drawing.Size(199, 20);
            this.txbQuantidadeFisicaSaldoInicial.TabIndex = 5;
            this.txbQuantidadeFisicaSaldoInicial.Text = "0";
            this.txbQuantidadeFisicaSaldoInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbQuantidadeFisicaSaldoInicial.Leave += new System.EventHandler(this.txbQuantidadeFisicaSaldoInicial_Leave);
            // 
            // txbPrecoMedioAlienacao
            // 
            this.txbPrecoMedioAlienacao.BackColor = System.Drawing.SystemColors.Window;
            this.txbPrecoMedioAlienacao.Location = new System.Drawing.Point(366, 87);
            this.txbPrecoMedioAlienacao.MaxLength = 15;
            this.txbPrecoMedioAlienacao.Name = "txbPrecoMedioAlienacao";
            this.txbPrecoMedioAlienacao.ReadOnly = true;
            this.txbPrecoMedioAlienacao.Size = new System.Drawing.Size(286, 20);
            this.txbPrecoMedioAlienacao.TabIndex = 12;
            this.txbPrecoMedioAlienacao.Text = "0,00";
            this.txbPrecoMedioAlienacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoMedioAlienacao.Leave += new System.EventHandler(this.txbPrecoMedioAlienacao_Leave);
            // 
            // txbPrecoMedioAquisicao
            // 
            this.txbPrecoMedioAquisicao.BackColor = System.Drawing.SystemColors.Window;
            this.txbPrecoMedioAquisicao.Location = new System.Drawing.Point(366, 61);
            this.txbPrecoMedioAquisicao.MaxLength = 15;
            this.txbPrecoMedioAquisicao.Name = "txbPrecoMedioAquisicao";
            this.txbPrecoMedioAquisicao.ReadOnly = true;
            this.txbPrecoMedioAquisicao.Size = new System.Drawing.Size(286, 20);
            this.txbPrecoMedioAquisicao.TabIndex = 11;
            this.txbPrecoMedioAquisicao.Text = "0,00";
            this.txbPrecoMedioAquisicao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPrecoMedioAquisicao.Leave += new System.EventHandler(this.txbPrecoMedioAquisicao_Leave);
            // 
            // lblSaldoFinal
            // 
            this.lblSaldoFinal.AutoSize = true;
            this.lblSaldoFinal.Location = new System.Drawing.Point(13, 142);
            this.lblSaldoFinal.Name = "lblSaldoFinal";
            this.lblSaldoFinal.Size = new System.Drawing.Size(122, 13);
            this.lblSaldoFinal.TabIndex = 207;
            this.lblSaldoFinal.Tag = "3_8";
            this.lblSaldoFinal.Text = "QUANTIDADE_FINAL";
            this.lblSaldoFinal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCancelamento
            // 
            this.lblCancelamento.AutoSize = true;
            this.lblCancelamento.Location = new System.Drawing.Point(6, 116);
            this.lblCancelamento.Name = "lblCancelamento";
            this.lblCancelamento.Size = new System.Drawing.Size(129, 17);
            this.lblCancelamento.TabIndex = 203;
            this.lblCancelamento.Tag = "3_7";
            this.lblCancelamento.Text = "QUANTIDADE_CANCELAMENTO";
            this.lblCancelamento.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAlienacao
            // 
            this.lblAlienacao.AutoSize = true;
            this.lblAlienacao.Location = new System.Drawing.Point(10, 90);
            this.lblAlienacao.Name = "lblAlienacao";
            this.lblAlienacao.Size = new System.Drawing.Size(125, 17);
            this.lblAlienacao.TabIndex = 199;
            this.lblAlienacao.Tag = "3_6";
            this.lblAlienacao.Text = "QUANTIDADE_ALIENACAO";
            this.lblAlienacao.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAquisicao
            // 
            this.lblAquisicao.AutoSize = true;
            this.lblAquisicao.Location = new System.Drawing.Point(9, 64);
            this.lblAquisicao.Name = "lblAquisicao";
            this.lblAquisicao.Size = new System.Drawing.Size(126, 17);
            this.lblAquisicao.TabIndex = 195;
            this.lblAquisicao.Tag = "3_5";
            this.lblAquisicao.Text = "QUANTIDADE_AQUISICAO";
            this.lblAquisicao.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSaldoInicial
            // 
            this.lblSaldoInicial.AutoSize = true;
            this.lblSaldoInicial.Location = new System.Drawing.Point(6, 42);
            this.lblSaldoInicial.Name = "lblSaldoInicial";
            this.lblSaldoInicial.Size = new System.Drawing.Size(129, 16);
            this.lblSaldoInicial.TabIndex = 194;
            this.lblSaldoInicial.Tag = "3_4";
            this.lblSaldoInicial.Text = "QUANTIDADE_INICIAL";
            this.lblSaldoInicial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEscalaQuantidade
            // 
            this.lblEscalaQuantidade.AutoSize = true;
            this.lblEscalaQuantidade.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidade.Location = new System.Drawing.Point(276, 16);
            this.lblEscalaQuantidade.Name = "lblEscalaQuantidade";
            this.lblEscalaQuantidade.Size = new System.Drawing.Size(69, 13);
            this.lblEscalaQuantidade.TabIndex = 184;
            this.lblEscalaQuantidade.Tag = "1_1_4_5";
            this.lblEscalaQuantidade.Text = "(Unidades)";
            this.lblEscalaQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new System.Drawing.Point(141, 16);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new System.Drawing.Size(68, 13);
            this.lblQuantidade.TabIndex = 183;
            this.lblQuantidade.Tag = "3_1";
            this.lblQuantidade.Text = "Quantidade";
            this.lblQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(662, 558);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 15;
            this.btnSalvar.Tag = "4";
            this.btnSalvar.Text = "SALVAR";
            // 
            // lblExercicioSocial
            // 
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(3, 15);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(108, 13);
            this.lblExercicioSocial.TabIndex = 29;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            // 
            // cmbExercicioSocial
            // 
            this.cmbExercicioSocial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExercicioSocial.FormattingEnabled = true;
            this.cmbExercicioSocial.Location = new System.Drawing.Point(6, 31);
            this.cmbExercicioSocial.Name = "cmbExercicioSocial";
            this.cmbExercicioSocial.Size = new System.Drawing.Size(209, 21);
            this.cmbExercicioSocial.TabIndex = 0;
            this.cmbExercicioSocial.SelectedIndexChanged += new System.EventHandler(this.cmbExercicioSocial_SelectedIndexChanged);
            this.cmbExercicioSocial.Leave += new System.EventHandler(this.cmbExercicioSocial_Leave);
            // 
            // grdMovimentacaoValores
            // 
            this.grdMovimentacaoValores.BackColor = System.Drawing.Color.Transparent;
            this.grdMovimentacaoValores.DataGridDataSource = null;
            this.grdMovimentacaoValores.EstaCarregando = false;
            this.grdMovimentacaoValores.Location = new System.Drawing.Point(6, 318);
            this.grdMovimentacaoValores.MensagemErro = "CERTEZA_EXCLUIR";
            this.grdMovimentacaoValores.Name = "grdMovimentacaoValores";
            this.grdMovimentacaoValores.Size = new System.Drawing.Size(729, 237);
            this.grdMovimentacaoValores.TabIndex = 14;
            this.grdMovimentacaoValores.TituloMensagemErro = "EXCLUIR_ITEM";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(631, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 426;
            this.label1.Tag = "1_1_4_5";
            this.label1.Text = "(%)";
            // 
            // FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016
            // 
            this.ClientSize = new System.Drawing.Size(782, 593);
            this.Controls.Add(this.cmbExercicioSocial);
            this.Controls.Add(this.lblExercicioSocial);
            this.Controls.Add(this.grdMovimentacaoValores);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.grpValorMobiliario);
            this.Controls.Add(this.grpMovimentacao);
            this.Name = "FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016";
            this.Caption = " ";
            this.Shown += new System.EventHandler(this.FormularioMovimentacaoValoresMobiliariosMantidosTesouraria_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpValorMobiliario.ResumeLayout(false);
            this.grpValorMobiliario.PerformLayout();
            this.grpMovimentacao.ResumeLayout(false);
            this.grpMovimentacao.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox grpValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblClasseAcaoPreferencial;
        private MetroFramework.Controls.MetroLabel lblEspecieAcao;
        private MetroFramework.Controls.MetroLabel lblValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblDescricaoValoresMobiliarios;
        private System.Windows.Forms.GroupBox grpMovimentacao;
        private MetroFramework.Controls.MetroLabel lblSaldoFinal;
        private MetroFramework.Controls.MetroLabel lblCancelamento;
        private MetroFramework.Controls.MetroLabel lblAlienacao;
        private MetroFramework.Controls.MetroLabel lblAquisicao;
        private MetroFramework.Controls.MetroLabel lblSaldoInicial;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidade;
        private MetroFramework.Controls.MetroLabel lblQuantidade;
        private Controles.GridViewCustomizado grdMovimentacaoValores;
        private Controles.ButtonPadrao btnSalvar;
        private Controles.TextBoxNumerico txbQuantidadeFisicaSaldoInicial;
        private Controles.TextBoxValor txbPrecoMedioAlienacao;
        private Controles.TextBoxValor txbPrecoMedioAquisicao;
        private Controles.ComboBoxPadrao cmbClasseAcaoPreferencial;
        private Controles.ComboBoxPadrao cmbValorMobiliario;
        private Controles.ComboBoxPadrao cmbEspecieAcao;
        private Controles.TextBoxNumerico txbQuantidadeFisicaSaldoFinal;
        private Controles.TextBoxNumerico txbQuantidadeFisicaCancelamento;
        private Controles.TextBoxNumerico txbQuantidadeFisicaAlienacao;
        private Controles.TextBoxNumerico txbQuantidadeFisicaAquisicao;
        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private Controles.ComboBoxPadrao cmbExercicioSocial;
        private Controles.TextBoxPadrao txbDescricaoValoresMobiliarios;
        private MetroFramework.Controls.MetroLabel lblRelacaoAcoesCirculacao;
        private MetroFramework.Controls.MetroLabel lblFatorCotacao;
        private Controles.ComboBoxPadrao cboFatorCotacao;
        private Controles.TextBoxValor mtxtPorcentagemRelacaoAcoesCirculacao;
        private MetroFramework.Controls.MetroLabel lblMoedaPrecoMedio;
        private MetroFramework.Controls.MetroLabel lblPrecoMedioPonderado;
        private MetroFramework.Controls.MetroLabel label1;
    }
}
