namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioDemonstracaoFinanceiraSEC
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; 
        /// caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlRbt = new MetroFramework.Controls.MetroPanel();
            this.txtRegimeFiduciario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblValorMobiliario = new MetroFramework.Controls.MetroLabel();
            this.txtValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblEmissaoSerie = new MetroFramework.Controls.MetroLabel();
            this.txtEmissaoSerie = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblRegimeFiduciario = new MetroFramework.Controls.MetroLabel();
            this.gdvDemonstracaoFinanceira = new Torvazo.Formularios.Apresentacao.Controles.GridViewEditavelSecuritizadora();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.panel1 = new MetroFramework.Controls.MetroPanel();
            this.buttonPadrao1 = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.pnlRbt.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRbt
            // 
            this.pnlRbt.Controls.Add(this.txtRegimeFiduciario);
            this.pnlRbt.Controls.Add(this.lblValorMobiliario);
            this.pnlRbt.Controls.Add(this.txtValorMobiliario);
            this.pnlRbt.Controls.Add(this.lblEmissaoSerie);
            this.pnlRbt.Controls.Add(this.txtEmissaoSerie);
            this.pnlRbt.Controls.Add(this.lblRegimeFiduciario);
            this.pnlRbt.HorizontalScrollbarBarColor = true;
            this.pnlRbt.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlRbt.HorizontalScrollbarSize = 10;
            this.pnlRbt.Location = new System.Drawing.Point(0, 0);
            this.pnlRbt.Name = "pnlRbt";
            this.pnlRbt.Size = new System.Drawing.Size(882, 51);
            this.pnlRbt.TabIndex = 116;
            this.pnlRbt.VerticalScrollbarBarColor = true;
            this.pnlRbt.VerticalScrollbarHighlightOnWheel = false;
            this.pnlRbt.VerticalScrollbarSize = 10;
            // 
            // txtRegimeFiduciario
            // 
            // 
            // 
            // 
            this.txtRegimeFiduciario.CustomButton.Image = null;
            this.txtRegimeFiduciario.CustomButton.Location = new System.Drawing.Point(108, 2);
            this.txtRegimeFiduciario.CustomButton.Name = "";
            this.txtRegimeFiduciario.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtRegimeFiduciario.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
            this.txtRegimeFiduciario.CustomButton.TabIndex = 1;
            this.txtRegimeFiduciario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRegimeFiduciario.CustomButton.UseSelectable = true;
            this.txtRegimeFiduciario.CustomButton.Visible = false;
            this.txtRegimeFiduciario.Enabled = false;
            this.txtRegimeFiduciario.Lines = new string[0];
            this.txtRegimeFiduciario.Location = new System.Drawing.Point(665, 24);
            this.txtRegimeFiduciario.MaxLength = 32767;
            this.txtRegimeFiduciario.Name = "txtRegimeFiduciario";
            this.txtRegimeFiduciario.PasswordChar = '\0';
            this.txtRegimeFiduciario.ReadOnly = true;
            this.txtRegimeFiduciario.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRegimeFiduciario.SelectedText = "";
            this.txtRegimeFiduciario.SelectionLength = 0;
            this.txtRegimeFiduciario.SelectionStart = 0;
            this.txtRegimeFiduciario.ShortcutsEnabled = true;
            this.txtRegimeFiduciario.Size = new System.Drawing.Size(126, 20);
            this.txtRegimeFiduciario.TabIndex = 179;
            this.txtRegimeFiduciario.UseSelectable = true;
            this.txtRegimeFiduciario.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRegimeFiduciario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblValorMobiliario
            // 
            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new System.Drawing.Point(10, 6);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new System.Drawing.Size(85, 15);
            this.lblValorMobiliario.TabIndex = 178;
            this.lblValorMobiliario.Tag = "1_1";
            this.lblValorMobiliario.Text = "Valor Mobiliário";
            // 
            // txtValorMobiliario
            // 
            // 
            // 
            // 
            this.txtValorMobiliario.CustomButton.Image = null;
            this.txtValorMobiliario.CustomButton.Location = new System.Drawing.Point(146, 2);
            this.txtValorMobiliario.CustomButton.Name = "";
            this.txtValorMobiliario.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtValorMobiliario.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
            this.txtValorMobiliario.CustomButton.TabIndex = 1;
            this.txtValorMobiliario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtValorMobiliario.CustomButton.UseSelectable = true;
            this.txtValorMobiliario.CustomButton.Visible = false;
            this.txtValorMobiliario.Enabled = false;
            this.txtValorMobiliario.Lines = new string[0];
            this.txtValorMobiliario.Location = new System.Drawing.Point(8, 23);
            this.txtValorMobiliario.MaxLength = 32767;
            this.txtValorMobiliario.Name = "txtValorMobiliario";
            this.txtValorMobiliario.PasswordChar = '\0';
            this.txtValorMobiliario.ReadOnly = true;
            this.txtValorMobiliario.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtValorMobiliario.SelectedText = "";
            this.txtValorMobiliario.SelectionLength = 0;
            this.txtValorMobiliario.SelectionStart = 0;
            this.txtValorMobiliario.ShortcutsEnabled = true;
            this.txtValorMobiliario.Size = new System.Drawing.Size(164, 20);
            this.txtValorMobiliario.TabIndex = 177;
            this.txtValorMobiliario.UseSelectable = true;
            this.txtValorMobiliario.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtValorMobiliario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblEmissaoSerie
            // 
            this.lblEmissaoSerie.AutoSize = true;
            this.lblEmissaoSerie.Location = new System.Drawing.Point(186, 7);
            this.lblEmissaoSerie.Name = "lblEmissaoSerie";
            this.lblEmissaoSerie.Size = new System.Drawing.Size(87, 15);
            this.lblEmissaoSerie.TabIndex = 176;
            this.lblEmissaoSerie.Tag = "1_2";
            this.lblEmissaoSerie.Text = "Emissão/Série(s)";
            // 
            // txtEmissaoSerie
            // 
            // 
            // 
            // 
            this.txtEmissaoSerie.CustomButton.Image = null;
            this.txtEmissaoSerie.CustomButton.Location = new System.Drawing.Point(448, 2);
            this.txtEmissaoSerie.CustomButton.Name = "";
            this.txtEmissaoSerie.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissaoSerie.CustomButton.Style = MetroFramework.MetroColorStyle.Black;
            this.txtEmissaoSerie.CustomButton.TabIndex = 1;
            this.txtEmissaoSerie.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissaoSerie.CustomButton.UseSelectable = true;
            this.txtEmissaoSerie.CustomButton.Visible = false;
            this.txtEmissaoSerie.Enabled = false;
            this.txtEmissaoSerie.Lines = new string[0];
            this.txtEmissaoSerie.Location = new System.Drawing.Point(189, 24);
            this.txtEmissaoSerie.MaxLength = 32767;
            this.txtEmissaoSerie.Name = "txtEmissaoSerie";
            this.txtEmissaoSerie.PasswordChar = '\0';
            this.txtEmissaoSerie.ReadOnly = true;
            this.txtEmissaoSerie.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissaoSerie.SelectedText = "";
            this.txtEmissaoSerie.SelectionLength = 0;
            this.txtEmissaoSerie.SelectionStart = 0;
            this.txtEmissaoSerie.ShortcutsEnabled = true;
            this.txtEmissaoSerie.Size = new System.Drawing.Size(466, 20);
            this.txtEmissaoSerie.TabIndex = 175;
            this.txtEmissaoSerie.UseSelectable = true;
            this.txtEmissaoSerie.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissaoSerie.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRegimeFiduciario
            // 
            this.lblRegimeFiduciario.AutoSize = true;
            this.lblRegimeFiduciario.Location = new System.Drawing.Point(665, 7);
            this.lblRegimeFiduciario.Name = "lblRegimeFiduciario";
            this.lblRegimeFiduciario.Size = new System.Drawing.Size(95, 15);
            this.lblRegimeFiduciario.TabIndex = 174;
            this.lblRegimeFiduciario.Tag = "1_3";
            this.lblRegimeFiduciario.Text = "Regime Fiduciário";
            // 
            // gdvDemonstracaoFinanceira
            // 
            this.gdvDemonstracaoFinanceira.AutoSize = true;
            this.gdvDemonstracaoFinanceira.BackColor = System.Drawing.Color.Transparent;
            this.gdvDemonstracaoFinanceira.DataGridDataSource = null;
            this.gdvDemonstracaoFinanceira.EstaCarregando = false;
            this.gdvDemonstracaoFinanceira.Location = new System.Drawing.Point(0, 51);
            this.gdvDemonstracaoFinanceira.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvDemonstracaoFinanceira.Name = "gdvDemonstracaoFinanceira";
            this.gdvDemonstracaoFinanceira.Size = new System.Drawing.Size(882, 565);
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
            this.btnSalvar.Tag = "1_4";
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
            this.panel1.HorizontalScrollbarBarColor = true;
            this.panel1.HorizontalScrollbarHighlightOnWheel = false;
            this.panel1.HorizontalScrollbarSize = 10;
            this.panel1.Location = new System.Drawing.Point(20, 650);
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
            this.buttonPadrao1.Location = new System.Drawing.Point(581, 0);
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
            // FormularioDemonstracaoFinanceiraSEC
            // 
            this.Caption = "Demonstrações Financeiras";
            this.ClientSize = new System.Drawing.Size(882, 712);
            this.Controls.Add(this.gdvDemonstracaoFinanceira);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlRbt);
            this.Name = "FormularioDemonstracaoFinanceiraSEC";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormularioDemonstracaoFinanceiraSEC_FormClosing);
            this.Load += new System.EventHandler(this.FormularioDemonstracaoFinanceiraSEC_Load);
            this.Shown += new System.EventHandler(this.FormularioDemonstracaoFinanceiraSEC_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.pnlRbt.ResumeLayout(false);
            this.pnlRbt.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MetroFramework.Controls.MetroPanel pnlRbt;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewEditavelSecuritizadora gdvDemonstracaoFinanceira;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private MetroFramework.Controls.MetroPanel panel1;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao buttonPadrao1;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtRegimeFiduciario;
        private MetroFramework.Controls.MetroLabel lblValorMobiliario;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtValorMobiliario;
        private MetroFramework.Controls.MetroLabel lblEmissaoSerie;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtEmissaoSerie;
        private MetroFramework.Controls.MetroLabel lblRegimeFiduciario;

    }
}
