namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    partial class FormularioDemonstracaoFinanceiraITR
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            this.pnlRbt = new MetroFramework.Controls.MetroPanel();
            this.gbxFluxoCaixa = new System.Windows.Forms.GroupBox();
            this.rbtIndireto = new MetroFramework.Controls.MetroRadioButton();
            this.rbtDireto = new MetroFramework.Controls.MetroRadioButton();
            this.gdvDemonstracaoFinanceira = new Torvazo.Formularios.Apresentacao.Controles.GridViewEditavelNovo();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.panel1 = new MetroFramework.Controls.MetroPanel();
            this.buttonPadrao1 = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.pnlRbt.SuspendLayout();
            this.gbxFluxoCaixa.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRbt
            // 
            this.pnlRbt.Controls.Add(this.gbxFluxoCaixa);
            this.pnlRbt.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRbt.HorizontalScrollbarBarColor = true;
            this.pnlRbt.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlRbt.HorizontalScrollbarSize = 10;
            this.pnlRbt.Location = new System.Drawing.Point(20, 30);
            this.pnlRbt.Name = "pnlRbt";
            this.pnlRbt.Size = new System.Drawing.Size(842, 51);
            this.pnlRbt.TabIndex = 116;
            this.pnlRbt.VerticalScrollbarBarColor = true;
            this.pnlRbt.VerticalScrollbarHighlightOnWheel = false;
            this.pnlRbt.VerticalScrollbarSize = 10;
            this.pnlRbt.Visible = false;
            // 
            // gbxFluxoCaixa
            // 
            this.gbxFluxoCaixa.Controls.Add(this.rbtIndireto);
            this.gbxFluxoCaixa.Controls.Add(this.rbtDireto);
            this.gbxFluxoCaixa.Location = new System.Drawing.Point(3, 3);
            this.gbxFluxoCaixa.Name = "gbxFluxoCaixa";
            this.gbxFluxoCaixa.Size = new System.Drawing.Size(150, 43);
            this.gbxFluxoCaixa.TabIndex = 0;
            this.gbxFluxoCaixa.TabStop = false;
            this.gbxFluxoCaixa.Tag = "METODO";
            this.gbxFluxoCaixa.Text = "M�todo";
            // 
            // rbtIndireto
            // 
            this.rbtIndireto.AutoSize = true;
            this.rbtIndireto.Location = new System.Drawing.Point(86, 16);
            this.rbtIndireto.Name = "rbtIndireto";
            this.rbtIndireto.Size = new System.Drawing.Size(64, 15);
            this.rbtIndireto.TabIndex = 2;
            this.rbtIndireto.Tag = "INDIRETO";
            this.rbtIndireto.Text = "Indireto";
            this.rbtIndireto.UseSelectable = true;
            this.rbtIndireto.CheckedChanged += new System.EventHandler(this.rbtIndireto_CheckedChanged);
            // 
            // rbtDireto
            // 
            this.rbtDireto.AutoSize = true;
            this.rbtDireto.Location = new System.Drawing.Point(6, 16);
            this.rbtDireto.Name = "rbtDireto";
            this.rbtDireto.Size = new System.Drawing.Size(55, 15);
            this.rbtDireto.TabIndex = 1;
            this.rbtDireto.Tag = "DIRETO";
            this.rbtDireto.Text = "Direto";
            this.rbtDireto.UseSelectable = true;
            this.rbtDireto.CheckedChanged += new System.EventHandler(this.rbtDireto_CheckedChanged);
            // 
            // gdvDemonstracaoFinanceira
            // 
            this.gdvDemonstracaoFinanceira.AutoSize = true;
            this.gdvDemonstracaoFinanceira.BackColor = System.Drawing.Color.Transparent;
            this.gdvDemonstracaoFinanceira.DataGridDataSource = null;
            this.gdvDemonstracaoFinanceira.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdvDemonstracaoFinanceira.EstaCarregando = false;
            this.gdvDemonstracaoFinanceira.Location = new System.Drawing.Point(20, 81);
            this.gdvDemonstracaoFinanceira.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvDemonstracaoFinanceira.Name = "gdvDemonstracaoFinanceira";
            this.gdvDemonstracaoFinanceira.Size = new System.Drawing.Size(842, 508);
            this.gdvDemonstracaoFinanceira.TabIndex = 122;
            this.gdvDemonstracaoFinanceira.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvDemonstracaoFinanceira.UseSelectable = true;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(767, 0);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 118;
            this.btnSalvar.Tag = "SALVAR";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonPadrao1);
            this.panel1.Controls.Add(this.btnSalvar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.HorizontalScrollbarBarColor = true;
            this.panel1.HorizontalScrollbarHighlightOnWheel = false;
            this.panel1.HorizontalScrollbarSize = 10;
            this.panel1.Location = new System.Drawing.Point(20, 589);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(842, 23);
            this.panel1.TabIndex = 121;
            this.panel1.VerticalScrollbarBarColor = true;
            this.panel1.VerticalScrollbarHighlightOnWheel = false;
            this.panel1.VerticalScrollbarSize = 10;
            // 
            // buttonPadrao1
            // 
            this.buttonPadrao1.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonPadrao1.ForeColor = System.Drawing.Color.White;
            this.buttonPadrao1.Location = new System.Drawing.Point(580, 0);
            this.buttonPadrao1.Name = "buttonPadrao1";
            this.buttonPadrao1.Size = new System.Drawing.Size(75, 23);
            this.buttonPadrao1.TabIndex = 123;
            this.buttonPadrao1.Text = "Obter";
            this.buttonPadrao1.UseCustomBackColor = true;
            this.buttonPadrao1.UseCustomForeColor = true;
            this.buttonPadrao1.UseSelectable = true;
            this.buttonPadrao1.Visible = false;
            this.buttonPadrao1.Click += new System.EventHandler(this.buttonPadrao1_Click);
            // 
            // FormularioDemonstracaoFinanceiraITR
            // 
            this.Caption = "Demonstra��es Financeiras";
            this.ClientSize = new System.Drawing.Size(882, 632);
            this.Controls.Add(this.gdvDemonstracaoFinanceira);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlRbt);
            this.Name = "FormularioDemonstracaoFinanceiraITR";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormularioDemonstracaoFinanceiraITR_FormClosing);
            this.Load += new System.EventHandler(this.FormularioDemonstracaoFinanceiraITR_Load);
            this.Shown += new System.EventHandler(this.FormularioDemonstracaoFinanceiraITR_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.pnlRbt.ResumeLayout(false);
            this.gbxFluxoCaixa.ResumeLayout(false);
            this.gbxFluxoCaixa.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroPanel pnlRbt;
        private System.Windows.Forms.GroupBox gbxFluxoCaixa;
        public MetroFramework.Controls.MetroRadioButton rbtIndireto;
        public MetroFramework.Controls.MetroRadioButton rbtDireto;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewEditavelNovo gdvDemonstracaoFinanceira;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private MetroFramework.Controls.MetroPanel panel1;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao buttonPadrao1;
    }
}
