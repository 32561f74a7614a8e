namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioAlteracaoCadastro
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
            this.lblNumProtocoloIpe = new MetroFramework.Controls.MetroLabel();
            this.lblAnexo = new MetroFramework.Controls.MetroLabel();
            this.txtTXT_CAM_ARQ_ORIG = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.btnAnexar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtNUM_PROT_IPE_ALTE_CAD = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxNumeroProtocoloIpe();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNumProtocoloIpe
            // 
            this.lblNumProtocoloIpe.AutoSize = true;
            this.lblNumProtocoloIpe.Location = new System.Drawing.Point(20, 13);
            this.lblNumProtocoloIpe.Name = "lblNumProtocoloIpe";
            this.lblNumProtocoloIpe.Size = new System.Drawing.Size(112, 19);
            this.lblNumProtocoloIpe.TabIndex = 0;
            this.lblNumProtocoloIpe.Tag = "1_1_8_1";
            this.lblNumProtocoloIpe.Text = "Nº Protocolo IPE:";
            // 
            // lblAnexo
            // 
            this.lblAnexo.AutoSize = true;
            this.lblAnexo.Location = new System.Drawing.Point(20, 68);
            this.lblAnexo.Name = "lblAnexo";
            this.lblAnexo.Size = new System.Drawing.Size(49, 19);
            this.lblAnexo.TabIndex = 1;
            this.lblAnexo.Tag = "1_1_8_2";
            this.lblAnexo.Text = "Anexo:";
            // 
            // txtTXT_CAM_ARQ_ORIG
            // 
            this.txtTXT_CAM_ARQ_ORIG.CustomButton.Image = null;
            this.txtTXT_CAM_ARQ_ORIG.CustomButton.Location = new System.Drawing.Point(478, 1);
            this.txtTXT_CAM_ARQ_ORIG.CustomButton.Name = "";
            this.txtTXT_CAM_ARQ_ORIG.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTXT_CAM_ARQ_ORIG.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTXT_CAM_ARQ_ORIG.CustomButton.TabIndex = 1;
            this.txtTXT_CAM_ARQ_ORIG.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTXT_CAM_ARQ_ORIG.CustomButton.UseSelectable = true;
            this.txtTXT_CAM_ARQ_ORIG.CustomButton.Visible = false;
            this.txtTXT_CAM_ARQ_ORIG.Lines = new string[0];
            this.txtTXT_CAM_ARQ_ORIG.Location = new System.Drawing.Point(20, 90);
            this.txtTXT_CAM_ARQ_ORIG.MaxLength = 200;
            this.txtTXT_CAM_ARQ_ORIG.Name = "txtTXT_CAM_ARQ_ORIG";
            this.txtTXT_CAM_ARQ_ORIG.PasswordChar = '\0';
            this.txtTXT_CAM_ARQ_ORIG.ReadOnly = true;
            this.txtTXT_CAM_ARQ_ORIG.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTXT_CAM_ARQ_ORIG.SelectedText = "";
            this.txtTXT_CAM_ARQ_ORIG.SelectionLength = 0;
            this.txtTXT_CAM_ARQ_ORIG.SelectionStart = 0;
            this.txtTXT_CAM_ARQ_ORIG.ShortcutsEnabled = true;
            this.txtTXT_CAM_ARQ_ORIG.Size = new System.Drawing.Size(500, 23);
            this.txtTXT_CAM_ARQ_ORIG.TabIndex = 3;
            this.txtTXT_CAM_ARQ_ORIG.UseSelectable = true;
            this.txtTXT_CAM_ARQ_ORIG.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTXT_CAM_ARQ_ORIG.WaterMarkFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btnAnexar
            // 
            this.btnAnexar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnAnexar.Enabled = false;
            this.btnAnexar.ForeColor = System.Drawing.Color.White;
            this.btnAnexar.Location = new System.Drawing.Point(445, 119);
            this.btnAnexar.Name = "btnAnexar";
            this.btnAnexar.Size = new System.Drawing.Size(75, 23);
            this.btnAnexar.TabIndex = 4;
            this.btnAnexar.Tag = "1_1_8_3";
            this.btnAnexar.Text = "Anexar";
            this.btnAnexar.UseCustomBackColor = true;
            this.btnAnexar.UseCustomForeColor = true;
            this.btnAnexar.UseSelectable = true;
            this.btnAnexar.Click += new System.EventHandler(this.Anexar_Click);
            // 
            // txtNUM_PROT_IPE_ALTE_CAD
            // 
            this.txtNUM_PROT_IPE_ALTE_CAD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNUM_PROT_IPE_ALTE_CAD.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtNUM_PROT_IPE_ALTE_CAD.Location = new System.Drawing.Point(20, 35);
            this.txtNUM_PROT_IPE_ALTE_CAD.Mask = "00000000";
            this.txtNUM_PROT_IPE_ALTE_CAD.Name = "txtNUM_PROT_IPE_ALTE_CAD";
            this.txtNUM_PROT_IPE_ALTE_CAD.PromptChar = ' ';
            this.txtNUM_PROT_IPE_ALTE_CAD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNUM_PROT_IPE_ALTE_CAD.Size = new System.Drawing.Size(156, 23);
            this.txtNUM_PROT_IPE_ALTE_CAD.TabIndex = 5;
            this.txtNUM_PROT_IPE_ALTE_CAD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNUM_PROT_IPE_ALTE_CAD.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtNUM_PROT_IPE_ALTE_CAD.TextChanged += new System.EventHandler(this.txtNUM_PROT_IPE_ALTE_CAD_TextChanged);
            this.txtNUM_PROT_IPE_ALTE_CAD.Validated += new System.EventHandler(this.txtNUM_PROT_IPE_ALTE_CAD_Validated);
            // 
            // FormularioAlteracaoCadastro
            // 
            this.Caption = "FormularioAlteracaoCadastro";
            this.ClientSize = new System.Drawing.Size(548, 165);
            this.Controls.Add(this.txtNUM_PROT_IPE_ALTE_CAD);
            this.Controls.Add(this.btnAnexar);
            this.Controls.Add(this.txtTXT_CAM_ARQ_ORIG);
            this.Controls.Add(this.lblAnexo);
            this.Controls.Add(this.lblNumProtocoloIpe);
            this.Name = "FormularioAlteracaoCadastro";
            this.Load += new System.EventHandler(this.FormularioAlteracaoCadastro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblNumProtocoloIpe;
        private MetroFramework.Controls.MetroLabel lblAnexo;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtTXT_CAM_ARQ_ORIG;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnAnexar;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxNumeroProtocoloIpe txtNUM_PROT_IPE_ALTE_CAD;
    }
}
