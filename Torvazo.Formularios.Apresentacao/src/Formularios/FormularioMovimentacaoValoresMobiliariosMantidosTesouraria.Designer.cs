namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioMovimentacaoValoresMobiliariosMantidosTesouraria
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
            this.grpValorMobiliario = new System.Windows.Forms.GroupBox();
            this.txbDescricaoValoresMobiliarios = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cmbClasseAcaoPreferencial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbEspecieAcao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblClasseAcaoPreferencial = new MetroFramework.Controls.MetroLabel();
            this.lblEspecieAcao = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoValoresMobiliarios = new MetroFramework.Controls.MetroLabel();
            this.lblValorMobiliario = new MetroFramework.Controls.MetroLabel();
            this.grpMovimentacao = new System.Windows.Forms.GroupBox();
            this.txbQuantidadeFisicaSaldoFinal = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txbQuantidadeFisicaCancelamento = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txbQuantidadeFisicaAlienacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txbQuantidadeFisicaAquisicao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txbQuantidadeFisicaSaldoInicial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txbValorTotalSaldoFinal = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorTotalCancelamento = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorTotalAlienacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorTotalAquisicao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbValorTotalSaldInicial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbPrecoMedioSaldoFinal = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbPrecoMedioCancelamento = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbPrecoMedioAlienacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbPrecoMedioAquisicao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txbPrecoMedioSaldoInicial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblSaldoFinal = new MetroFramework.Controls.MetroLabel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.lblCancelamento = new MetroFramework.Controls.MetroLabel();
            this.lblAlienacao = new MetroFramework.Controls.MetroLabel();
            this.lblAquisicao = new MetroFramework.Controls.MetroLabel();
            this.lblSaldoInicial = new MetroFramework.Controls.MetroLabel();
            this.lblMoedaPrecoMedio = new MetroFramework.Controls.MetroLabel();
            this.lblMoedaValorTotal = new MetroFramework.Controls.MetroLabel();
            this.lblPreco = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidade = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidade = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.cmbExercicioSocial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.grdMovimentacaoValores = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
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
            this.grpMovimentacao.Controls.Add(this.txbQuantidadeFisicaSaldoFinal);
            this.grpMovimentacao.Controls.Add(this.txbQuantidadeFisicaCancelamento);
            this.grpMovimentacao.Controls.Add(this.txbQuantidadeFisicaAlienacao);
            this.grpMovimentacao.Controls.Add(this.txbQuantidadeFisicaAquisicao);
            this.grpMovimentacao.Controls.Add(this.txbQuantidadeFisicaSaldoInicial);
            this.grpMovimentacao.Controls.Add(this.txbValorTotalSaldoFinal);
            this.grpMovimentacao.Controls.Add(this.txbValorTotalCancelamento);
            this.grpMovimentacao.Controls.Add(this.txbValorTotalAlienacao);
            this.grpMovimentacao.Controls.Add(this.txbValorTotalAquisicao);
            this.grpMovimentacao.Controls.Add(this.txbValorTotalSaldInicial);
            this.grpMovimentacao.Controls.Add(this.txbPrecoMedioSaldoFinal);
            this.grpMovimentacao.Controls.Add(this.txbPrecoMedioCancelamento);
            this.grpMovimentacao.Controls.Add(this.txbPrecoMedioAlienacao);
            this.grpMovimentacao.Controls.Add(this.txbPrecoMedioAquisicao);
            this.grpMovimentacao.Controls.Add(this.txbPrecoMedioSaldoInicial);
            this.grpMovimentacao.Controls.Add(this.lblSaldoFinal);
            this.grpMovimentacao.Controls.Add(this.label2);
            this.grpMovimentacao.Controls.Add(this.lblCancelamento);
            this.grpMovimentacao.Controls.Add(this.lblAlienacao);
            this.grpMovimentacao.Controls.Add(this.lblAquisicao);
            this.grpMovimentacao.Controls.Add(this.lblSaldoInicial);
            this.grpMovimentacao.Controls.Add(this.lblMoedaPrecoMedio);
            this.grpMovimentacao.Controls.Add(this.lblMoedaValorTotal);
            this.grpMovimentacao.Controls.Add(this.lblPreco);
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
            // txbQuantidadeFisicaSaldoFinal
            // 
            this.txbQuantidadeFisicaSaldoFinal.Enabled = false;
            this.txbQuantidadeFisicaSaldoFinal.Location = new System.Drawing.Point(109, 139);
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
            this.txbQuantidadeFisicaCancelamento.Location = new System.Drawing.Point(109, 113);
            this.txbQuantidadeFisicaCancelamento.MaxLength = 17;
            this.txbQuantidadeFisicaCancelamento.Name = "txbQuantidadeFisicaCancelamento";
            this.txbQuantidadeFisicaCancelamento.Size = new System.Drawing.Size(199, 20);
            this.txbQuantidadeFisicaCancelamento.TabIndex = 8;
            this.txbQuantidadeFisicaCancelamento.Text = "0";
            this.txbQuantidadeFisicaCancelamento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbQuantidadeFisicaAlienacao
            // 
            this.txbQuantidadeFisicaAlienacao.Location = new System.Drawing.Point(109, 87);
            this.txbQuantidadeFisicaAlienacao.MaxLength = 17;
            this.txbQuantidadeFisicaAlienacao.Name = "txbQuantidadeFisicaAlienacao";
            this.txbQuantidadeFisicaAlienacao.Size = new System.Drawing.Size(199, 20);
            this.txbQuantidadeFisicaAlienacao.TabIndex = 7;
            this.txbQuantidadeFisicaAlienacao.Text = "0";
            this.txbQuantidadeFisicaAlienacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbQuantidadeFisicaAquisicao
            // 
            this.txbQuantidadeFisicaAquisicao.Location = new System.Drawing.Point(109, 61);
            this.txbQuantidadeFisicaAquisicao.MaxLength = 17;
            this.txbQuantidadeFisicaAquisicao.Name = "txbQuantidadeFisicaAquisicao";
            this.txbQuantidadeFisicaAquisicao.Size = new System.Drawing.Size(199, 20);
            this.txbQuantidadeFisicaAquisicao.TabIndex = 6;
            this.txbQuantidadeFisicaAquisicao.Text = "0";
            this.txbQuantidadeFisicaAquisicao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbQuantidadeFisicaSaldoInicial
            // 
            this.txbQuantidadeFisicaSaldoInicial.Location = new System.Drawing.Point(109, 35);
            this.txbQuantidadeFisicaSaldoInicial.MaxLength = 17;
            this.txbQuantidadeFisicaSaldoInicial.Name = "txbQuantidadeFisicaSaldoInicial";
            this.txbQuantidadeFisicaSaldoInicial.Size = new System.Drawing.Size(199, 20);
            this.txbQuantidadeFisicaSaldoInicial.TabIndex = 5;
            this.txbQuantidadeFisicaSaldoInicial.Text = "0";
            this.txbQuantidadeFisicaSaldoInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbValorTotalSaldoFinal
            // 
            this.txbValorTotalSaldoFinal.Enabled = false;
            this.txbValorTotalSaldoFinal.Location = new System.Drawing.Point(316, 139);
            this.txbValorTotalSaldoFinal.MaxLength = 15;
            this.txbValorTotalSaldoFinal.Name = "txbValorTotalSaldoFinal";
            this.txbValorTotalSaldoFinal.ReadOnly = true;
            this.txbValorTotalSaldoFinal.Size = new System.Drawing.Size(199, 20);
            this.txbValorTotalSaldoFinal.TabIndex = 14;
            this.txbValorTotalSaldoFinal.Text = "0,00";
            this.txbValorTotalSaldoFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbValorTotalCancelamento
            // 
            this.txbValorTotalCancelamento.Location = new System.Drawing.Point(316, 113);
            this.txbValorTotalCancelamento.MaxLength = 19;
            this.txbValorTotalCancelamento.Name = "txbValorTotalCancelamento";
            this.txbValorTotalCancelamento.Size = new System.Drawing.Size(199, 20);
            this.txbValorTotalCancelamento.TabIndex = 13;
            this.txbValorTotalCancelamento.Text = "0,00";
            this.txbValorTotalCancelamento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbValorTotalAlienacao
            // 
            this.txbValorTotalAlienacao.Location = new System.Drawing.Point(316, 87);
            this.txbValorTotalAlienacao.MaxLength = 19;
            this.txbValorTotalAlienacao.Name = "txbValorTotalAlienacao";
            this.txbValorTotalAlienacao.Size = new System.Drawing.Size(199, 20);
            this.txbValorTotalAlienacao.TabIndex = 12;
            this.txbValorTotalAlienacao.Text = "0,00";
            this.txbValorTotalAlienacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbValorTotalAquisicao
            // 
            this.txbValorTotalAquisicao.Location = new System.Drawing.Point(316, 61);
            this.txbValorTotalAquisicao.MaxLength = 19;
            this.txbValorTotalAquisicao.Name = "txbValorTotalAquisicao";
            this.txbValorTotalAquisicao.Size = new System.Drawing.Size(199, 20);
            this.txbValorTotalAquisicao.TabIndex = 11;
            this.txbValorTotalAquisicao.Text = "0,00";
            this.txbValorTotalAquisicao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbValorTotalSaldInicial
            // 
            this.txbValorTotalSaldInicial.Location = new System.Drawing.Point(316, 35);
            this.txbValorTotalSaldInicial.MaxLength = 19;
            this.txbValorTotalSaldInicial.Name = "txbValorTotalSaldInicial";
            this.txbValorTotalSaldInicial.Size = new System.Drawing.Size(199, 20);
            this.txbValorTotalSaldInicial.TabIndex = 10;
            this.txbValorTotalSaldInicial.Text = "0,00";
            this.txbValorTotalSaldInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPrecoMedioSaldoFinal
            // 
            this.txbPrecoMedioSaldoFinal.Enabled = false;
            this.txbPrecoMedioSaldoFinal.Location = new System.Drawing.Point(521, 139);
            this.txbPrecoMedioSaldoFinal.MaxLength = 15;
            this.txbPrecoMedioSaldoFinal.Name = "txbPrecoMedioSaldoFinal";
            this.txbPrecoMedioSaldoFinal.ReadOnly = true;
            this.txbPrecoMedioSaldoFinal.Size = new System.Drawing.Size(199, 20);
            this.txbPrecoMedioSaldoFinal.TabIndex = 19;
            this.txbPrecoMedioSaldoFinal.Text = "0,00";
            this.txbPrecoMedioSaldoFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPrecoMedioCancelamento
            // 
            this.txbPrecoMedioCancelamento.Enabled = false;
            this.txbPrecoMedioCancelamento.Location = new System.Drawing.Point(521, 113);
            this.txbPrecoMedioCancelamento.MaxLength = 15;
            this.txbPrecoMedioCancelamento.Name = "txbPrecoMedioCancelamento";
            this.txbPrecoMedioCancelamento.ReadOnly = true;
            this.txbPrecoMedioCancelamento.Size = new System.Drawing.Size(199, 20);
            this.txbPrecoMedioCancelamento.TabIndex = 18;
            this.txbPrecoMedioCancelamento.Text = "0,00";
            this.txbPrecoMedioCancelamento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPrecoMedioAlienacao
            // 
            this.txbPrecoMedioAlienacao.Enabled = false;
            this.txbPrecoMedioAlienacao.Location = new System.Drawing.Point(521, 87);
            this.txbPrecoMedioAlienacao.MaxLength = 15;
            this.txbPrecoMedioAlienacao.Name = "txbPrecoMedioAlienacao";
            this.txbPrecoMedioAlienacao.ReadOnly = true;
            this.txbPrecoMedioAlienacao.Size = new System.Drawing.Size(199, 20);
            this.txbPrecoMedioAlienacao.TabIndex = 17;
            this.txbPrecoMedioAlienacao.Text = "0,00";
            this.txbPrecoMedioAlienacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPrecoMedioAquisicao
            // 
            this.txbPrecoMedioAquisicao.Enabled = false;
            this.txbPrecoMedioAquisicao.Location = new System.Drawing.Point(521, 61);
            this.txbPrecoMedioAquisicao.MaxLength = 15;
            this.txbPrecoMedioAquisicao.Name = "txbPrecoMedioAquisicao";
            this.txbPrecoMedioAquisicao.ReadOnly = true;
            this.txbPrecoMedioAquisicao.Size = new System.Drawing.Size(199, 20);
            this.txbPrecoMedioAquisicao.TabIndex = 16;
            this.txbPrecoMedioAquisicao.Text = "0,00";
            this.txbPrecoMedioAquisicao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPrecoMedioSaldoInicial
            // 
            this.txbPrecoMedioSaldoInicial.Enabled = false;
            this.txbPrecoMedioSaldoInicial.Location = new System.Drawing.Point(521, 35);
            this.txbPrecoMedioSaldoInicial.MaxLength = 15;
            this.txbPrecoMedioSaldoInicial.Name = "txbPrecoMedioSaldoInicial";
            this.txbPrecoMedioSaldoInicial.ReadOnly = true;
            this.txbPrecoMedioSaldoInicial.Size = new System.Drawing.Size(199, 20);
            this.txbPrecoMedioSaldoInicial.TabIndex = 15;
            this.txbPrecoMedioSaldoInicial.Text = "0,00";
            this.txbPrecoMedioSaldoInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSaldoFinal
            // 
            this.lblSaldoFinal.AutoSize = true;
            this.lblSaldoFinal.Location = new System.Drawing.Point(13, 142);
            this.lblSaldoFinal.Name = "lblSaldoFinal";
            this.lblSaldoFinal.Size = new System.Drawing.Size(87, 13);
            this.lblSaldoFinal.TabIndex = 207;
            this.lblSaldoFinal.Tag = "3_8";
            this.lblSaldoFinal.Text = "SALDO_FINAL";
            this.lblSaldoFinal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(521, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 13);
            this.label2.TabIndex = 189;
            this.label2.Tag = "3_3";
            this.label2.Text = "Pre�o M�dio Ponderado";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCancelamento
            // 
            this.lblCancelamento.AutoSize = true;
            this.lblCancelamento.Location = new System.Drawing.Point(13, 116);
            this.lblCancelamento.Name = "lblCancelamento";
            this.lblCancelamento.Size = new System.Drawing.Size(87, 13);
            this.lblCancelamento.TabIndex = 203;
            this.lblCancelamento.Tag = "3_7";
            this.lblCancelamento.Text = "CANCELAMENTO";
            this.lblCancelamento.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAlienacao
            // 
            this.lblAlienacao.AutoSize = true;
            this.lblAlienacao.Location = new System.Drawing.Point(13, 90);
            this.lblAlienacao.Name = "lblAlienacao";
            this.lblAlienacao.Size = new System.Drawing.Size(87, 13);
            this.lblAlienacao.TabIndex = 199;
            this.lblAlienacao.Tag = "3_6";
            this.lblAlienacao.Text = "ALIENACAO";
            this.lblAlienacao.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAquisicao
            // 
            this.lblAquisicao.AutoSize = true;
            this.lblAquisicao.Location = new System.Drawing.Point(13, 64);
            this.lblAquisicao.Name = "lblAquisicao";
            this.lblAquisicao.Size = new System.Drawing.Size(87, 13);
            this.lblAquisicao.TabIndex = 195;
            this.lblAquisicao.Tag = "3_5";
            this.lblAquisicao.Text = "AQUISICAO";
            this.lblAquisicao.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSaldoInicial
            // 
            this.lblSaldoInicial.AutoSize = true;
            this.lblSaldoInicial.Location = new System.Drawing.Point(10, 42);
            this.lblSaldoInicial.Name = "lblSaldoInicial";
            this.lblSaldoInicial.Size = new System.Drawing.Size(90, 13);
            this.lblSaldoInicial.TabIndex = 194;
            this.lblSaldoInicial.Tag = "3_4";
            this.lblSaldoInicial.Text = "SALDO_INICIAL";
            this.lblSaldoInicial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMoedaPrecoMedio
            // 
            this.lblMoedaPrecoMedio.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaPrecoMedio.AutoSize = true;
            this.lblMoedaPrecoMedio.Location = new System.Drawing.Point(656, 16);
            this.lblMoedaPrecoMedio.Name = "lblMoedaPrecoMedio";
            this.lblMoedaPrecoMedio.Size = new System.Drawing.Size(64, 13);
            this.lblMoedaPrecoMedio.TabIndex = 190;
            this.lblMoedaPrecoMedio.Tag = "1_1_4_5";
            this.lblMoedaPrecoMedio.Text = "(REAIS_MIL)";
            this.lblMoedaPrecoMedio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMoedaValorTotal
            // 
            this.lblMoedaValorTotal.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaValorTotal.AutoSize = true;
            this.lblMoedaValorTotal.Location = new System.Drawing.Point(446, 16);
            this.lblMoedaValorTotal.Name = "lblMoedaValorTotal";
            this.lblMoedaValorTotal.Size = new System.Drawing.Size(69, 13);
            this.lblMoedaValorTotal.TabIndex = 187;
            this.lblMoedaValorTotal.Tag = "1_1_4_5";
            this.lblMoedaValorTotal.Text = "(REAIS_MIL)";
            this.lblMoedaValorTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPreco
            // 
            this.lblPreco.AutoSize = true;
            this.lblPreco.Location = new System.Drawing.Point(316, 16);
            this.lblPreco.Name = "lblPreco";
            this.lblPreco.Size = new System.Drawing.Size(73, 13);
            this.lblPreco.TabIndex = 186;
            this.lblPreco.Tag = "3_2";
            this.lblPreco.Text = "Valor Total";
            this.lblPreco.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEscalaQuantidade
            // 
            this.lblEscalaQuantidade.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidade.AutoSize = true;
            this.lblEscalaQuantidade.Location = new System.Drawing.Point(241, 16);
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
            this.lblQuantidade.Location = new System.Drawing.Point(106, 16);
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
            this.btnSalvar.TabIndex = 21;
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
            this.grdMovimentacaoValores.TabIndex = 20;
            this.grdMovimentacaoValores.TituloMensagemErro = "EXCLUIR_ITEM";
            // 
            // FormularioMovimentacaoValoresMobiliariosMantidosTesouraria
            // 
            this.ClientSize = new System.Drawing.Size(782, 593);
            this.Controls.Add(this.cmbExercicioSocial);
            this.Controls.Add(this.lblExercicioSocial);
            this.Controls.Add(this.grdMovimentacaoValores);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.grpValorMobiliario);
            this.Controls.Add(this.grpMovimentacao);
            this.Name = "FormularioMovimentacaoValoresMobiliariosMantidosTesouraria";
            this.Caption = " ";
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
        private MetroFramework.Controls.MetroLabel label2;
        private MetroFramework.Controls.MetroLabel lblCancelamento;
        private MetroFramework.Controls.MetroLabel lblAlienacao;
        private MetroFramework.Controls.MetroLabel lblAquisicao;
        private MetroFramework.Controls.MetroLabel lblSaldoInicial;
        private MetroFramework.Controls.MetroLabel lblMoedaPrecoMedio;
        private MetroFramework.Controls.MetroLabel lblMoedaValorTotal;
        private MetroFramework.Controls.MetroLabel lblPreco;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidade;
        private MetroFramework.Controls.MetroLabel lblQuantidade;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado grdMovimentacaoValores;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txbQuantidadeFisicaSaldoInicial;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorTotalSaldoFinal;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorTotalCancelamento;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorTotalAlienacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorTotalAquisicao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbValorTotalSaldInicial;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbPrecoMedioSaldoFinal;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbPrecoMedioCancelamento;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbPrecoMedioAlienacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbPrecoMedioAquisicao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txbPrecoMedioSaldoInicial;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbClasseAcaoPreferencial;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbValorMobiliario;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbEspecieAcao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txbQuantidadeFisicaSaldoFinal;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txbQuantidadeFisicaCancelamento;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txbQuantidadeFisicaAlienacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txbQuantidadeFisicaAquisicao;
        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbExercicioSocial;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txbDescricaoValoresMobiliarios;
    }
}
