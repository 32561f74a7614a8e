using Torvazo.Formularios.Apresentacao.Controles;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioAumentoCapitalEmissor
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
            this.lblTipoSubscricao = new MetroFramework.Controls.MetroLabel();
            this.cboTipoSubscricao = new System.Windows.Forms.ComboBox();
            this.txtCriterioParaDeterminacaoDoPrecoDeEmissao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCriterioParaDeterminacaoDoPrecoDeEmissao = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaValorTotalEmissoa = new MetroFramework.Controls.MetroLabel();
            this.lblValorTotalEmissoa = new MetroFramework.Controls.MetroLabel();
            this.lblDataEmissao = new MetroFramework.Controls.MetroLabel();
            this.txtDataEmissao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataDeLiberacao = new MetroFramework.Controls.MetroLabel();
            this.txtDataDeLiberacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblOrgaoQueLiberouAumento = new MetroFramework.Controls.MetroLabel();
            this.txtOrgaoQueLiberouAumento = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.gbValorMobiliario = new System.Windows.Forms.GroupBox();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaCotacao = new MetroFramework.Controls.MetroLabel();
            this.cboEscalaCotacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtPrecoEmissao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txtPercSubscricaoCapitalAnterior = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txtQuantidadeTotalAcoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtQuantidadeAcaoPreferenciais = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtQuantidadeAcaoOrdinarias = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblPercSubscricaoCapitalAnterior = new MetroFramework.Controls.MetroLabel();
            this.lblPrecoEmissao = new MetroFramework.Controls.MetroLabel();
            this.gbCapitalSocialPorClasseAcoes = new System.Windows.Forms.GroupBox();
            this.txtQuantidadeAcaoPorClasse = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.gvcCapitalSocialPorClasseAcoes = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblQuantidadeAcaoPorClasse = new MetroFramework.Controls.MetroLabel();
            this.cboClasseAcaoPreferencial = new System.Windows.Forms.ComboBox();
            this.lblClasseAcaoPreferencial = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeTotalAcoes = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcaoPreferenciais = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcaoOrdinarias = new MetroFramework.Controls.MetroLabel();
            this.lblFormaDeIntegralizacao = new MetroFramework.Controls.MetroLabel();
            this.txtFormaDeIntegralizacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.gvcAumentoDoCapitalDoEmissor = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtValorTotalEmissao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.gbValorMobiliario.SuspendLayout();
            this.gbCapitalSocialPorClasseAcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTipoSubscricao
            // 
            this.lblTipoSubscricao.AutoSize = true;
            this.lblTipoSubscricao.Location = new System.Drawing.Point(575, 7);
            this.lblTipoSubscricao.Name = "lblTipoSubscricao";
            this.lblTipoSubscricao.Size = new System.Drawing.Size(147, 12);
            this.lblTipoSubscricao.TabIndex = 310;
            this.lblTipoSubscricao.Tag = "5";
            this.lblTipoSubscricao.Text = "TIPO_SUBSCRICAO";
            this.lblTipoSubscricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTipoSubscricao
            // 
            this.cboTipoSubscricao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoSubscricao.FormattingEnabled = true;
            this.cboTipoSubscricao.Location = new System.Drawing.Point(577, 23);
            this.cboTipoSubscricao.Name = "cboTipoSubscricao";
            this.cboTipoSubscricao.Size = new System.Drawing.Size(144, 21);
            this.cboTipoSubscricao.TabIndex = 4;
            this.cboTipoSubscricao.SelectedIndexChanged += new System.EventHandler(this.cboTipoSubscricao_SelectedIndexChanged);
            this.cboTipoSubscricao.Leave += new System.EventHandler(this.cboTipoSubscricao_Leave);
            this.cboTipoSubscricao.TextChanged += new System.EventHandler(this.cboTipoSubscricao_TextChanged);
            // 
            // txtCriterioParaDeterminacaoDoPrecoDeEmissao
            // 
            this.txtCriterioParaDeterminacaoDoPrecoDeEmissao.Location = new System.Drawing.Point(12, 339);
            this.txtCriterioParaDeterminacaoDoPrecoDeEmissao.MaxLength = 4000;
            this.txtCriterioParaDeterminacaoDoPrecoDeEmissao.Multiline = true;
            this.txtCriterioParaDeterminacaoDoPrecoDeEmissao.Name = "txtCriterioParaDeterminacaoDoPrecoDeEmissao";
            this.txtCriterioParaDeterminacaoDoPrecoDeEmissao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCriterioParaDeterminacaoDoPrecoDeEmissao.Size = new System.Drawing.Size(709, 59);
            this.txtCriterioParaDeterminacaoDoPrecoDeEmissao.TabIndex = 15;
            this.txtCriterioParaDeterminacaoDoPrecoDeEmissao.TextChanged += new System.EventHandler(this.txtCriterioParaDeterminacaoDoPrecoDeEmissao_TextChanged);
            this.txtCriterioParaDeterminacaoDoPrecoDeEmissao.Leave += new System.EventHandler(this.txtCriterioParaDeterminacaoDoPrecoDeEmissao_Leave);
            // 
            // lblCriterioParaDeterminacaoDoPrecoDeEmissao
            // 
            this.lblCriterioParaDeterminacaoDoPrecoDeEmissao.AutoSize = true;
            this.lblCriterioParaDeterminacaoDoPrecoDeEmissao.Location = new System.Drawing.Point(15, 323);
            this.lblCriterioParaDeterminacaoDoPrecoDeEmissao.Name = "lblCriterioParaDeterminacaoDoPrecoDeEmissao";
            this.lblCriterioParaDeterminacaoDoPrecoDeEmissao.Size = new System.Drawing.Size(762, 13);
            this.lblCriterioParaDeterminacaoDoPrecoDeEmissao.TabIndex = 308;
            this.lblCriterioParaDeterminacaoDoPrecoDeEmissao.Tag = "14";
            this.lblCriterioParaDeterminacaoDoPrecoDeEmissao.Text = "CRITERIO_PARA_DETERMINACAO_DO_PRECO_DE_EMISSAO";
            this.lblCriterioParaDeterminacaoDoPrecoDeEmissao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEscalaValorTotalEmissoa
            // 
            this.lblEscalaValorTotalEmissoa.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaValorTotalEmissoa.AutoSize = true;
            this.lblEscalaValorTotalEmissoa.Location = new System.Drawing.Point(502, 6);
            this.lblEscalaValorTotalEmissoa.Name = "lblEscalaValorTotalEmissoa";
            this.lblEscalaValorTotalEmissoa.Size = new System.Drawing.Size(72, 13);
            this.lblEscalaValorTotalEmissoa.TabIndex = 303;
            this.lblEscalaValorTotalEmissoa.Tag = "";
            this.lblEscalaValorTotalEmissoa.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblEscalaValorTotalEmissoa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEscalaValorTotalEmissoa.Click += new System.EventHandler(this.lblEscalaValorTotalEmissoa_Click);
            // 
            // lblValorTotalEmissoa
            // 
            this.lblValorTotalEmissoa.AutoSize = true;
            this.lblValorTotalEmissoa.Location = new System.Drawing.Point(405, 6);
            this.lblValorTotalEmissoa.Name = "lblValorTotalEmissoa";
            this.lblValorTotalEmissoa.Size = new System.Drawing.Size(138, 13);
            this.lblValorTotalEmissoa.TabIndex = 302;
            this.lblValorTotalEmissoa.Tag = "4";
            this.lblValorTotalEmissoa.Text = "VALOR_TOTAL_EMISSAO";
            this.lblValorTotalEmissoa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataEmissao
            // 
            this.lblDataEmissao.AutoSize = true;
            this.lblDataEmissao.Location = new System.Drawing.Point(332, 6);
            this.lblDataEmissao.Name = "lblDataEmissao";
            this.lblDataEmissao.Size = new System.Drawing.Size(90, 13);
            this.lblDataEmissao.TabIndex = 300;
            this.lblDataEmissao.Tag = "3";
            this.lblDataEmissao.Text = "DATA_EMISSAO";
            this.lblDataEmissao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDataEmissao
            // 
            this.txtDataEmissao.Location = new System.Drawing.Point(332, 23);
            this.txtDataEmissao.Mask = "00/00/0000";
            this.txtDataEmissao.Name = "txtDataEmissao";
            this.txtDataEmissao.Size = new System.Drawing.Size(70, 20);
            this.txtDataEmissao.TabIndex = 2;
            this.txtDataEmissao.ValidatingType = typeof(System.DateTime);
            this.txtDataEmissao.Leave += new System.EventHandler(this.txtDataEmissao_Leave);
            this.txtDataEmissao.TextChanged += new System.EventHandler(this.txtDataEmissao_TextChanged);
            // 
            // lblDataDeLiberacao
            // 
            this.lblDataDeLiberacao.AutoSize = true;
            this.lblDataDeLiberacao.Location = new System.Drawing.Point(9, 6);
            this.lblDataDeLiberacao.Name = "lblDataDeLiberacao";
            this.lblDataDeLiberacao.Size = new System.Drawing.Size(117, 13);
            this.lblDataDeLiberacao.TabIndex = 298;
            this.lblDataDeLiberacao.Tag = "1";
            this.lblDataDeLiberacao.Text = "DATA_DE_LIBERACAO";
            this.lblDataDeLiberacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDataDeLiberacao
            // 
            this.txtDataDeLiberacao.Location = new System.Drawing.Point(12, 23);
            this.txtDataDeLiberacao.Mask = "00/00/0000";
            this.txtDataDeLiberacao.Name = "txtDataDeLiberacao";
            this.txtDataDeLiberacao.Size = new System.Drawing.Size(70, 20);
            this.txtDataDeLiberacao.TabIndex = 0;
            this.txtDataDeLiberacao.ValidatingType = typeof(System.DateTime);
            this.txtDataDeLiberacao.Leave += new System.EventHandler(this.txtDataDeLiberacao_Leave);
            this.txtDataDeLiberacao.TextChanged += new System.EventHandler(this.txtDataDeLiberacao_TextChanged);
            // 
            // lblOrgaoQueLiberouAumento
            // 
            this.lblOrgaoQueLiberouAumento.AutoSize = true;
            this.lblOrgaoQueLiberouAumento.Location = new System.Drawing.Point(123, 6);
            this.lblOrgaoQueLiberouAumento.Name = "lblOrgaoQueLiberouAumento";
            this.lblOrgaoQueLiberouAumento.Size = new System.Drawing.Size(203, 13);
            this.lblOrgaoQueLiberouAumento.TabIndex = 296;
            this.lblOrgaoQueLiberouAumento.Tag = "2";
            this.lblOrgaoQueLiberouAumento.Text = "ORGAO_QUE_DELIBEROU_AUMENTO";
            this.lblOrgaoQueLiberouAumento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrgaoQueLiberouAumento
            // 
            this.txtOrgaoQueLiberouAumento.Location = new System.Drawing.Point(126, 23);
            this.txtOrgaoQueLiberouAumento.MaxLength = 100;
            this.txtOrgaoQueLiberouAumento.Name = "txtOrgaoQueLiberouAumento";
            this.txtOrgaoQueLiberouAumento.Size = new System.Drawing.Size(200, 20);
            this.txtOrgaoQueLiberouAumento.TabIndex = 1;
            this.txtOrgaoQueLiberouAumento.TextChanged += new System.EventHandler(this.txtOrgaoQueLiberouAumento_TextChanged);
            this.txtOrgaoQueLiberouAumento.Leave += new System.EventHandler(this.txtOrgaoQueLiberouAumento_Leave);
            // 
            // gbValorMobiliario
            // 
            this.gbValorMobiliario.Controls.Add(this.label1);
            this.gbValorMobiliario.Controls.Add(this.lblEscalaCotacao);
            this.gbValorMobiliario.Controls.Add(this.cboEscalaCotacao);
            this.gbValorMobiliario.Controls.Add(this.txtPrecoEmissao);
            this.gbValorMobiliario.Controls.Add(this.txtPercSubscricaoCapitalAnterior);
            this.gbValorMobiliario.Controls.Add(this.txtQuantidadeTotalAcoes);
            this.gbValorMobiliario.Controls.Add(this.txtQuantidadeAcaoPreferenciais);
            this.gbValorMobiliario.Controls.Add(this.txtQuantidadeAcaoOrdinarias);
            this.gbValorMobiliario.Controls.Add(this.lblPercSubscricaoCapitalAnterior);
            this.gbValorMobiliario.Controls.Add(this.lblPrecoEmissao);
            this.gbValorMobiliario.Controls.Add(this.gbCapitalSocialPorClasseAcoes);
            this.gbValorMobiliario.Controls.Add(this.lblQuantidadeTotalAcoes);
            this.gbValorMobiliario.Controls.Add(this.lblQuantidadeAcaoPreferenciais);
            this.gbValorMobiliario.Controls.Add(this.lblQuantidadeAcaoOrdinarias);
            this.gbValorMobiliario.Location = new System.Drawing.Point(12, 49);
            this.gbValorMobiliario.Name = "gbValorMobiliario";
            this.gbValorMobiliario.Size = new System.Drawing.Size(709, 270);
            this.gbValorMobiliario.TabIndex = 313;
            this.gbValorMobiliario.TabStop = false;
            this.gbValorMobiliario.Text = "(MIL) ou (UNIDADES)";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(195, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 12);
            this.label1.TabIndex = 427;
            this.label1.Tag = "";
            this.label1.Text = "(%)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEscalaCotacao
            // 
            this.lblEscalaCotacao.AutoSize = true;
            this.lblEscalaCotacao.Location = new System.Drawing.Point(13, 181);
            this.lblEscalaCotacao.Name = "lblEscalaCotacao";
            this.lblEscalaCotacao.Size = new System.Drawing.Size(247, 13);
            this.lblEscalaCotacao.TabIndex = 372;
            this.lblEscalaCotacao.Tag = "17";
            this.lblEscalaCotacao.Text = "ESCALA COTACAO";
            this.lblEscalaCotacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEscalaCotacao
            // 
            this.cboEscalaCotacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEscalaCotacao.FormattingEnabled = true;
            this.cboEscalaCotacao.Location = new System.Drawing.Point(16, 197);
            this.cboEscalaCotacao.Name = "cboEscalaCotacao";
            this.cboEscalaCotacao.Size = new System.Drawing.Size(222, 21);
            this.cboEscalaCotacao.TabIndex = 9;
            this.cboEscalaCotacao.SelectedIndexChanged += new System.EventHandler(this.cboEscalaCotacao_SelectedIndexChanged);
            this.cboEscalaCotacao.TextChanged += new System.EventHandler(this.cboEscalaCotacao_TextChanged);
            // 
            // txtPrecoEmissao
            // 
            this.txtPrecoEmissao.CasasDecimais = 8;
            this.txtPrecoEmissao.Location = new System.Drawing.Point(16, 238);
            this.txtPrecoEmissao.MaxLength = 20;
            this.txtPrecoEmissao.Name = "txtPrecoEmissao";
            this.txtPrecoEmissao.Size = new System.Drawing.Size(222, 20);
            this.txtPrecoEmissao.TabIndex = 10;
            this.txtPrecoEmissao.Text = "0,00000000";
            this.txtPrecoEmissao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrecoEmissao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Normal;
            this.txtPrecoEmissao.ValorMaximo = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            // 
            // txtPercSubscricaoCapitalAnterior
            // 
            this.txtPercSubscricaoCapitalAnterior.CasasDecimais = 8;
            this.txtPercSubscricaoCapitalAnterior.Location = new System.Drawing.Point(16, 158);
            this.txtPercSubscricaoCapitalAnterior.MaxLength = 16;
            this.txtPercSubscricaoCapitalAnterior.Name = "txtPercSubscricaoCapitalAnterior";
            this.txtPercSubscricaoCapitalAnterior.Size = new System.Drawing.Size(222, 20);
            this.txtPercSubscricaoCapitalAnterior.TabIndex = 8;
            this.txtPercSubscricaoCapitalAnterior.Text = "0,00000000";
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
            // txtQuantidadeTotalAcoes
            // 
            this.txtQuantidadeTotalAcoes.Location = new System.Drawing.Point(16, 119);
            this.txtQuantidadeTotalAcoes.MaxLength = 17;
            this.txtQuantidadeTotalAcoes.Name = "txtQuantidadeTotalAcoes";
            this.txtQuantidadeTotalAcoes.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeTotalAcoes.TabIndex = 7;
            this.txtQuantidadeTotalAcoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeTotalAcoes.TextChanged += new System.EventHandler(this.txtQuantidadeTotalAcoes_TextChanged);
            this.txtQuantidadeTotalAcoes.Leave += new System.EventHandler(this.txtQuantidadeTotalAcoes_Leave);
            // 
            // txtQuantidadeAcaoPreferenciais
            // 
            this.txtQuantidadeAcaoPreferenciais.Location = new System.Drawing.Point(16, 80);
            this.txtQuantidadeAcaoPreferenciais.MaxLength = 17;
            this.txtQuantidadeAcaoPreferenciais.Name = "txtQuantidadeAcaoPreferenciais";
            this.txtQuantidadeAcaoPreferenciais.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeAcaoPreferenciais.TabIndex = 6;
            this.txtQuantidadeAcaoPreferenciais.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeAcaoPreferenciais.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoPreferenciais_TextChanged);
            this.txtQuantidadeAcaoPreferenciais.Leave += new System.EventHandler(this.txtQuantidadeAcaoPreferenciais_Leave);
            // 
            // txtQuantidadeAcaoOrdinarias
            // 
            this.txtQuantidadeAcaoOrdinarias.Location = new System.Drawing.Point(16, 41);
            this.txtQuantidadeAcaoOrdinarias.MaxLength = 17;
            this.txtQuantidadeAcaoOrdinarias.Name = "txtQuantidadeAcaoOrdinarias";
            this.txtQuantidadeAcaoOrdinarias.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeAcaoOrdinarias.TabIndex = 5;
            this.txtQuantidadeAcaoOrdinarias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeAcaoOrdinarias.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoOrdinarias_TextChanged);
            this.txtQuantidadeAcaoOrdinarias.Leave += new System.EventHandler(this.txtQuantidadeAcaoOrdinarias_Leave);
            // 
            // lblPercSubscricaoCapitalAnterior
            // 
            this.lblPercSubscricaoCapitalAnterior.AutoSize = true;
            this.lblPercSubscricaoCapitalAnterior.Location = new System.Drawing.Point(13, 142);
            this.lblPercSubscricaoCapitalAnterior.Name = "lblPercSubscricaoCapitalAnterior";
            this.lblPercSubscricaoCapitalAnterior.Size = new System.Drawing.Size(210, 13);
            this.lblPercSubscricaoCapitalAnterior.TabIndex = 314;
            this.lblPercSubscricaoCapitalAnterior.Tag = "9";
            this.lblPercSubscricaoCapitalAnterior.Text = "%_SUBSCRICAO/CAPITAL_ANTERIOR";
            this.lblPercSubscricaoCapitalAnterior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrecoEmissao
            // 
            this.lblPrecoEmissao.AutoSize = true;
            this.lblPrecoEmissao.Location = new System.Drawing.Point(13, 222);
            this.lblPrecoEmissao.Name = "lblPrecoEmissao";
            this.lblPrecoEmissao.Size = new System.Drawing.Size(247, 13);
            this.lblPrecoEmissao.TabIndex = 307;
            this.lblPrecoEmissao.Tag = "10";
            this.lblPrecoEmissao.Text = "PRECO_EMISSAO";
            this.lblPrecoEmissao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbCapitalSocialPorClasseAcoes
            // 
            this.gbCapitalSocialPorClasseAcoes.Controls.Add(this.txtQuantidadeAcaoPorClasse);
            this.gbCapitalSocialPorClasseAcoes.Controls.Add(this.gvcCapitalSocialPorClasseAcoes);
            this.gbCapitalSocialPorClasseAcoes.Controls.Add(this.lblQuantidadeAcaoPorClasse);
            this.gbCapitalSocialPorClasseAcoes.Controls.Add(this.cboClasseAcaoPreferencial);
            this.gbCapitalSocialPorClasseAcoes.Controls.Add(this.lblClasseAcaoPreferencial);
            this.gbCapitalSocialPorClasseAcoes.Location = new System.Drawing.Point(266, 25);
            this.gbCapitalSocialPorClasseAcoes.Name = "gbCapitalSocialPorClasseAcoes";
            this.gbCapitalSocialPorClasseAcoes.Size = new System.Drawing.Size(427, 233);
            this.gbCapitalSocialPorClasseAcoes.TabIndex = 296;
            this.gbCapitalSocialPorClasseAcoes.TabStop = false;
            this.gbCapitalSocialPorClasseAcoes.Tag = "11";
            this.gbCapitalSocialPorClasseAcoes.Text = "CAPITAL_SOCIAL_POR_CLASSE_ACOES";
            // 
            // txtQuantidadeAcaoPorClasse
            // 
            this.txtQuantidadeAcaoPorClasse.Location = new System.Drawing.Point(218, 41);
            this.txtQuantidadeAcaoPorClasse.MaxLength = 17;
            this.txtQuantidadeAcaoPorClasse.Name = "txtQuantidadeAcaoPorClasse";
            this.txtQuantidadeAcaoPorClasse.Size = new System.Drawing.Size(200, 20);
            this.txtQuantidadeAcaoPorClasse.TabIndex = 13;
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
            this.gvcCapitalSocialPorClasseAcoes.Size = new System.Drawing.Size(409, 159);
            this.gvcCapitalSocialPorClasseAcoes.TabIndex = 14;
            this.gvcCapitalSocialPorClasseAcoes.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gvcCapitalSocialPorClasseAcoes.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gvcCapitalSocialPorClasseAcoes_DataGridRowSelected);
            // 
            // lblQuantidadeAcaoPorClasse
            // 
            this.lblQuantidadeAcaoPorClasse.AutoSize = true;
            this.lblQuantidadeAcaoPorClasse.Location = new System.Drawing.Point(187, 25);
            this.lblQuantidadeAcaoPorClasse.Name = "lblQuantidadeAcaoPorClasse";
            this.lblQuantidadeAcaoPorClasse.Size = new System.Drawing.Size(234, 13);
            this.lblQuantidadeAcaoPorClasse.TabIndex = 292;
            this.lblQuantidadeAcaoPorClasse.Tag = "13";
            this.lblQuantidadeAcaoPorClasse.Text = "QUANTIDADE_ACAO_POR_CLASSE";
            this.lblQuantidadeAcaoPorClasse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboClasseAcaoPreferencial
            // 
            this.cboClasseAcaoPreferencial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasseAcaoPreferencial.FormattingEnabled = true;
            this.cboClasseAcaoPreferencial.Location = new System.Drawing.Point(9, 41);
            this.cboClasseAcaoPreferencial.Name = "cboClasseAcaoPreferencial";
            this.cboClasseAcaoPreferencial.Size = new System.Drawing.Size(203, 21);
            this.cboClasseAcaoPreferencial.TabIndex = 12;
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
            this.lblClasseAcaoPreferencial.Tag = "12";
            this.lblClasseAcaoPreferencial.Text = "CLASSE_ACAO_PREFERENCIAL";
            // 
            // lblQuantidadeTotalAcoes
            // 
            this.lblQuantidadeTotalAcoes.AutoSize = true;
            this.lblQuantidadeTotalAcoes.Location = new System.Drawing.Point(13, 103);
            this.lblQuantidadeTotalAcoes.Name = "lblQuantidadeTotalAcoes";
            this.lblQuantidadeTotalAcoes.Size = new System.Drawing.Size(301, 13);
            this.lblQuantidadeTotalAcoes.TabIndex = 295;
            this.lblQuantidadeTotalAcoes.Tag = "8";
            this.lblQuantidadeTotalAcoes.Text = "QUANTIDADE_TOTAL_ACOES";
            this.lblQuantidadeTotalAcoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeAcaoPreferenciais
            // 
            this.lblQuantidadeAcaoPreferenciais.AutoSize = true;
            this.lblQuantidadeAcaoPreferenciais.Location = new System.Drawing.Point(13, 64);
            this.lblQuantidadeAcaoPreferenciais.Name = "lblQuantidadeAcaoPreferenciais";
            this.lblQuantidadeAcaoPreferenciais.Size = new System.Drawing.Size(301, 13);
            this.lblQuantidadeAcaoPreferenciais.TabIndex = 293;
            this.lblQuantidadeAcaoPreferenciais.Tag = "7";
            this.lblQuantidadeAcaoPreferenciais.Text = "QUANTIDADE_ACAO_PREFERENCIAIS";
            this.lblQuantidadeAcaoPreferenciais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeAcaoOrdinarias
            // 
            this.lblQuantidadeAcaoOrdinarias.AutoSize = true;
            this.lblQuantidadeAcaoOrdinarias.Location = new System.Drawing.Point(13, 25);
            this.lblQuantidadeAcaoOrdinarias.Name = "lblQuantidadeAcaoOrdinarias";
            this.lblQuantidadeAcaoOrdinarias.Size = new System.Drawing.Size(301, 13);
            this.lblQuantidadeAcaoOrdinarias.TabIndex = 291;
            this.lblQuantidadeAcaoOrdinarias.Tag = "6";
            this.lblQuantidadeAcaoOrdinarias.Text = "QUANTIDADE_ACAO_ORDINARIAS";
            this.lblQuantidadeAcaoOrdinarias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFormaDeIntegralizacao
            // 
            this.lblFormaDeIntegralizacao.AutoSize = true;
            this.lblFormaDeIntegralizacao.Location = new System.Drawing.Point(12, 401);
            this.lblFormaDeIntegralizacao.Name = "lblFormaDeIntegralizacao";
            this.lblFormaDeIntegralizacao.Size = new System.Drawing.Size(765, 13);
            this.lblFormaDeIntegralizacao.TabIndex = 315;
            this.lblFormaDeIntegralizacao.Tag = "15";
            this.lblFormaDeIntegralizacao.Text = "FORMA_DE_INTEGRALIZACAO";
            this.lblFormaDeIntegralizacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFormaDeIntegralizacao
            // 
            this.txtFormaDeIntegralizacao.Location = new System.Drawing.Point(12, 417);
            this.txtFormaDeIntegralizacao.MaxLength = 4000;
            this.txtFormaDeIntegralizacao.Multiline = true;
            this.txtFormaDeIntegralizacao.Name = "txtFormaDeIntegralizacao";
            this.txtFormaDeIntegralizacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFormaDeIntegralizacao.Size = new System.Drawing.Size(709, 56);
            this.txtFormaDeIntegralizacao.TabIndex = 16;
            this.txtFormaDeIntegralizacao.TextChanged += new System.EventHandler(this.txtFormaDeIntegralizacao_TextChanged);
            this.txtFormaDeIntegralizacao.Leave += new System.EventHandler(this.txtFormaDeIntegralizacao_Leave);
            // 
            // gvcAumentoDoCapitalDoEmissor
            // 
            this.gvcAumentoDoCapitalDoEmissor.BackColor = System.Drawing.Color.Transparent;
            this.gvcAumentoDoCapitalDoEmissor.DataGridDataSource = null;
            this.gvcAumentoDoCapitalDoEmissor.EstaCarregando = false;
            this.gvcAumentoDoCapitalDoEmissor.Location = new System.Drawing.Point(12, 479);
            this.gvcAumentoDoCapitalDoEmissor.MensagemErro = "CERTEZA_EXCLUIR";
            this.gvcAumentoDoCapitalDoEmissor.Name = "gvcAumentoDoCapitalDoEmissor";
            this.gvcAumentoDoCapitalDoEmissor.Size = new System.Drawing.Size(709, 189);
            this.gvcAumentoDoCapitalDoEmissor.TabIndex = 17;
            this.gvcAumentoDoCapitalDoEmissor.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gvcAumentoDoCapitalDoEmissor.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gvcAumentoDoCapitalDoEmissor_DataGridRowSelected);
            // 
            // bttSalvar
            // 
            this.bttSalvar.Location = new System.Drawing.Point(645, 674);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 18;
            this.bttSalvar.Tag = "16";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // txtValorTotalEmissao
            // 
            this.txtValorTotalEmissao.Location = new System.Drawing.Point(408, 22);
            this.txtValorTotalEmissao.MaxLength = 20;
            this.txtValorTotalEmissao.Name = "txtValorTotalEmissao";
            this.txtValorTotalEmissao.Size = new System.Drawing.Size(163, 20);
            this.txtValorTotalEmissao.TabIndex = 3;
            this.txtValorTotalEmissao.Text = "0,00";
            this.txtValorTotalEmissao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorTotalEmissao.TextChanged += new System.EventHandler(this.txtValorTotalEmissao_TextChanged);
            this.txtValorTotalEmissao.Leave += new System.EventHandler(this.txtValorTotalEmissao_Leave);
            // 
            // FormularioAumentoCapitalEmissor
            // 
            // No AutoSize: under Mono a maximized MDI child that sizes itself to its contents is resized back and forth without end.
            this.ClientSize = new System.Drawing.Size(786, 712);
            this.Controls.Add(this.txtValorTotalEmissao);
            this.Controls.Add(this.gvcAumentoDoCapitalDoEmissor);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.txtFormaDeIntegralizacao);
            this.Controls.Add(this.lblFormaDeIntegralizacao);
            this.Controls.Add(this.gbValorMobiliario);
            this.Controls.Add(this.lblTipoSubscricao);
            this.Controls.Add(this.cboTipoSubscricao);
            this.Controls.Add(this.txtCriterioParaDeterminacaoDoPrecoDeEmissao);
            this.Controls.Add(this.lblCriterioParaDeterminacaoDoPrecoDeEmissao);
            this.Controls.Add(this.lblEscalaValorTotalEmissoa);
            this.Controls.Add(this.lblValorTotalEmissoa);
            this.Controls.Add(this.lblDataEmissao);
            this.Controls.Add(this.txtDataEmissao);
            this.Controls.Add(this.lblDataDeLiberacao);
            this.Controls.Add(this.txtDataDeLiberacao);
            this.Controls.Add(this.lblOrgaoQueLiberouAumento);
            this.Controls.Add(this.txtOrgaoQueLiberouAumento);
            this.Name = "FormularioAumentoCapitalEmissor";
            this.Caption = "AUMENTO_DO_CAPITAL_DO_EMISSOR";
            this.Load += new System.EventHandler(this.FormularioAumentoCapitalEmissor_Load);
            this.Shown += new System.EventHandler(this.FormularioAumentoCapitalEmissor_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.gbValorMobiliario.ResumeLayout(false);
            this.gbValorMobiliario.PerformLayout();
            this.gbCapitalSocialPorClasseAcoes.ResumeLayout(false);
            this.gbCapitalSocialPorClasseAcoes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblTipoSubscricao;
        private System.Windows.Forms.ComboBox cboTipoSubscricao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCriterioParaDeterminacaoDoPrecoDeEmissao;
        private MetroFramework.Controls.MetroLabel lblCriterioParaDeterminacaoDoPrecoDeEmissao;
        private MetroFramework.Controls.MetroLabel lblEscalaValorTotalEmissoa;
        private MetroFramework.Controls.MetroLabel lblValorTotalEmissoa;
        private MetroFramework.Controls.MetroLabel lblDataEmissao;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txtDataEmissao;
        private MetroFramework.Controls.MetroLabel lblDataDeLiberacao;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txtDataDeLiberacao;
        private MetroFramework.Controls.MetroLabel lblOrgaoQueLiberouAumento;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtOrgaoQueLiberouAumento;
        private System.Windows.Forms.GroupBox gbValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblPrecoEmissao;
        private System.Windows.Forms.GroupBox gbCapitalSocialPorClasseAcoes;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvcCapitalSocialPorClasseAcoes;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoPorClasse;
        private System.Windows.Forms.ComboBox cboClasseAcaoPreferencial;
        private MetroFramework.Controls.MetroLabel lblClasseAcaoPreferencial;
        private MetroFramework.Controls.MetroLabel lblQuantidadeTotalAcoes;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoPreferenciais;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoOrdinarias;
        private MetroFramework.Controls.MetroLabel lblFormaDeIntegralizacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtFormaDeIntegralizacao;
        private MetroFramework.Controls.MetroLabel lblPercSubscricaoCapitalAnterior;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvcAumentoDoCapitalDoEmissor;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txtPercSubscricaoCapitalAnterior;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeTotalAcoes;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoPreferenciais;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoOrdinarias;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoPorClasse;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txtValorTotalEmissao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txtPrecoEmissao;
        private MetroFramework.Controls.MetroLabel lblEscalaCotacao;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboEscalaCotacao;
        private MetroFramework.Controls.MetroLabel label1;
    }
}
