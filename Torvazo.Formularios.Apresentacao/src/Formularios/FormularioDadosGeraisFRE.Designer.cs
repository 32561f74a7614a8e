#pragma warning disable 1591

using Torvazo.Formularios.Apresentacao.Controles;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioDadosGeraisFRE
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
            this.lblCategoriaEmissor = new MetroFramework.Controls.MetroLabel();
            this.cmbCategoriaEmissor = new ComboBoxPadrao();
            this.lblInformacaoFinanceira = new MetroFramework.Controls.MetroLabel();
            this.cmbInformacaoFinanceira = new ComboBoxPadrao();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mtxtDtTerminoAntePenultimoExe = new MaskedTextBoxData();
            this.mtxtDtIniAntePenultimoExe = new MaskedTextBoxData();
            this.mtxtDtTerminoPenultimoExe = new MaskedTextBoxData();
            this.mtxtDtIniPenultimoExe = new MaskedTextBoxData();
            this.mtxtDtTerminoUltimoExe = new MaskedTextBoxData();
            this.mtxtDtIniUltimoExe = new MaskedTextBoxData();
            this.lblDataTerminoExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblDataInicioExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblAntePenultimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblPenultimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.lblUltimoExercicio = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCategoriaEmissor
            // 
            this.lblCategoriaEmissor.AutoSize = true;
            this.lblCategoriaEmissor.Location = new System.Drawing.Point(12, 20);
            this.lblCategoriaEmissor.Name = "lblCategoriaEmissor";
            this.lblCategoriaEmissor.Size = new System.Drawing.Size(124, 13);
            this.lblCategoriaEmissor.TabIndex = 30;
            this.lblCategoriaEmissor.Tag = "1";
            this.lblCategoriaEmissor.Text = "CATEGORIA_EMISSOR";
            // 
            // cmbCategoriaEmissor
            // 
            this.cmbCategoriaEmissor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategoriaEmissor.FormattingEnabled = true;
            this.cmbCategoriaEmissor.Location = new System.Drawing.Point(166, 17);
            this.cmbCategoriaEmissor.Name = "cmbCategoriaEmissor";
            this.cmbCategoriaEmissor.Size = new System.Drawing.Size(211, 21);
            this.cmbCategoriaEmissor.TabIndex = 1;
            this.cmbCategoriaEmissor.SelectedIndexChanged += new System.EventHandler(this.OnComboCategoriaEmissorSelectedIndexChanged);
            // 
            // lblInformacaoFinanceira
            // 
            this.lblInformacaoFinanceira.AutoSize = true;
            this.lblInformacaoFinanceira.Location = new System.Drawing.Point(12, 52);
            this.lblInformacaoFinanceira.Name = "lblInformacaoFinanceira";
            this.lblInformacaoFinanceira.Size = new System.Drawing.Size(148, 13);
            this.lblInformacaoFinanceira.TabIndex = 32;
            this.lblInformacaoFinanceira.Tag = "2";
            this.lblInformacaoFinanceira.Text = "INFORMACAO_FINANCEIRA";
            // 
            // cmbInformacaoFinanceira
            // 
            this.cmbInformacaoFinanceira.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInformacaoFinanceira.FormattingEnabled = true;
            this.cmbInformacaoFinanceira.Location = new System.Drawing.Point(166, 44);
            this.cmbInformacaoFinanceira.Name = "cmbInformacaoFinanceira";
            this.cmbInformacaoFinanceira.Size = new System.Drawing.Size(211, 21);
            this.cmbInformacaoFinanceira.TabIndex = 2;
            this.cmbInformacaoFinanceira.SelectedIndexChanged += new System.EventHandler(this.OnComboInformacaoFinanceiraSelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mtxtDtTerminoAntePenultimoExe);
            this.groupBox1.Controls.Add(this.mtxtDtIniAntePenultimoExe);
            this.groupBox1.Controls.Add(this.mtxtDtTerminoPenultimoExe);
            this.groupBox1.Controls.Add(this.mtxtDtIniPenultimoExe);
            this.groupBox1.Controls.Add(this.mtxtDtTerminoUltimoExe);
            this.groupBox1.Controls.Add(this.mtxtDtIniUltimoExe);
            this.groupBox1.Controls.Add(this.lblDataTerminoExercicio);
            this.groupBox1.Controls.Add(this.lblDataInicioExercicio);
            this.groupBox1.Controls.Add(this.lblAntePenultimoExercicio);
            this.groupBox1.Controls.Add(this.lblPenultimoExercicio);
            this.groupBox1.Controls.Add(this.lblUltimoExercicio);
            this.groupBox1.Location = new System.Drawing.Point(12, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(514, 132);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "3";
            this.groupBox1.Text = "EXERCICIOS_SOCIAIS";
            // 
            // mtxtDtTerminoAntePenultimoExe
            // 
            this.mtxtDtTerminoAntePenultimoExe.Location = new System.Drawing.Point(346, 100);
            this.mtxtDtTerminoAntePenultimoExe.Mask = "00/00/0000";
            this.mtxtDtTerminoAntePenultimoExe.Name = "mtxtDtTerminoAntePenultimoExe";
            this.mtxtDtTerminoAntePenultimoExe.Size = new System.Drawing.Size(83, 20);
            this.mtxtDtTerminoAntePenultimoExe.TabIndex = 8;
            this.mtxtDtTerminoAntePenultimoExe.ValidatingType = typeof(System.DateTime);
            this.mtxtDtTerminoAntePenultimoExe.Leave += new System.EventHandler(this.mtxtDtTerminoAntePenultimoExe_Leave);
            // 
            // mtxtDtIniAntePenultimoExe
            // 
            this.mtxtDtIniAntePenultimoExe.Location = new System.Drawing.Point(176, 100);
            this.mtxtDtIniAntePenultimoExe.Mask = "00/00/0000";
            this.mtxtDtIniAntePenultimoExe.Name = "mtxtDtIniAntePenultimoExe";
            this.mtxtDtIniAntePenultimoExe.Size = new System.Drawing.Size(83, 20);
            this.mtxtDtIniAntePenultimoExe.TabIndex = 7;
            this.mtxtDtIniAntePenultimoExe.ValidatingType = typeof(System.DateTime);
            this.mtxtDtIniAntePenultimoExe.Leave += new System.EventHandler(this.mtxtDtIniAntePenultimoExe_Leave);
            // 
            // mtxtDtTerminoPenultimoExe
            // 
            this.mtxtDtTerminoPenultimoExe.Location = new System.Drawing.Point(347, 70);
            this.mtxtDtTerminoPenultimoExe.Mask = "00/00/0000";
            this.mtxtDtTerminoPenultimoExe.Name = "mtxtDtTerminoPenultimoExe";
            this.mtxtDtTerminoPenultimoExe.Size = new System.Drawing.Size(83, 20);
            this.mtxtDtTerminoPenultimoExe.TabIndex = 6;
            this.mtxtDtTerminoPenultimoExe.ValidatingType = typeof(System.DateTime);
            this.mtxtDtTerminoPenultimoExe.Leave += new System.EventHandler(this.mtxtDtTerminoPenultimoExe_Leave);
            // 
            // mtxtDtIniPenultimoExe
            // 
            this.mtxtDtIniPenultimoExe.Location = new System.Drawing.Point(177, 70);
            this.mtxtDtIniPenultimoExe.Mask = "00/00/0000";
            this.mtxtDtIniPenultimoExe.Name = "mtxtDtIniPenultimoExe";
            this.mtxtDtIniPenultimoExe.Size = new System.Drawing.Size(83, 20);
            this.mtxtDtIniPenultimoExe.TabIndex = 5;
            this.mtxtDtIniPenultimoExe.ValidatingType = typeof(System.DateTime);
            this.mtxtDtIniPenultimoExe.Leave += new System.EventHandler(this.mtxtDtIniPenultimoExe_Leave);
            // 
            // mtxtDtTerminoUltimoExe
            // 
            this.mtxtDtTerminoUltimoExe.Location = new System.Drawing.Point(347, 37);
            this.mtxtDtTerminoUltimoExe.Mask = "00/00/0000";
            this.mtxtDtTerminoUltimoExe.Name = "mtxtDtTerminoUltimoExe";
            this.mtxtDtTerminoUltimoExe.Size = new System.Drawing.Size(83, 20);
            this.mtxtDtTerminoUltimoExe.TabIndex = 4;
            this.mtxtDtTerminoUltimoExe.ValidatingType = typeof(System.DateTime);
            this.mtxtDtTerminoUltimoExe.Leave += new System.EventHandler(this.mtxtDtTerminoUltimoExe_Leave);
            // 
            // mtxtDtIniUltimoExe
            // 
            this.mtxtDtIniUltimoExe.Location = new System.Drawing.Point(177, 37);
            this.mtxtDtIniUltimoExe.Mask = "00/00/0000";
            this.mtxtDtIniUltimoExe.Name = "mtxtDtIniUltimoExe";
            this.mtxtDtIniUltimoExe.Size = new System.Drawing.Size(83, 20);
            this.mtxtDtIniUltimoExe.TabIndex = 3;
            this.mtxtDtIniUltimoExe.ValidatingType = typeof(System.DateTime);
            this.mtxtDtIniUltimoExe.Leave += new System.EventHandler(this.mtxtDtIniUltimoExe_Leave);
            // 
            // lblDataTerminoExercicio
            // 
            this.lblDataTerminoExercicio.AutoSize = true;
            this.lblDataTerminoExercicio.Location = new System.Drawing.Point(344, 16);
            this.lblDataTerminoExercicio.Name = "lblDataTerminoExercicio";
            this.lblDataTerminoExercicio.Size = new System.Drawing.Size(164, 13);
            this.lblDataTerminoExercicio.TabIndex = 40;
            this.lblDataTerminoExercicio.Tag = "3_1";
            this.lblDataTerminoExercicio.Text = "DATA_TERMINIO_EXERCICIO";
            this.lblDataTerminoExercicio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataInicioExercicio
            // 
            this.lblDataInicioExercicio.AutoSize = true;
            this.lblDataInicioExercicio.Location = new System.Drawing.Point(174, 16);
            this.lblDataInicioExercicio.Name = "lblDataInicioExercicio";
            this.lblDataInicioExercicio.Size = new System.Drawing.Size(164, 13);
            this.lblDataInicioExercicio.TabIndex = 39;
            this.lblDataInicioExercicio.Tag = "3_2";
            this.lblDataInicioExercicio.Text = "DATA_INICIO_EXERCICIO";
            this.lblDataInicioExercicio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAntePenultimoExercicio
            // 
            this.lblAntePenultimoExercicio.AutoSize = true;
            this.lblAntePenultimoExercicio.Location = new System.Drawing.Point(6, 107);
            this.lblAntePenultimoExercicio.Name = "lblAntePenultimoExercicio";
            this.lblAntePenultimoExercicio.Size = new System.Drawing.Size(164, 13);
            this.lblAntePenultimoExercicio.TabIndex = 38;
            this.lblAntePenultimoExercicio.Tag = "3_5";
            this.lblAntePenultimoExercicio.Text = "ANTEPENULTIMO_EXERCICIO";
            this.lblAntePenultimoExercicio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPenultimoExercicio
            // 
            this.lblPenultimoExercicio.AutoSize = true;
            this.lblPenultimoExercicio.Location = new System.Drawing.Point(6, 77);
            this.lblPenultimoExercicio.Name = "lblPenultimoExercicio";
            this.lblPenultimoExercicio.Size = new System.Drawing.Size(164, 13);
            this.lblPenultimoExercicio.TabIndex = 37;
            this.lblPenultimoExercicio.Tag = "3_4";
            this.lblPenultimoExercicio.Text = "PENULTIMO_EXERCICIO";
            this.lblPenultimoExercicio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUltimoExercicio
            // 
            this.lblUltimoExercicio.AutoSize = true;
            this.lblUltimoExercicio.Location = new System.Drawing.Point(6, 44);
            this.lblUltimoExercicio.Name = "lblUltimoExercicio";
            this.lblUltimoExercicio.Size = new System.Drawing.Size(164, 13);
            this.lblUltimoExercicio.TabIndex = 36;
            this.lblUltimoExercicio.Tag = "3_3";
            this.lblUltimoExercicio.Text = "ULTIMO_EXERCICIO";
            this.lblUltimoExercicio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bttSalvar
            // 
            this.bttSalvar.Location = new System.Drawing.Point(453, 221);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 9;
            this.bttSalvar.Tag = "2_4_4";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // FormularioDadosGeraisFRE
            // 
            this.ClientSize = new System.Drawing.Size(541, 253);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblInformacaoFinanceira);
            this.Controls.Add(this.cmbInformacaoFinanceira);
            this.Controls.Add(this.lblCategoriaEmissor);
            this.Controls.Add(this.cmbCategoriaEmissor);
            this.Name = "FormularioDadosGeraisFRE";
            this.Caption = "DADOS_GERAIS";
            this.Load += new System.EventHandler(this.FormularioDadosGeraisFRE_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private MetroFramework.Controls.MetroLabel lblCategoriaEmissor;
        private ComboBoxPadrao cmbCategoriaEmissor;
        private MetroFramework.Controls.MetroLabel lblInformacaoFinanceira;
        private ComboBoxPadrao cmbInformacaoFinanceira;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroLabel lblPenultimoExercicio;
        private MetroFramework.Controls.MetroLabel lblUltimoExercicio;
        private MaskedTextBoxData mtxtDtTerminoAntePenultimoExe;
        private MaskedTextBoxData mtxtDtIniAntePenultimoExe;
        private MaskedTextBoxData mtxtDtTerminoPenultimoExe;
        private MaskedTextBoxData mtxtDtIniPenultimoExe;
        private MaskedTextBoxData mtxtDtTerminoUltimoExe;
        private MaskedTextBoxData mtxtDtIniUltimoExe;
        private MetroFramework.Controls.MetroLabel lblDataTerminoExercicio;
        private MetroFramework.Controls.MetroLabel lblDataInicioExercicio;
        private ButtonPadrao bttSalvar;
        private MetroFramework.Controls.MetroLabel lblAntePenultimoExercicio;
    }
}

#pragma warning restore 1591
