namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    partial class FormularioDadosGeraisITR
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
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
            this.dgvEditavelITR = new Torvazo.Formularios.Apresentacao.Controles.GridViewEditavel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvEditavelITR
            // 
            this.dgvEditavelITR.BackColor = System.Drawing.Color.Transparent;
            this.dgvEditavelITR.DataGridDataSource = null;
            this.dgvEditavelITR.EstaCarregando = false;
            this.dgvEditavelITR.Location = new System.Drawing.Point(3, 3);
            this.dgvEditavelITR.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvEditavelITR.Name = "dgvEditavelITR";
            this.dgvEditavelITR.Size = new System.Drawing.Size(613, 362);
            this.dgvEditavelITR.TabIndex = 0;
            this.dgvEditavelITR.TituloMensagemErro = "EXCLUIR_ITEM";
            // 
            // FormularioDadosGeraisITR
            // 
            this.ClientSize = new System.Drawing.Size(618, 367);
            this.Controls.Add(this.dgvEditavelITR);
            this.Name = "FormularioDadosGeraisITR";
            this.Caption = "FormularioDadosGeraisITR";
            this.Load += new System.EventHandler(this.FormularioDadosGeraisITR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controles.GridViewEditavel dgvEditavelITR;
    }
}
