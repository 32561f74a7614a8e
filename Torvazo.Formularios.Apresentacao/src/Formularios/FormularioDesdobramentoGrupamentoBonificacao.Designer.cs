namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioDesdobramentoGrupamentoBonificacao
    {
        private System.ComponentModel.IContainer components = null;

        private MetroFramework.Controls.MetroLabel lblDataAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData txtDataAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvcDesdobramento;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private System.Windows.Forms.GroupBox gbMilOuUnidades;
        private System.Windows.Forms.GroupBox gbQuantidadeDeAcoesDepoisAprovacao;
        private System.Windows.Forms.GroupBox gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvcCapitalSocialPorClasseAcoesDepoisAprovacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoPorClasseDepoisAprovacao;
        private System.Windows.Forms.ComboBox cboClasseAcaoPreferencialDepoisAprovacao;
        private MetroFramework.Controls.MetroLabel lblClasseAcaoPreferencialDepoisAprovacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeTotalAcoesDepoisAprovacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoPreferencialDepoisAprovacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoOrdinariaDepoisAprovacao;
        private System.Windows.Forms.GroupBox gbQuantidadeDeAcoesAntesAprovacao;
        private System.Windows.Forms.GroupBox gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvcCapitalSocialPorClasseAcoesAntesAprovacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoPorClasseAntesAprovacao;
        private System.Windows.Forms.ComboBox cboClasseAcaoPreferencialAntesAprovacao;
        private MetroFramework.Controls.MetroLabel lblClasseAcaoPreferencialAntesAprovacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeTotalAcoesAntesAprovacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoPreferencialAntesAprovacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcaoOrdinariaAntesAprovacao;
        private System.Windows.Forms.ComboBox cboTipoEvento;
        private MetroFramework.Controls.MetroLabel lblTipoEvento;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeTotalAcoesAntesAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoPreferencialAntesAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoOrdinariaAntesAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeTotalAcoesDepoisAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoPreferencialDepoisAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoOrdinariaDepoisAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoPorClasseDepoisAprovacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txtQuantidadeAcaoPorClasseAntesAprovacao;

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
            this.lblDataAprovacao = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.gbMilOuUnidades = new System.Windows.Forms.GroupBox();
            this.gbQuantidadeDeAcoesDepoisAprovacao = new System.Windows.Forms.GroupBox();
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao = new System.Windows.Forms.GroupBox();
            this.lblQuantidadeAcaoPorClasseDepoisAprovacao = new MetroFramework.Controls.MetroLabel();
            this.cboClasseAcaoPreferencialDepoisAprovacao = new System.Windows.Forms.ComboBox();
            this.lblClasseAcaoPreferencialDepoisAprovacao = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeTotalAcoesDepoisAprovacao = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcaoPreferencialDepoisAprovacao = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcaoOrdinariaDepoisAprovacao = new MetroFramework.Controls.MetroLabel();
            this.gbQuantidadeDeAcoesAntesAprovacao = new System.Windows.Forms.GroupBox();
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao = new System.Windows.Forms.GroupBox();
            this.lblQuantidadeAcaoPorClasseAntesAprovacao = new MetroFramework.Controls.MetroLabel();
            this.cboClasseAcaoPreferencialAntesAprovacao = new System.Windows.Forms.ComboBox();
            this.lblClasseAcaoPreferencialAntesAprovacao = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeTotalAcoesAntesAprovacao = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcaoPreferencialAntesAprovacao = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcaoOrdinariaAntesAprovacao = new MetroFramework.Controls.MetroLabel();
            this.cboTipoEvento = new System.Windows.Forms.ComboBox();
            this.lblTipoEvento = new MetroFramework.Controls.MetroLabel();
            this.txtQuantidadeTotalAcoesDepoisAprovacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtQuantidadeAcaoPreferencialDepoisAprovacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtQuantidadeAcaoPorClasseDepoisAprovacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtQuantidadeAcaoOrdinariaDepoisAprovacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtQuantidadeTotalAcoesAntesAprovacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtQuantidadeAcaoPreferencialAntesAprovacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtQuantidadeAcaoPorClasseAntesAprovacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtQuantidadeAcaoOrdinariaAntesAprovacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.gvcDesdobramento = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtDataAprovacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.gbMilOuUnidades.SuspendLayout();
            this.gbQuantidadeDeAcoesDepoisAprovacao.SuspendLayout();
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.SuspendLayout();
            this.gbQuantidadeDeAcoesAntesAprovacao.SuspendLayout();
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDataAprovacao
            // 
            this.lblDataAprovacao.AutoSize = true;
            this.lblDataAprovacao.Location = new System.Drawing.Point(9, 7);
            this.lblDataAprovacao.Name = "lblDataAprovacao";
            this.lblDataAprovacao.Size = new System.Drawing.Size(135, 13);
            this.lblDataAprovacao.TabIndex = 318;
            this.lblDataAprovacao.Tag = "1";
            this.lblDataAprovacao.Text = "DATA_DA_APROVACAO";
            this.lblDataAprovacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bttSalvar
            // 
            this.bttSalvar.Location = new System.Drawing.Point(672, 728);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 9;
            this.bttSalvar.Tag = "11";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // gbMilOuUnidades
            // 
            this.gbMilOuUnidades.Controls.Add(this.gbQuantidadeDeAcoesDepoisAprovacao);
            this.gbMilOuUnidades.Controls.Add(this.gbQuantidadeDeAcoesAntesAprovacao);
            this.gbMilOuUnidades.Location = new System.Drawing.Point(12, 50);
            this.gbMilOuUnidades.Name = "gbMilOuUnidades";
            this.gbMilOuUnidades.Size = new System.Drawing.Size(733, 525);
            this.gbMilOuUnidades.TabIndex = 2;
            this.gbMilOuUnidades.TabStop = false;
            this.gbMilOuUnidades.Text = "(MIL) ou (UNIDADES)";
            // 
            // gbQuantidadeDeAcoesDepoisAprovacao
            // 
            this.gbQuantidadeDeAcoesDepoisAprovacao.Controls.Add(this.txtQuantidadeTotalAcoesDepoisAprovacao);
            this.gbQuantidadeDeAcoesDepoisAprovacao.Controls.Add(this.txtQuantidadeAcaoPreferencialDepoisAprovacao);
            this.gbQuantidadeDeAcoesDepoisAprovacao.Controls.Add(this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao);
            this.gbQuantidadeDeAcoesDepoisAprovacao.Controls.Add(this.txtQuantidadeAcaoOrdinariaDepoisAprovacao);
            this.gbQuantidadeDeAcoesDepoisAprovacao.Controls.Add(this.lblQuantidadeTotalAcoesDepoisAprovacao);
            this.gbQuantidadeDeAcoesDepoisAprovacao.Controls.Add(this.lblQuantidadeAcaoPreferencialDepoisAprovacao);
            this.gbQuantidadeDeAcoesDepoisAprovacao.Controls.Add(this.lblQuantidadeAcaoOrdinariaDepoisAprovacao);
            this.gbQuantidadeDeAcoesDepoisAprovacao.Location = new System.Drawing.Point(10, 267);
            this.gbQuantidadeDeAcoesDepoisAprovacao.Name = "gbQuantidadeDeAcoesDepoisAprovacao";
            this.gbQuantidadeDeAcoesDepoisAprovacao.Size = new System.Drawing.Size(708, 241);
            this.gbQuantidadeDeAcoesDepoisAprovacao.TabIndex = 10;
            this.gbQuantidadeDeAcoesDepoisAprovacao.TabStop = false;
            this.gbQuantidadeDeAcoesDepoisAprovacao.Tag = "4";
            this.gbQuantidadeDeAcoesDepoisAprovacao.Text = "QUANTIDADE_DE_ACOES_DEPOIS_DA_APROVACAO";
            // 
            // gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao
            // 
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Controls.Add(this.txtQuantidadeAcaoPorClasseDepoisAprovacao);
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Controls.Add(this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao);
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Controls.Add(this.lblQuantidadeAcaoPorClasseDepoisAprovacao);
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Controls.Add(this.cboClasseAcaoPreferencialDepoisAprovacao);
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Controls.Add(this.lblClasseAcaoPreferencialDepoisAprovacao);
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Location = new System.Drawing.Point(267, 25);
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Name = "gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao";
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Size = new System.Drawing.Size(427, 201);
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.TabIndex = 14;
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.TabStop = false;
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Tag = "8";
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.Text = "CAPITAL_SOCIAL_POR_CLASSE_ESPECIE_ACOES";
            // 
            // lblQuantidadeAcaoPorClasseDepoisAprovacao
            // 
            this.lblQuantidadeAcaoPorClasseDepoisAprovacao.AutoSize = true;
            this.lblQuantidadeAcaoPorClasseDepoisAprovacao.Location = new System.Drawing.Point(184, 25);
            this.lblQuantidadeAcaoPorClasseDepoisAprovacao.Name = "lblQuantidadeAcaoPorClasseDepoisAprovacao";
            this.lblQuantidadeAcaoPorClasseDepoisAprovacao.Size = new System.Drawing.Size(234, 13);
            this.lblQuantidadeAcaoPorClasseDepoisAprovacao.TabIndex = 292;
            this.lblQuantidadeAcaoPorClasseDepoisAprovacao.Tag = "10";
            this.lblQuantidadeAcaoPorClasseDepoisAprovacao.Text = "QUANTIDADE_ACAO_POR_CLASSE";
            this.lblQuantidadeAcaoPorClasseDepoisAprovacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboClasseAcaoPreferencialDepoisAprovacao
            // 
            this.cboClasseAcaoPreferencialDepoisAprovacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasseAcaoPreferencialDepoisAprovacao.FormattingEnabled = true;
            this.cboClasseAcaoPreferencialDepoisAprovacao.Location = new System.Drawing.Point(9, 41);
            this.cboClasseAcaoPreferencialDepoisAprovacao.Name = "cboClasseAcaoPreferencialDepoisAprovacao";
            this.cboClasseAcaoPreferencialDepoisAprovacao.Size = new System.Drawing.Size(203, 21);
            this.cboClasseAcaoPreferencialDepoisAprovacao.TabIndex = 15;
            this.cboClasseAcaoPreferencialDepoisAprovacao.SelectedIndexChanged += new System.EventHandler(this.cboClasseAcaoPreferencialDepoisAprovacao_SelectedIndexChanged);
            this.cboClasseAcaoPreferencialDepoisAprovacao.Leave += new System.EventHandler(this.cboClasseAcaoPreferencialDepoisAprovacao_Leave);
            this.cboClasseAcaoPreferencialDepoisAprovacao.TextChanged += new System.EventHandler(this.cboClasseAcaoPreferencialDepoisAprovacao_TextChanged);
            // 
            // lblClasseAcaoPreferencialDepoisAprovacao
            // 
            this.lblClasseAcaoPreferencialDepoisAprovacao.AutoSize = true;
            this.lblClasseAcaoPreferencialDepoisAprovacao.Location = new System.Drawing.Point(6, 25);
            this.lblClasseAcaoPreferencialDepoisAprovacao.Name = "lblClasseAcaoPreferencialDepoisAprovacao";
            this.lblClasseAcaoPreferencialDepoisAprovacao.Size = new System.Drawing.Size(170, 13);
            this.lblClasseAcaoPreferencialDepoisAprovacao.TabIndex = 289;
            this.lblClasseAcaoPreferencialDepoisAprovacao.Tag = "9";
            this.lblClasseAcaoPreferencialDepoisAprovacao.Text = "CLASSE_ACAO_PREFERENCIAL";
            // 
            // lblQuantidadeTotalAcoesDepoisAprovacao
            // 
            this.lblQuantidadeTotalAcoesDepoisAprovacao.AutoSize = true;
            this.lblQuantidadeTotalAcoesDepoisAprovacao.Location = new System.Drawing.Point(12, 103);
            this.lblQuantidadeTotalAcoesDepoisAprovacao.Name = "lblQuantidadeTotalAcoesDepoisAprovacao";
            this.lblQuantidadeTotalAcoesDepoisAprovacao.Size = new System.Drawing.Size(243, 13);
            this.lblQuantidadeTotalAcoesDepoisAprovacao.TabIndex = 295;
            this.lblQuantidadeTotalAcoesDepoisAprovacao.Tag = "7";
            this.lblQuantidadeTotalAcoesDepoisAprovacao.Text = "QUANTIDADE_TOTAL_ACOES";
            this.lblQuantidadeTotalAcoesDepoisAprovacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeAcaoPreferencialDepoisAprovacao
            // 
            this.lblQuantidadeAcaoPreferencialDepoisAprovacao.AutoSize = true;
            this.lblQuantidadeAcaoPreferencialDepoisAprovacao.Location = new System.Drawing.Point(12, 64);
            this.lblQuantidadeAcaoPreferencialDepoisAprovacao.Name = "lblQuantidadeAcaoPreferencialDepoisAprovacao";
            this.lblQuantidadeAcaoPreferencialDepoisAprovacao.Size = new System.Drawing.Size(243, 13);
            this.lblQuantidadeAcaoPreferencialDepoisAprovacao.TabIndex = 293;
            this.lblQuantidadeAcaoPreferencialDepoisAprovacao.Tag = "6";
            this.lblQuantidadeAcaoPreferencialDepoisAprovacao.Text = "QUANTIDADE_ACAO_PREFERENCIAIS";
            this.lblQuantidadeAcaoPreferencialDepoisAprovacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeAcaoOrdinariaDepoisAprovacao
            // 
            this.lblQuantidadeAcaoOrdinariaDepoisAprovacao.AutoSize = true;
            this.lblQuantidadeAcaoOrdinariaDepoisAprovacao.Location = new System.Drawing.Point(12, 25);
            this.lblQuantidadeAcaoOrdinariaDepoisAprovacao.Name = "lblQuantidadeAcaoOrdinariaDepoisAprovacao";
            this.lblQuantidadeAcaoOrdinariaDepoisAprovacao.Size = new System.Drawing.Size(243, 13);
            this.lblQuantidadeAcaoOrdinariaDepoisAprovacao.TabIndex = 291;
            this.lblQuantidadeAcaoOrdinariaDepoisAprovacao.Tag = "5";
            this.lblQuantidadeAcaoOrdinariaDepoisAprovacao.Text = "QUANTIDADE_ACAO_ORDINARIAS";
            this.lblQuantidadeAcaoOrdinariaDepoisAprovacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbQuantidadeDeAcoesAntesAprovacao
            // 
            this.gbQuantidadeDeAcoesAntesAprovacao.Controls.Add(this.txtQuantidadeTotalAcoesAntesAprovacao);
            this.gbQuantidadeDeAcoesAntesAprovacao.Controls.Add(this.txtQuantidadeAcaoPreferencialAntesAprovacao);
            this.gbQuantidadeDeAcoesAntesAprovacao.Controls.Add(this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao);
            this.gbQuantidadeDeAcoesAntesAprovacao.Controls.Add(this.txtQuantidadeAcaoOrdinariaAntesAprovacao);
            this.gbQuantidadeDeAcoesAntesAprovacao.Controls.Add(this.lblQuantidadeTotalAcoesAntesAprovacao);
            this.gbQuantidadeDeAcoesAntesAprovacao.Controls.Add(this.lblQuantidadeAcaoPreferencialAntesAprovacao);
            this.gbQuantidadeDeAcoesAntesAprovacao.Controls.Add(this.lblQuantidadeAcaoOrdinariaAntesAprovacao);
            this.gbQuantidadeDeAcoesAntesAprovacao.Location = new System.Drawing.Point(10, 20);
            this.gbQuantidadeDeAcoesAntesAprovacao.Name = "gbQuantidadeDeAcoesAntesAprovacao";
            this.gbQuantidadeDeAcoesAntesAprovacao.Size = new System.Drawing.Size(708, 241);
            this.gbQuantidadeDeAcoesAntesAprovacao.TabIndex = 330;
            this.gbQuantidadeDeAcoesAntesAprovacao.TabStop = false;
            this.gbQuantidadeDeAcoesAntesAprovacao.Tag = "3";
            this.gbQuantidadeDeAcoesAntesAprovacao.Text = "QUANTIDADE_DE_ACOES_ANTES_DA_APROVACAO";
            // 
            // gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao
            // 
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Controls.Add(this.txtQuantidadeAcaoPorClasseAntesAprovacao);
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Controls.Add(this.gvcCapitalSocialPorClasseAcoesAntesAprovacao);
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Controls.Add(this.lblQuantidadeAcaoPorClasseAntesAprovacao);
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Controls.Add(this.cboClasseAcaoPreferencialAntesAprovacao);
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Controls.Add(this.lblClasseAcaoPreferencialAntesAprovacao);
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Location = new System.Drawing.Point(267, 25);
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Name = "gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao";
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Size = new System.Drawing.Size(427, 201);
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.TabIndex = 296;
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.TabStop = false;
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Tag = "7";
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.Text = "CAPITAL_SOCIAL_POR_CLASSE_ESPECIE_ACOES";
            // 
            // lblQuantidadeAcaoPorClasseAntesAprovacao
            // 
            this.lblQuantidadeAcaoPorClasseAntesAprovacao.AutoSize = true;
            this.lblQuantidadeAcaoPorClasseAntesAprovacao.Location = new System.Drawing.Point(184, 25);
            this.lblQuantidadeAcaoPorClasseAntesAprovacao.Name = "lblQuantidadeAcaoPorClasseAntesAprovacao";
            this.lblQuantidadeAcaoPorClasseAntesAprovacao.Size = new System.Drawing.Size(234, 13);
            this.lblQuantidadeAcaoPorClasseAntesAprovacao.TabIndex = 292;
            this.lblQuantidadeAcaoPorClasseAntesAprovacao.Tag = "10";
            this.lblQuantidadeAcaoPorClasseAntesAprovacao.Text = "QUANTIDADE_ACAO_POR_CLASSE";
            this.lblQuantidadeAcaoPorClasseAntesAprovacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboClasseAcaoPreferencialAntesAprovacao
            // 
            this.cboClasseAcaoPreferencialAntesAprovacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasseAcaoPreferencialAntesAprovacao.FormattingEnabled = true;
            this.cboClasseAcaoPreferencialAntesAprovacao.Location = new System.Drawing.Point(9, 41);
            this.cboClasseAcaoPreferencialAntesAprovacao.Name = "cboClasseAcaoPreferencialAntesAprovacao";
            this.cboClasseAcaoPreferencialAntesAprovacao.Size = new System.Drawing.Size(203, 21);
            this.cboClasseAcaoPreferencialAntesAprovacao.TabIndex = 8;
            this.cboClasseAcaoPreferencialAntesAprovacao.SelectedIndexChanged += new System.EventHandler(this.cboClasseAcaoPreferencialAntesAprovacao_SelectedIndexChanged);
            this.cboClasseAcaoPreferencialAntesAprovacao.Leave += new System.EventHandler(this.cboClasseAcaoPreferencialAntesAprovacao_Leave);
            this.cboClasseAcaoPreferencialAntesAprovacao.TextChanged += new System.EventHandler(this.cboClasseAcaoPreferencialAntesAprovacao_TextChanged);
            // 
            // lblClasseAcaoPreferencialAntesAprovacao
            // 
            this.lblClasseAcaoPreferencialAntesAprovacao.AutoSize = true;
            this.lblClasseAcaoPreferencialAntesAprovacao.Location = new System.Drawing.Point(6, 25);
            this.lblClasseAcaoPreferencialAntesAprovacao.Name = "lblClasseAcaoPreferencialAntesAprovacao";
            this.lblClasseAcaoPreferencialAntesAprovacao.Size = new System.Drawing.Size(170, 13);
            this.lblClasseAcaoPreferencialAntesAprovacao.TabIndex = 289;
            this.lblClasseAcaoPreferencialAntesAprovacao.Tag = "9";
            this.lblClasseAcaoPreferencialAntesAprovacao.Text = "CLASSE_ACAO_PREFERENCIAL";
            // 
            // lblQuantidadeTotalAcoesAntesAprovacao
            // 
            this.lblQuantidadeTotalAcoesAntesAprovacao.AutoSize = true;
            this.lblQuantidadeTotalAcoesAntesAprovacao.Location = new System.Drawing.Point(12, 103);
            this.lblQuantidadeTotalAcoesAntesAprovacao.Name = "lblQuantidadeTotalAcoesAntesAprovacao";
            this.lblQuantidadeTotalAcoesAntesAprovacao.Size = new System.Drawing.Size(243, 13);
            this.lblQuantidadeTotalAcoesAntesAprovacao.TabIndex = 295;
            this.lblQuantidadeTotalAcoesAntesAprovacao.Tag = "7";
            this.lblQuantidadeTotalAcoesAntesAprovacao.Text = "QUANTIDADE_TOTAL_ACOES";
            this.lblQuantidadeTotalAcoesAntesAprovacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeAcaoPreferencialAntesAprovacao
            // 
            this.lblQuantidadeAcaoPreferencialAntesAprovacao.AutoSize = true;
            this.lblQuantidadeAcaoPreferencialAntesAprovacao.Location = new System.Drawing.Point(12, 64);
            this.lblQuantidadeAcaoPreferencialAntesAprovacao.Name = "lblQuantidadeAcaoPreferencialAntesAprovacao";
            this.lblQuantidadeAcaoPreferencialAntesAprovacao.Size = new System.Drawing.Size(243, 13);
            this.lblQuantidadeAcaoPreferencialAntesAprovacao.TabIndex = 293;
            this.lblQuantidadeAcaoPreferencialAntesAprovacao.Tag = "6";
            this.lblQuantidadeAcaoPreferencialAntesAprovacao.Text = "QUANTIDADE_ACAO_PREFERENCIAIS";
            this.lblQuantidadeAcaoPreferencialAntesAprovacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeAcaoOrdinariaAntesAprovacao
            // 
            this.lblQuantidadeAcaoOrdinariaAntesAprovacao.AutoSize = true;
            this.lblQuantidadeAcaoOrdinariaAntesAprovacao.Location = new System.Drawing.Point(12, 25);
            this.lblQuantidadeAcaoOrdinariaAntesAprovacao.Name = "lblQuantidadeAcaoOrdinariaAntesAprovacao";
            this.lblQuantidadeAcaoOrdinariaAntesAprovacao.Size = new System.Drawing.Size(243, 13);
            this.lblQuantidadeAcaoOrdinariaAntesAprovacao.TabIndex = 291;
            this.lblQuantidadeAcaoOrdinariaAntesAprovacao.Tag = "5";
            this.lblQuantidadeAcaoOrdinariaAntesAprovacao.Text = "QUANTIDADE_ACAO_ORDINARIAS";
            this.lblQuantidadeAcaoOrdinariaAntesAprovacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboTipoEvento
            // 
            this.cboTipoEvento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoEvento.FormattingEnabled = true;
            this.cboTipoEvento.Location = new System.Drawing.Point(145, 23);
            this.cboTipoEvento.Name = "cboTipoEvento";
            this.cboTipoEvento.Size = new System.Drawing.Size(192, 21);
            this.cboTipoEvento.TabIndex = 1;
            this.cboTipoEvento.SelectedIndexChanged += new System.EventHandler(this.cboTipoEvento_SelectedIndexChanged);
            this.cboTipoEvento.Leave += new System.EventHandler(this.cboTipoEvento_Leave);
            this.cboTipoEvento.TextChanged += new System.EventHandler(this.cboTipoEvento_TextChanged);
            // 
            // lblTipoEvento
            // 
            this.lblTipoEvento.AutoSize = true;
            this.lblTipoEvento.Location = new System.Drawing.Point(142, 7);
            this.lblTipoEvento.Name = "lblTipoEvento";
            this.lblTipoEvento.Size = new System.Drawing.Size(103, 13);
            this.lblTipoEvento.TabIndex = 331;
            this.lblTipoEvento.Tag = "2";
            this.lblTipoEvento.Text = "TIPO_DE_EVENTO";
            // 
            // txtQuantidadeTotalAcoesDepoisAprovacao
            // 
            this.txtQuantidadeTotalAcoesDepoisAprovacao.Location = new System.Drawing.Point(15, 119);
            this.txtQuantidadeTotalAcoesDepoisAprovacao.MaxLength = 17;
            this.txtQuantidadeTotalAcoesDepoisAprovacao.Name = "txtQuantidadeTotalAcoesDepoisAprovacao";
            this.txtQuantidadeTotalAcoesDepoisAprovacao.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeTotalAcoesDepoisAprovacao.TabIndex = 13;
            this.txtQuantidadeTotalAcoesDepoisAprovacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeTotalAcoesDepoisAprovacao.TextChanged += new System.EventHandler(this.txtQuantidadeTotalAcoesDepoisAprovacao_TextChanged);
            this.txtQuantidadeTotalAcoesDepoisAprovacao.Leave += new System.EventHandler(this.txtQuantidadeTotalAcoesDepoisAprovacao_Leave);
            // 
            // txtQuantidadeAcaoPreferencialDepoisAprovacao
            // 
            this.txtQuantidadeAcaoPreferencialDepoisAprovacao.Location = new System.Drawing.Point(15, 80);
            this.txtQuantidadeAcaoPreferencialDepoisAprovacao.MaxLength = 17;
            this.txtQuantidadeAcaoPreferencialDepoisAprovacao.Name = "txtQuantidadeAcaoPreferencialDepoisAprovacao";
            this.txtQuantidadeAcaoPreferencialDepoisAprovacao.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeAcaoPreferencialDepoisAprovacao.TabIndex = 12;
            this.txtQuantidadeAcaoPreferencialDepoisAprovacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeAcaoPreferencialDepoisAprovacao.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoPreferencialDepoisAprovacao_TextChanged);
            this.txtQuantidadeAcaoPreferencialDepoisAprovacao.Leave += new System.EventHandler(this.txtQuantidadeAcaoPreferencialDepoisAprovacao_Leave);
            // 
            // txtQuantidadeAcaoPorClasseDepoisAprovacao
            // 
            this.txtQuantidadeAcaoPorClasseDepoisAprovacao.Location = new System.Drawing.Point(218, 41);
            this.txtQuantidadeAcaoPorClasseDepoisAprovacao.MaxLength = 17;
            this.txtQuantidadeAcaoPorClasseDepoisAprovacao.Name = "txtQuantidadeAcaoPorClasseDepoisAprovacao";
            this.txtQuantidadeAcaoPorClasseDepoisAprovacao.Size = new System.Drawing.Size(200, 20);
            this.txtQuantidadeAcaoPorClasseDepoisAprovacao.TabIndex = 16;
            this.txtQuantidadeAcaoPorClasseDepoisAprovacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeAcaoPorClasseDepoisAprovacao.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoPorClasseDepoisAprovacao_TextChanged);
            this.txtQuantidadeAcaoPorClasseDepoisAprovacao.Leave += new System.EventHandler(this.txtQuantidadeAcaoPorClasseDepoisAprovacao_Leave);
            // 
            // gvcCapitalSocialPorClasseAcoesDepoisAprovacao
            // 
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.BackColor = System.Drawing.Color.Transparent;
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.DataGridDataSource = null;
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.EstaCarregando = false;
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.Location = new System.Drawing.Point(9, 68);
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.MensagemErro = "CERTEZA_EXCLUIR";
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.Name = "gvcCapitalSocialPorClasseAcoesDepoisAprovacao";
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.Size = new System.Drawing.Size(409, 125);
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.TabIndex = 15;
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.BotaoIncluirClick += new System.EventHandler(this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao_BotaoIncluirClick);
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao_DataGridRowSelected);
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.BotaoExcluirClick += new System.EventHandler(this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao_BotaoExcluirClick);
            this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao.BotaoSalvarClick += new System.EventHandler(this.gvcCapitalSocialPorClasseAcoesDepoisAprovacao_BotaoSalvarClick);
            // 
            // txtQuantidadeAcaoOrdinariaDepoisAprovacao
            // 
            this.txtQuantidadeAcaoOrdinariaDepoisAprovacao.Location = new System.Drawing.Point(15, 41);
            this.txtQuantidadeAcaoOrdinariaDepoisAprovacao.MaxLength = 17;
            this.txtQuantidadeAcaoOrdinariaDepoisAprovacao.Name = "txtQuantidadeAcaoOrdinariaDepoisAprovacao";
            this.txtQuantidadeAcaoOrdinariaDepoisAprovacao.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeAcaoOrdinariaDepoisAprovacao.TabIndex = 11;
            this.txtQuantidadeAcaoOrdinariaDepoisAprovacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeAcaoOrdinariaDepoisAprovacao.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoOrdinariaDepoisAprovacao_TextChanged);
            this.txtQuantidadeAcaoOrdinariaDepoisAprovacao.Leave += new System.EventHandler(this.txtQuantidadeAcaoOrdinariaDepoisAprovacao_Leave);
            // 
            // txtQuantidadeTotalAcoesAntesAprovacao
            // 
            this.txtQuantidadeTotalAcoesAntesAprovacao.Location = new System.Drawing.Point(15, 119);
            this.txtQuantidadeTotalAcoesAntesAprovacao.MaxLength = 17;
            this.txtQuantidadeTotalAcoesAntesAprovacao.Name = "txtQuantidadeTotalAcoesAntesAprovacao";
            this.txtQuantidadeTotalAcoesAntesAprovacao.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeTotalAcoesAntesAprovacao.TabIndex = 6;
            this.txtQuantidadeTotalAcoesAntesAprovacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeTotalAcoesAntesAprovacao.TextChanged += new System.EventHandler(this.txtQuantidadeTotalAcoesAntesAprovacao_TextChanged);
            this.txtQuantidadeTotalAcoesAntesAprovacao.Leave += new System.EventHandler(this.txtQuantidadeTotalAcoesAntesAprovacao_Leave);
            // 
            // txtQuantidadeAcaoPreferencialAntesAprovacao
            // 
            this.txtQuantidadeAcaoPreferencialAntesAprovacao.Location = new System.Drawing.Point(15, 80);
            this.txtQuantidadeAcaoPreferencialAntesAprovacao.MaxLength = 17;
            this.txtQuantidadeAcaoPreferencialAntesAprovacao.Name = "txtQuantidadeAcaoPreferencialAntesAprovacao";
            this.txtQuantidadeAcaoPreferencialAntesAprovacao.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeAcaoPreferencialAntesAprovacao.TabIndex = 5;
            this.txtQuantidadeAcaoPreferencialAntesAprovacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeAcaoPreferencialAntesAprovacao.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoPreferencialAntesAprovacao_TextChanged);
            this.txtQuantidadeAcaoPreferencialAntesAprovacao.Leave += new System.EventHandler(this.txtQuantidadeAcaoPreferencialAntesAprovacao_Leave);
            // 
            // txtQuantidadeAcaoPorClasseAntesAprovacao
            // 
            this.txtQuantidadeAcaoPorClasseAntesAprovacao.Location = new System.Drawing.Point(218, 41);
            this.txtQuantidadeAcaoPorClasseAntesAprovacao.MaxLength = 17;
            this.txtQuantidadeAcaoPorClasseAntesAprovacao.Name = "txtQuantidadeAcaoPorClasseAntesAprovacao";
            this.txtQuantidadeAcaoPorClasseAntesAprovacao.Size = new System.Drawing.Size(200, 20);
            this.txtQuantidadeAcaoPorClasseAntesAprovacao.TabIndex = 9;
            this.txtQuantidadeAcaoPorClasseAntesAprovacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeAcaoPorClasseAntesAprovacao.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoPorClasseAntesAprovacao_TextChanged);
            this.txtQuantidadeAcaoPorClasseAntesAprovacao.Leave += new System.EventHandler(this.txtQuantidadeAcaoPorClasseAntesAprovacao_Leave);
            // 
            // gvcCapitalSocialPorClasseAcoesAntesAprovacao
            // 
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.BackColor = System.Drawing.Color.Transparent;
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.DataGridDataSource = null;
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.EstaCarregando = false;
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.Location = new System.Drawing.Point(9, 68);
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.MensagemErro = "CERTEZA_EXCLUIR";
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.Name = "gvcCapitalSocialPorClasseAcoesAntesAprovacao";
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.Size = new System.Drawing.Size(409, 125);
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.TabIndex = 12;
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.BotaoIncluirClick += new System.EventHandler(this.gvcCapitalSocialPorClasseAcoesAntesAprovacao_BotaoIncluirClick);
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gvcCapitalSocialPorClasseAcoesAntesAprovacao_DataGridRowSelected);
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.BotaoExcluirClick += new System.EventHandler(this.gvcCapitalSocialPorClasseAcoesAntesAprovacao_BotaoExcluirClick);
            this.gvcCapitalSocialPorClasseAcoesAntesAprovacao.BotaoSalvarClick += new System.EventHandler(this.gvcCapitalSocialPorClasseAcoesAntesAprovacao_BotaoSalvarClick);
            // 
            // txtQuantidadeAcaoOrdinariaAntesAprovacao
            // 
            this.txtQuantidadeAcaoOrdinariaAntesAprovacao.Location = new System.Drawing.Point(15, 41);
            this.txtQuantidadeAcaoOrdinariaAntesAprovacao.MaxLength = 17;
            this.txtQuantidadeAcaoOrdinariaAntesAprovacao.Name = "txtQuantidadeAcaoOrdinariaAntesAprovacao";
            this.txtQuantidadeAcaoOrdinariaAntesAprovacao.Size = new System.Drawing.Size(222, 20);
            this.txtQuantidadeAcaoOrdinariaAntesAprovacao.TabIndex = 4;
            this.txtQuantidadeAcaoOrdinariaAntesAprovacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeAcaoOrdinariaAntesAprovacao.TextChanged += new System.EventHandler(this.txtQuantidadeAcaoOrdinariaAntesAprovacao_TextChanged);
            this.txtQuantidadeAcaoOrdinariaAntesAprovacao.Leave += new System.EventHandler(this.txtQuantidadeAcaoOrdinariaAntesAprovacao_Leave);
            // 
            // gvcDesdobramento
            // 
            this.gvcDesdobramento.BackColor = System.Drawing.Color.Transparent;
            this.gvcDesdobramento.DataGridDataSource = null;
            this.gvcDesdobramento.EstaCarregando = false;
            this.gvcDesdobramento.Location = new System.Drawing.Point(12, 574);
            this.gvcDesdobramento.MensagemErro = "CERTEZA_EXCLUIR";
            this.gvcDesdobramento.Name = "gvcDesdobramento";
            this.gvcDesdobramento.Size = new System.Drawing.Size(733, 148);
            this.gvcDesdobramento.TabIndex = 19;
            this.gvcDesdobramento.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gvcDesdobramento.BotaoIncluirClick += new System.EventHandler(this.gvcDesdobramento_BotaoIncluirClick);
            this.gvcDesdobramento.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gvcDesdobramento_DataGridRowSelected);
            this.gvcDesdobramento.BotaoExcluirClick += new System.EventHandler(this.gvcDesdobramento_BotaoExcluirClick);
            this.gvcDesdobramento.BotaoSalvarClick += new System.EventHandler(this.gvcDesdobramento_BotaoSalvarClick);
            // 
            // txtDataAprovacao
            // 
            this.txtDataAprovacao.Location = new System.Drawing.Point(12, 23);
            this.txtDataAprovacao.Mask = "00/00/0000";
            this.txtDataAprovacao.Name = "txtDataAprovacao";
            this.txtDataAprovacao.Size = new System.Drawing.Size(70, 20);
            this.txtDataAprovacao.TabIndex = 0;
            this.txtDataAprovacao.ValidatingType = typeof(System.DateTime);
            this.txtDataAprovacao.Leave += new System.EventHandler(this.txtDataAprovacao_Leave);
            this.txtDataAprovacao.TextChanged += new System.EventHandler(this.txtDataAprovacao_TextChanged);
            // 
            // FormularioDesdobramentoGrupamentoBonificacao
            // 
            this.ClientSize = new System.Drawing.Size(813, 759);
            this.Controls.Add(this.cboTipoEvento);
            this.Controls.Add(this.lblTipoEvento);
            this.Controls.Add(this.gbMilOuUnidades);
            this.Controls.Add(this.gvcDesdobramento);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.lblDataAprovacao);
            this.Controls.Add(this.txtDataAprovacao);
            this.Name = "FormularioDesdobramentoGrupamentoBonificacao";
            this.Caption = "DESDOBRAMENTO_GRUPAMENTO_E_BONIFICACAO";
            this.Load += new System.EventHandler(this.FormularioDesdobramentoGrupamentoBonificacao_Load);
            this.Shown += new System.EventHandler(this.FormularioDesdobramentoGrupamentoBonificacao_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.gbMilOuUnidades.ResumeLayout(false);
            this.gbQuantidadeDeAcoesDepoisAprovacao.ResumeLayout(false);
            this.gbQuantidadeDeAcoesDepoisAprovacao.PerformLayout();
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.ResumeLayout(false);
            this.gbCapitalSocialPorClasseEspecieAcaoDepoisAprovacao.PerformLayout();
            this.gbQuantidadeDeAcoesAntesAprovacao.ResumeLayout(false);
            this.gbQuantidadeDeAcoesAntesAprovacao.PerformLayout();
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.ResumeLayout(false);
            this.gbCapitalSocialPorClasseEspecieAcaoAntesAprovacao.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
