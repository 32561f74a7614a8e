namespace Torvazo.Formularios.Apresentacao.Controles
{
    partial class TextBoxUF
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlOutroEstado = new System.Windows.Forms.Panel();
            this.txtOutroUf = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblOutroUf = new MetroFramework.Controls.MetroLabel();
            this.lblUF = new MetroFramework.Controls.MetroLabel();
            this.txtUF = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.pnlOutroEstado.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOutroEstado
            // 
            this.pnlOutroEstado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOutroEstado.Controls.Add(this.txtOutroUf);
            this.pnlOutroEstado.Controls.Add(this.lblOutroUf);
            this.pnlOutroEstado.Location = new System.Drawing.Point(0, 40);
            this.pnlOutroEstado.Name = "pnlOutroEstado";
            this.pnlOutroEstado.Size = new System.Drawing.Size(200, 59);
            this.pnlOutroEstado.TabIndex = 17;
            this.pnlOutroEstado.Visible = false;
            // 
            // txtOutroUf
            // 
            this.txtOutroUf.Location = new System.Drawing.Point(10, 23);
            this.txtOutroUf.MaxLength = 100;
            this.txtOutroUf.Name = "txtOutroUf";
            this.txtOutroUf.Size = new System.Drawing.Size(178, 20);
            this.txtOutroUf.TabIndex = 10;
            this.txtOutroUf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutroUf_KeyDown);
            this.txtOutroUf.Leave += new System.EventHandler(this.txtOutroUf_Leave);
            // 
            // lblOutroUf
            // 
            this.lblOutroUf.AutoSize = true;
            this.lblOutroUf.Location = new System.Drawing.Point(7, 7);
            this.lblOutroUf.Name = "lblOutroUf";
            this.lblOutroUf.Size = new System.Drawing.Size(67, 13);
            this.lblOutroUf.TabIndex = 0;
            this.lblOutroUf.Text = "Nome da UF";
            // 
            // lblUF
            // 
            this.lblUF.AutoSize = true;
            this.lblUF.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblUF.Location = new System.Drawing.Point(0, 0);
            this.lblUF.Margin = new System.Windows.Forms.Padding(0);
            this.lblUF.Name = "lblUF";
            this.lblUF.Size = new System.Drawing.Size(21, 13);
            this.lblUF.TabIndex = 18;
            this.lblUF.Text = "UF";
            // 
            // txtUF
            // 
            this.txtUF.BackColor = System.Drawing.Color.Transparent;
            this.txtUF.ColunasAutoComplete = null;
            this.txtUF.ConfiguracaoColunasAutoComplete = null;
            this.txtUF.DataSourceAutoComplete = null;
            this.txtUF.ExibeCabecalhoAutoComplete = true;
            this.txtUF.IndexAutoComplete = 0;
            this.txtUF.Location = new System.Drawing.Point(0, 16);
            this.txtUF.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.txtUF.MaxLength = 0;
            this.txtUF.Name = "txtUF";
            this.txtUF.Size = new System.Drawing.Size(45, 23);
            this.txtUF.TabIndex = 16;
            this.txtUF.TamanhoMaximoAutoComplete = 0;
            this.txtUF.TitulosCabecalhoAutoComplete = null;
            this.txtUF.Leave += new System.EventHandler(this.txtUF_Leave);
            this.txtUF.Enter += new System.EventHandler(this.txtUF_Enter);
            // 
            // TextBoxUF
            // 
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlOutroEstado);
            this.Controls.Add(this.txtUF);
            this.Controls.Add(this.lblUF);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TextBoxUF";
            this.Size = new System.Drawing.Size(203, 102);
            this.Enter += new System.EventHandler(this.TextBoxUF_Enter);
            this.pnlOutroEstado.ResumeLayout(false);
            this.pnlOutroEstado.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBoxCustomizado txtUF;
        private MetroFramework.Controls.MetroLabel lblUF;
        private System.Windows.Forms.Panel pnlOutroEstado;
        private TextBoxPadrao txtOutroUf;
        private MetroFramework.Controls.MetroLabel lblOutroUf;
    }
}
