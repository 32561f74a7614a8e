namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioValorizaoParticipacao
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
            this.gridViewCustomizado1 = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.grpbSociedadesEmQueEmissorTenhaParticipacao = new System.Windows.Forms.GroupBox();
            this.mtxtCpf = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblCpfCnpjAuditor = new MetroFramework.Controls.MetroLabel();
            this.lblRazaoSocial = new MetroFramework.Controls.MetroLabel();
            this.cmbRazaoSocial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.grpValorizacao = new System.Windows.Forms.GroupBox();
            this.lblPercentualValorizacaoPaticipacaoAcordoValorMercado = new MetroFramework.Controls.MetroLabel();
            this.txtPercentualValorizacaoPaticipacaoAcordoValorMercado = new System.Windows.Forms.TextBox();
            this.lblPercentualValorizacaoPaticipacaoAcordoValorContabil = new MetroFramework.Controls.MetroLabel();
            this.txtPercentualValorizacaoPaticipacaoAcordoValorContabil = new System.Windows.Forms.TextBox();
            this.lblDataValorizacao = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataValorizacao = new System.Windows.Forms.MaskedTextBox();
            this.lblMoeda = new MetroFramework.Controls.MetroLabel();
            this.lblMontanteDividendoRecebido = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorContabil = new System.Windows.Forms.TextBox();
            this.button3 = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.SuspendLayout();
            this.grpValorizacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridViewCustomizado1
            // 
            this.gridViewCustomizado1.BackColor = System.Drawing.Color.Transparent;
            this.gridViewCustomizado1.DataGridDataSource = null;
            this.gridViewCustomizado1.EstaCarregando = false;
            this.gridViewCustomizado1.Location = new System.Drawing.Point(12, 236);
            this.gridViewCustomizado1.Name = "gridViewCustomizado1";
            this.gridViewCustomizado1.Size = new System.Drawing.Size(688, 250);
            this.gridViewCustomizado1.TabIndex = 111;
            // 
            // grpbSociedadesEmQueEmissorTenhaParticipacao
            // 
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.Controls.Add(this.mtxtCpf);
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.Controls.Add(this.lblCpfCnpjAuditor);
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.Controls.Add(this.lblRazaoSocial);
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.Controls.Add(this.cmbRazaoSocial);
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.Enabled = false;
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.Location = new System.Drawing.Point(12, 12);
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.Name = "grpbSociedadesEmQueEmissorTenhaParticipacao";
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.Size = new System.Drawing.Size(688, 76);
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.TabIndex = 109;
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.TabStop = false;
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.Text = "SOCIEDADES_EM_QUE_O_EMISSOR_TENHA_PARTICIPACAO";
            // 
            // mtxtCpf
            // 
            this.mtxtCpf.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpf.Enabled = false;
            this.mtxtCpf.Location = new System.Drawing.Point(548, 42);
            this.mtxtCpf.Mask = "00.000.000/0000-00";
            this.mtxtCpf.Name = "mtxtCpf";
            this.mtxtCpf.Size = new System.Drawing.Size(127, 20);
            this.mtxtCpf.TabIndex = 106;
            this.mtxtCpf.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblCpfCnpjAuditor
            // 
            this.lblCpfCnpjAuditor.AutoSize = true;
            this.lblCpfCnpjAuditor.Location = new System.Drawing.Point(545, 26);
            this.lblCpfCnpjAuditor.Name = "lblCpfCnpjAuditor";
            this.lblCpfCnpjAuditor.Size = new System.Drawing.Size(130, 13);
            this.lblCpfCnpjAuditor.TabIndex = 107;
            this.lblCpfCnpjAuditor.Tag = "1_1_4_4";
            this.lblCpfCnpjAuditor.Text = "CNPJ";
            this.lblCpfCnpjAuditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.Location = new System.Drawing.Point(12, 26);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Size = new System.Drawing.Size(88, 13);
            this.lblRazaoSocial.TabIndex = 105;
            this.lblRazaoSocial.Text = "RAZAO_SOCIAL";
            // 
            // cmbRazaoSocial
            // 
            this.cmbRazaoSocial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRazaoSocial.FormattingEnabled = true;
            this.cmbRazaoSocial.Location = new System.Drawing.Point(15, 41);
            this.cmbRazaoSocial.Name = "cmbRazaoSocial";
            this.cmbRazaoSocial.Size = new System.Drawing.Size(517, 21);
            this.cmbRazaoSocial.TabIndex = 104;
            // 
            // grpValorizacao
            // 
            this.grpValorizacao.Controls.Add(this.lblPercentualValorizacaoPaticipacaoAcordoValorMercado);
            this.grpValorizacao.Controls.Add(this.txtPercentualValorizacaoPaticipacaoAcordoValorMercado);
            this.grpValorizacao.Controls.Add(this.lblPercentualValorizacaoPaticipacaoAcordoValorContabil);
            this.grpValorizacao.Controls.Add(this.txtPercentualValorizacaoPaticipacaoAcordoValorContabil);
            this.grpValorizacao.Controls.Add(this.lblDataValorizacao);
            this.grpValorizacao.Controls.Add(this.mtxtDataValorizacao);
            this.grpValorizacao.Controls.Add(this.lblMoeda);
            this.grpValorizacao.Controls.Add(this.lblMontanteDividendoRecebido);
            this.grpValorizacao.Controls.Add(this.mtxtValorContabil);
            this.grpValorizacao.Location = new System.Drawing.Point(12, 94);
            this.grpValorizacao.Name = "grpValorizacao";
            this.grpValorizacao.Size = new System.Drawing.Size(688, 136);
            this.grpValorizacao.TabIndex = 121;
            this.grpValorizacao.TabStop = false;
            this.grpValorizacao.Text = "VALORIZACAO";
            // 
            // lblPercentualValorizacaoPaticipacaoAcordoValorMercado
            // 
            this.lblPercentualValorizacaoPaticipacaoAcordoValorMercado.AutoSize = true;
            this.lblPercentualValorizacaoPaticipacaoAcordoValorMercado.Location = new System.Drawing.Point(12, 82);
            this.lblPercentualValorizacaoPaticipacaoAcordoValorMercado.Name = "lblPercentualValorizacaoPaticipacaoAcordoValorMercado";
            this.lblPercentualValorizacaoPaticipacaoAcordoValorMercado.Size = new System.Drawing.Size(337, 13);
            this.lblPercentualValorizacaoPaticipacaoAcordoValorMercado.TabIndex = 130;
            this.lblPercentualValorizacaoPaticipacaoAcordoValorMercado.Tag = "1_1_4_5";
            this.lblPercentualValorizacaoPaticipacaoAcordoValorMercado.Text = "%_VALORIZACAO_PARTICIPACAO_ACORDO_VALOR_MERCADO";
            this.lblPercentualValorizacaoPaticipacaoAcordoValorMercado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPercentualValorizacaoPaticipacaoAcordoValorMercado
            // 
            this.txtPercentualValorizacaoPaticipacaoAcordoValorMercado.Location = new System.Drawing.Point(355, 75);
            this.txtPercentualValorizacaoPaticipacaoAcordoValorMercado.Name = "txtPercentualValorizacaoPaticipacaoAcordoValorMercado";
            this.txtPercentualValorizacaoPaticipacaoAcordoValorMercado.Size = new System.Drawing.Size(78, 20);
            this.txtPercentualValorizacaoPaticipacaoAcordoValorMercado.TabIndex = 129;
            this.txtPercentualValorizacaoPaticipacaoAcordoValorMercado.Text = "0,000000";
            this.txtPercentualValorizacaoPaticipacaoAcordoValorMercado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPercentualValorizacaoPaticipacaoAcordoValorContabil
            // 
            this.lblPercentualValorizacaoPaticipacaoAcordoValorContabil.AutoSize = true;
            this.lblPercentualValorizacaoPaticipacaoAcordoValorContabil.Location = new System.Drawing.Point(12, 56);
            this.lblPercentualValorizacaoPaticipacaoAcordoValorContabil.Name = "lblPercentualValorizacaoPaticipacaoAcordoValorContabil";
            this.lblPercentualValorizacaoPaticipacaoAcordoValorContabil.Size = new System.Drawing.Size(337, 13);
            this.lblPercentualValorizacaoPaticipacaoAcordoValorContabil.TabIndex = 128;
            this.lblPercentualValorizacaoPaticipacaoAcordoValorContabil.Tag = "1_1_4_5";
            this.lblPercentualValorizacaoPaticipacaoAcordoValorContabil.Text = "%_VALORIZACAO_PARTICIPACAO_ACORDO_VALOR_CONTABIL";
            this.lblPercentualValorizacaoPaticipacaoAcordoValorContabil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPercentualValorizacaoPaticipacaoAcordoValorContabil
            // 
            this.txtPercentualValorizacaoPaticipacaoAcordoValorContabil.Location = new System.Drawing.Point(355, 49);
            this.txtPercentualValorizacaoPaticipacaoAcordoValorContabil.Name = "txtPercentualValorizacaoPaticipacaoAcordoValorContabil";
            this.txtPercentualValorizacaoPaticipacaoAcordoValorContabil.Size = new System.Drawing.Size(78, 20);
            this.txtPercentualValorizacaoPaticipacaoAcordoValorContabil.TabIndex = 127;
            this.txtPercentualValorizacaoPaticipacaoAcordoValorContabil.Text = "0,000000";
            this.txtPercentualValorizacaoPaticipacaoAcordoValorContabil.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDataValorizacao
            // 
            this.lblDataValorizacao.AutoSize = true;
            this.lblDataValorizacao.Location = new System.Drawing.Point(12, 25);
            this.lblDataValorizacao.Name = "lblDataValorizacao";
            this.lblDataValorizacao.Size = new System.Drawing.Size(163, 17);
            this.lblDataValorizacao.TabIndex = 126;
            this.lblDataValorizacao.Tag = "1_1_3_9";
            this.lblDataValorizacao.Text = "DATA_VALORIZACAO";
            this.lblDataValorizacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDataValorizacao.Click += new System.EventHandler(this.lblDataValorizacao_Click);
            // 
            // mtxtDataValorizacao
            // 
            this.mtxtDataValorizacao.Location = new System.Drawing.Point(355, 24);
            this.mtxtDataValorizacao.Mask = "00/00/0000";
            this.mtxtDataValorizacao.Name = "mtxtDataValorizacao";
            this.mtxtDataValorizacao.Size = new System.Drawing.Size(78, 20);
            this.mtxtDataValorizacao.TabIndex = 125;
            this.mtxtDataValorizacao.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            // 
            // lblMoeda
            // 
            this.lblMoeda.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda.AutoSize = true;
            this.lblMoeda.Location = new System.Drawing.Point(555, 104);
            this.lblMoeda.Name = "lblMoeda";
            this.lblMoeda.Size = new System.Drawing.Size(127, 13);
            this.lblMoeda.TabIndex = 124;
            this.lblMoeda.Tag = "1_1_4_5";
            this.lblMoeda.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // lblMontanteDividendoRecebido
            // 
            this.lblMontanteDividendoRecebido.AutoSize = true;
            this.lblMontanteDividendoRecebido.Location = new System.Drawing.Point(12, 108);
            this.lblMontanteDividendoRecebido.Name = "lblMontanteDividendoRecebido";
            this.lblMontanteDividendoRecebido.Size = new System.Drawing.Size(337, 13);
            this.lblMontanteDividendoRecebido.TabIndex = 123;
            this.lblMontanteDividendoRecebido.Tag = "1_1_4_5";
            this.lblMontanteDividendoRecebido.Text = "MONTANTE_DIVIDENDO_RECEBIDO";
            this.lblMontanteDividendoRecebido.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtValorContabil
            // 
            this.mtxtValorContabil.Location = new System.Drawing.Point(355, 101);
            this.mtxtValorContabil.Name = "mtxtValorContabil";
            this.mtxtValorContabil.Size = new System.Drawing.Size(194, 20);
            this.mtxtValorContabil.TabIndex = 122;
            this.mtxtValorContabil.Text = "0,00";
            this.mtxtValorContabil.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(627, 492);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(73, 23);
            this.button3.TabIndex = 278;
            this.button3.Tag = "1_1_6_10";
            this.button3.Text = "SALVAR";
            // 
            // FormularioValorizaoParticipacao
            // 
            this.ClientSize = new System.Drawing.Size(712, 526);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.grpValorizacao);
            this.Controls.Add(this.gridViewCustomizado1);
            this.Controls.Add(this.grpbSociedadesEmQueEmissorTenhaParticipacao);
            this.Name = "FormularioValorizaoParticipacao";
            this.Caption = "VALORIZACAO_PARTICIPACAO";
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.ResumeLayout(false);
            this.grpbSociedadesEmQueEmissorTenhaParticipacao.PerformLayout();
            this.grpValorizacao.ResumeLayout(false);
            this.grpValorizacao.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controles.GridViewCustomizado gridViewCustomizado1;
        private System.Windows.Forms.GroupBox grpbSociedadesEmQueEmissorTenhaParticipacao;
        private Controles.MaskedTextBoxCpf mtxtCpf;
        private MetroFramework.Controls.MetroLabel lblCpfCnpjAuditor;
        private MetroFramework.Controls.MetroLabel lblRazaoSocial;
        private Controles.ComboBoxPadrao cmbRazaoSocial;
        private System.Windows.Forms.GroupBox grpValorizacao;
        private MetroFramework.Controls.MetroLabel lblPercentualValorizacaoPaticipacaoAcordoValorMercado;
        private System.Windows.Forms.TextBox txtPercentualValorizacaoPaticipacaoAcordoValorMercado;
        private MetroFramework.Controls.MetroLabel lblPercentualValorizacaoPaticipacaoAcordoValorContabil;
        private System.Windows.Forms.TextBox txtPercentualValorizacaoPaticipacaoAcordoValorContabil;
        private MetroFramework.Controls.MetroLabel lblDataValorizacao;
        private System.Windows.Forms.MaskedTextBox mtxtDataValorizacao;
        private MetroFramework.Controls.MetroLabel lblMoeda;
        private MetroFramework.Controls.MetroLabel lblMontanteDividendoRecebido;
        private System.Windows.Forms.TextBox mtxtValorContabil;
        private Controles.ButtonPadrao button3;
    }
}
