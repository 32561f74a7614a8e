namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioVerificarErrosNovo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioVerificarErrosNovo));
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            this.pnlBotoesTopo = new System.Windows.Forms.Panel();
            this.lblAviso = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnRecolher = new System.Windows.Forms.Button();
            this.btnExpandir = new System.Windows.Forms.Button();
            this.tvVerificacao = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.pnlBotoesTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroToolTip
            // 
            this.metroToolTip.Style = (MetroFramework.MetroColorStyle)15;
            this.metroToolTip.StyleManager = null;
            this.metroToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // pnlBotoesTopo
            // 
            this.pnlBotoesTopo.Controls.Add(this.lblAviso);
            this.pnlBotoesTopo.Controls.Add(this.btnImprimir);
            this.pnlBotoesTopo.Controls.Add(this.btnRecolher);
            this.pnlBotoesTopo.Controls.Add(this.btnExpandir);
            this.pnlBotoesTopo.Location = new System.Drawing.Point(1, 0);
            this.pnlBotoesTopo.Name = "pnlBotoesTopo";
            this.pnlBotoesTopo.Size = new System.Drawing.Size(780, 30);
            this.pnlBotoesTopo.TabIndex = 1;
            // 
            // lblAviso
            // 
            this.lblAviso.AutoSize = true;
            this.lblAviso.Location = new System.Drawing.Point(292, 9);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(47, 13);
            this.lblAviso.TabIndex = 3;
            this.lblAviso.Text = "lblAviso";
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackColor = System.Drawing.Color.White;
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.ForeColor = System.Drawing.Color.White;
            this.btnImprimir.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_print_black_18dp;
            this.btnImprimir.Location = new System.Drawing.Point(84, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(45, 20);
            this.btnImprimir.TabIndex = 2;
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnRecolher
            // 
            this.btnRecolher.BackColor = System.Drawing.Color.White;
            this.btnRecolher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecolher.ForeColor = System.Drawing.Color.White;
            this.btnRecolher.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.IC_EXPAND_LESS_WHITE;
            this.btnRecolher.Location = new System.Drawing.Point(42, 3);
            this.btnRecolher.Name = "btnRecolher";
            this.btnRecolher.Size = new System.Drawing.Size(45, 20);
            this.btnRecolher.TabIndex = 1;
            this.btnRecolher.UseVisualStyleBackColor = false;
            this.btnRecolher.Click += new System.EventHandler(this.btnRecolher_Click);
            // 
            // btnExpandir
            // 
            this.btnExpandir.BackColor = System.Drawing.Color.White;
            this.btnExpandir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExpandir.ForeColor = System.Drawing.Color.White;
            this.btnExpandir.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.IC_EXPAND_MORE_WHITE;
            this.btnExpandir.Location = new System.Drawing.Point(2, 3);
            this.btnExpandir.Name = "btnExpandir";
            this.btnExpandir.Size = new System.Drawing.Size(40, 20);
            this.btnExpandir.TabIndex = 0;
            this.btnExpandir.UseVisualStyleBackColor = false;
            this.btnExpandir.Click += new System.EventHandler(this.btnExpandir_Click);
            // 
            // tvVerificacao
            // 
            this.tvVerificacao.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tvVerificacao.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvVerificacao.Location = new System.Drawing.Point(0, 31);
            this.tvVerificacao.MaximumSize = new System.Drawing.Size(900, 570);
            this.tvVerificacao.Name = "tvVerificacao";
            this.tvVerificacao.Size = new System.Drawing.Size(900, 570);
            this.tvVerificacao.TabIndex = 0;
            // 
            // FormularioVerificarErrosNovo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = false;
            this.Caption = "Verificação de erros";
            this.ClientSize = new System.Drawing.Size(774, 672);
            this.Controls.Add(this.pnlBotoesTopo);
            this.Controls.Add(this.tvVerificacao);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormularioVerificarErrosNovo";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Verificação de erros";
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.pnlBotoesTopo.ResumeLayout(false);
            this.pnlBotoesTopo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private MetroFramework.Components.MetroToolTip metroToolTip;
        private System.Windows.Forms.Panel pnlBotoesTopo;
        private System.Windows.Forms.Button btnRecolher;
        private System.Windows.Forms.Button btnExpandir;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.TreeView tvVerificacao;
        private System.Windows.Forms.Label lblAviso;
    }
}
