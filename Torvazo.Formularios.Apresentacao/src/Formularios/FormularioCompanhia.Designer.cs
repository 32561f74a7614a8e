namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioCompanhia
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
            this.cmbTipoParticipante = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtRazaoSocial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCodigoTipoParticipante = new MetroFramework.Controls.MetroLabel();
            this.lblCodigoNorrovio = new MetroFramework.Controls.MetroLabel();
            this.lblRazaoSocial = new MetroFramework.Controls.MetroLabel();
            this.lblCnpj = new MetroFramework.Controls.MetroLabel();
            this.maskedTextBoxCodigoNorrovio = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio();
            this.maskedTextBoxCnpj = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj();
            this.lblCategoriaEmissor = new MetroFramework.Controls.MetroLabel();
            this.lblSituacaoRegistroNorrovio = new MetroFramework.Controls.MetroLabel();
            this.lblSituacaoCompanhiaAberta = new MetroFramework.Controls.MetroLabel();
            this.cmbSituacaoCompanhiaAberta = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbCategoriaEmissor = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbSituacaoRegistroNorrovio = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.cmbAtividade = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblCodigoAtividade = new MetroFramework.Controls.MetroLabel();
            this.cmbNatureza = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblNatureza = new MetroFramework.Controls.MetroLabel();
            this.cmbTipoEmpresa = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblTipoEmpresa = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbTipoParticipante
            // 
            this.cmbTipoParticipante.FormattingEnabled = true;
            this.cmbTipoParticipante.ItemHeight = 19;
            this.cmbTipoParticipante.Location = new System.Drawing.Point(15, 37);
            this.cmbTipoParticipante.Name = "cmbTipoParticipante";
            this.cmbTipoParticipante.Size = new System.Drawing.Size(412, 25);
            this.cmbTipoParticipante.TabIndex = 0;
            this.cmbTipoParticipante.UseSelectable = true;
            this.cmbTipoParticipante.SelectedIndexChanged += new System.EventHandler(this.cmbTipoParticipante_SelectedIndexChanged);
            this.cmbTipoParticipante.Validated += new System.EventHandler(this.cmbTipoParticipante_Validated);
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.CustomButton.Image = null;
            this.txtRazaoSocial.CustomButton.Location = new System.Drawing.Point(480, 2);
            this.txtRazaoSocial.CustomButton.Name = "";
            this.txtRazaoSocial.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtRazaoSocial.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRazaoSocial.CustomButton.TabIndex = 1;
            this.txtRazaoSocial.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRazaoSocial.CustomButton.UseSelectable = true;
            this.txtRazaoSocial.CustomButton.Visible = false;
            this.txtRazaoSocial.Lines = new string[0];
            this.txtRazaoSocial.Location = new System.Drawing.Point(15, 87);
            this.txtRazaoSocial.MaxLength = 60;
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.PasswordChar = '\0';
            this.txtRazaoSocial.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRazaoSocial.SelectedText = "";
            this.txtRazaoSocial.SelectionLength = 0;
            this.txtRazaoSocial.SelectionStart = 0;
            this.txtRazaoSocial.ShortcutsEnabled = true;
            this.txtRazaoSocial.Size = new System.Drawing.Size(498, 20);
            this.txtRazaoSocial.TabIndex = 2;
            this.txtRazaoSocial.UseSelectable = true;
            this.txtRazaoSocial.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRazaoSocial.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtRazaoSocial.Leave += new System.EventHandler(this.txtRazaoSocial_Leave);
            this.txtRazaoSocial.Validated += new System.EventHandler(this.txtRazaoSocial_Validated);
            // 
            // lblCodigoTipoParticipante
            // 
            this.lblCodigoTipoParticipante.AutoSize = true;
            this.lblCodigoTipoParticipante.Location = new System.Drawing.Point(12, 20);
            this.lblCodigoTipoParticipante.Name = "lblCodigoTipoParticipante";
            this.lblCodigoTipoParticipante.Size = new System.Drawing.Size(163, 15);
            this.lblCodigoTipoParticipante.TabIndex = 7;
            this.lblCodigoTipoParticipante.Text = "CODIGO_TIPO_PARTICIPANTE";
            // 
            // lblCodigoNorrovio
            // 
            this.lblCodigoNorrovio.AutoSize = true;
            this.lblCodigoNorrovio.Location = new System.Drawing.Point(430, 21);
            this.lblCodigoNorrovio.Name = "lblCodigoNorrovio";
            this.lblCodigoNorrovio.Size = new System.Drawing.Size(80, 15);
            this.lblCodigoNorrovio.TabIndex = 8;
            this.lblCodigoNorrovio.Text = "CODIGO_NORROVIO";
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.Location = new System.Drawing.Point(12, 70);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Size = new System.Drawing.Size(89, 15);
            this.lblRazaoSocial.TabIndex = 9;
            this.lblRazaoSocial.Text = "RAZAO_SOCIAL";
            // 
            // lblCnpj
            // 
            this.lblCnpj.AutoSize = true;
            this.lblCnpj.Location = new System.Drawing.Point(12, 119);
            this.lblCnpj.Name = "lblCnpj";
            this.lblCnpj.Size = new System.Drawing.Size(34, 15);
            this.lblCnpj.TabIndex = 11;
            this.lblCnpj.Text = "CNPJ";
            // 
            // maskedTextBoxCodigoNorrovio
            // 
            this.maskedTextBoxCodigoNorrovio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskedTextBoxCodigoNorrovio.Location = new System.Drawing.Point(433, 39);
            this.maskedTextBoxCodigoNorrovio.Mask = "00000-0";
            this.maskedTextBoxCodigoNorrovio.Name = "maskedTextBoxCodigoNorrovio";
            this.maskedTextBoxCodigoNorrovio.Size = new System.Drawing.Size(80, 22);
            this.maskedTextBoxCodigoNorrovio.TabIndex = 1;
            this.maskedTextBoxCodigoNorrovio.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxCodigoNorrovio.Leave += new System.EventHandler(this.maskedTextBoxCodigoNorrovio_Leave);
            // 
            // maskedTextBoxCnpj
            // 
            this.maskedTextBoxCnpj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.maskedTextBoxCnpj.Culture = new System.Globalization.CultureInfo("");
            this.maskedTextBoxCnpj.Location = new System.Drawing.Point(15, 137);
            this.maskedTextBoxCnpj.Mask = "00.000.000/0000-00";
            this.maskedTextBoxCnpj.Name = "maskedTextBoxCnpj";
            this.maskedTextBoxCnpj.Size = new System.Drawing.Size(107, 22);
            this.maskedTextBoxCnpj.TabIndex = 4;
            this.maskedTextBoxCnpj.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxCnpj.Leave += new System.EventHandler(this.maskedTextBoxCnpj_Leave);
            this.maskedTextBoxCnpj.Validated += new System.EventHandler(this.maskedTextBoxCnpj_Validated);
            // 
            // lblCategoriaEmissor
            // 
            this.lblCategoriaEmissor.AutoSize = true;
            this.lblCategoriaEmissor.Location = new System.Drawing.Point(270, 119);
            this.lblCategoriaEmissor.Name = "lblCategoriaEmissor";
            this.lblCategoriaEmissor.Size = new System.Drawing.Size(121, 15);
            this.lblCategoriaEmissor.TabIndex = 13;
            this.lblCategoriaEmissor.Text = "CATEGORIA_EMISSOR";
            // 
            // lblSituacaoRegistroNorrovio
            // 
            this.lblSituacaoRegistroNorrovio.AutoSize = true;
            this.lblSituacaoRegistroNorrovio.Location = new System.Drawing.Point(12, 177);
            this.lblSituacaoRegistroNorrovio.Name = "lblSituacaoRegistroNorrovio";
            this.lblSituacaoRegistroNorrovio.Size = new System.Drawing.Size(148, 15);
            this.lblSituacaoRegistroNorrovio.TabIndex = 14;
            this.lblSituacaoRegistroNorrovio.Text = "SITUACAO_REGISTRO_NORROVIO";
            // 
            // lblSituacaoCompanhiaAberta
            // 
            this.lblSituacaoCompanhiaAberta.AutoSize = true;
            this.lblSituacaoCompanhiaAberta.Location = new System.Drawing.Point(270, 177);
            this.lblSituacaoCompanhiaAberta.Name = "lblSituacaoCompanhiaAberta";
            this.lblSituacaoCompanhiaAberta.Size = new System.Drawing.Size(183, 15);
            this.lblSituacaoCompanhiaAberta.TabIndex = 15;
            this.lblSituacaoCompanhiaAberta.Text = "SITUACAO_COMPANHIA_ABERTA";
            // 
            // cmbSituacaoCompanhiaAberta
            // 
            this.cmbSituacaoCompanhiaAberta.ItemHeight = 19;
            this.cmbSituacaoCompanhiaAberta.Location = new System.Drawing.Point(273, 194);
            this.cmbSituacaoCompanhiaAberta.Name = "cmbSituacaoCompanhiaAberta";
            this.cmbSituacaoCompanhiaAberta.Size = new System.Drawing.Size(240, 25);
            this.cmbSituacaoCompanhiaAberta.TabIndex = 7;
            this.cmbSituacaoCompanhiaAberta.UseSelectable = true;
            this.cmbSituacaoCompanhiaAberta.SelectedIndexChanged += new System.EventHandler(this.cmbSituacaoCompanhiaAberta_SelectedIndexChanged);
            this.cmbSituacaoCompanhiaAberta.Validated += new System.EventHandler(this.cmbSituacaoCompanhiaAberta_Validated);
            // 
            // cmbCategoriaEmissor
            // 
            this.cmbCategoriaEmissor.FormattingEnabled = true;
            this.cmbCategoriaEmissor.ItemHeight = 19;
            this.cmbCategoriaEmissor.Location = new System.Drawing.Point(273, 136);
            this.cmbCategoriaEmissor.Name = "cmbCategoriaEmissor";
            this.cmbCategoriaEmissor.Size = new System.Drawing.Size(240, 25);
            this.cmbCategoriaEmissor.TabIndex = 5;
            this.cmbCategoriaEmissor.UseSelectable = true;
            this.cmbCategoriaEmissor.SelectedIndexChanged += new System.EventHandler(this.cmbCategoriaEmissor_SelectedIndexChanged);
            this.cmbCategoriaEmissor.Validated += new System.EventHandler(this.cmbCategoriaEmissor_Validated);
            // 
            // cmbSituacaoRegistroNorrovio
            // 
            this.cmbSituacaoRegistroNorrovio.FormattingEnabled = true;
            this.cmbSituacaoRegistroNorrovio.ItemHeight = 19;
            this.cmbSituacaoRegistroNorrovio.Location = new System.Drawing.Point(15, 195);
            this.cmbSituacaoRegistroNorrovio.Name = "cmbSituacaoRegistroNorrovio";
            this.cmbSituacaoRegistroNorrovio.Size = new System.Drawing.Size(240, 25);
            this.cmbSituacaoRegistroNorrovio.TabIndex = 6;
            this.cmbSituacaoRegistroNorrovio.UseSelectable = true;
            this.cmbSituacaoRegistroNorrovio.SelectedIndexChanged += new System.EventHandler(this.cmbSituacaoRegistroNorrovio_SelectedIndexChanged);
            this.cmbSituacaoRegistroNorrovio.Validated += new System.EventHandler(this.cmbSituacaoRegistroNorrovio_Validated);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(438, 381);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 8;
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // cmbAtividade
            // 
            this.cmbAtividade.FormattingEnabled = true;
            this.cmbAtividade.ItemHeight = 19;
            this.cmbAtividade.Location = new System.Drawing.Point(15, 306);
            this.cmbAtividade.Name = "cmbAtividade";
            this.cmbAtividade.Size = new System.Drawing.Size(498, 25);
            this.cmbAtividade.TabIndex = 129;
            this.cmbAtividade.UseSelectable = true;
            this.cmbAtividade.SelectedIndexChanged += new System.EventHandler(this.cmbAtividade_SelectedIndexChanged);
            this.cmbAtividade.Validated += new System.EventHandler(this.cmbAtividade_Validated);
            // 
            // lblCodigoAtividade
            // 
            this.lblCodigoAtividade.AutoSize = true;
            this.lblCodigoAtividade.Location = new System.Drawing.Point(12, 287);
            this.lblCodigoAtividade.Name = "lblCodigoAtividade";
            this.lblCodigoAtividade.Size = new System.Drawing.Size(113, 15);
            this.lblCodigoAtividade.TabIndex = 128;
            this.lblCodigoAtividade.Tag = "4";
            this.lblCodigoAtividade.Text = "CODIGO_ATIVIDADE";
            this.lblCodigoAtividade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbNatureza
            // 
            this.cmbNatureza.FormattingEnabled = true;
            this.cmbNatureza.ItemHeight = 19;
            this.cmbNatureza.Location = new System.Drawing.Point(273, 249);
            this.cmbNatureza.Name = "cmbNatureza";
            this.cmbNatureza.Size = new System.Drawing.Size(240, 25);
            this.cmbNatureza.TabIndex = 127;
            this.cmbNatureza.UseSelectable = true;
            this.cmbNatureza.SelectedIndexChanged += new System.EventHandler(this.cmbNatureza_SelectedIndexChanged);
            this.cmbNatureza.Validated += new System.EventHandler(this.cmbNatureza_Validated);
            // 
            // lblNatureza
            // 
            this.lblNatureza.AutoSize = true;
            this.lblNatureza.Location = new System.Drawing.Point(270, 232);
            this.lblNatureza.Name = "lblNatureza";
            this.lblNatureza.Size = new System.Drawing.Size(197, 15);
            this.lblNatureza.TabIndex = 126;
            this.lblNatureza.Tag = "3";
            this.lblNatureza.Text = "NATUREZA_CONTROLE_ACIONARIO";
            this.lblNatureza.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbTipoEmpresa
            // 
            this.cmbTipoEmpresa.FormattingEnabled = true;
            this.cmbTipoEmpresa.ItemHeight = 19;
            this.cmbTipoEmpresa.Location = new System.Drawing.Point(15, 249);
            this.cmbTipoEmpresa.Name = "cmbTipoEmpresa";
            this.cmbTipoEmpresa.Size = new System.Drawing.Size(240, 25);
            this.cmbTipoEmpresa.TabIndex = 123;
            this.cmbTipoEmpresa.UseSelectable = true;
            this.cmbTipoEmpresa.SelectedIndexChanged += new System.EventHandler(this.cmbTipoEmpresa_SelectedIndexChanged);
            this.cmbTipoEmpresa.Validated += new System.EventHandler(this.cmbTipoEmpresa_Validated);
            // 
            // lblTipoEmpresa
            // 
            this.lblTipoEmpresa.AutoSize = true;
            this.lblTipoEmpresa.Location = new System.Drawing.Point(12, 232);
            this.lblTipoEmpresa.Name = "lblTipoEmpresa";
            this.lblTipoEmpresa.Size = new System.Drawing.Size(87, 15);
            this.lblTipoEmpresa.TabIndex = 122;
            this.lblTipoEmpresa.Tag = "1";
            this.lblTipoEmpresa.Text = "TIPO_EMPRESA";
            this.lblTipoEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormularioCompanhia
            // 
            this.Caption = " ";
            this.ClientSize = new System.Drawing.Size(527, 424);
            this.Controls.Add(this.cmbAtividade);
            this.Controls.Add(this.lblCodigoAtividade);
            this.Controls.Add(this.cmbNatureza);
            this.Controls.Add(this.lblNatureza);
            this.Controls.Add(this.cmbTipoEmpresa);
            this.Controls.Add(this.lblTipoEmpresa);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.cmbSituacaoRegistroNorrovio);
            this.Controls.Add(this.cmbCategoriaEmissor);
            this.Controls.Add(this.cmbSituacaoCompanhiaAberta);
            this.Controls.Add(this.lblSituacaoCompanhiaAberta);
            this.Controls.Add(this.lblSituacaoRegistroNorrovio);
            this.Controls.Add(this.lblCategoriaEmissor);
            this.Controls.Add(this.maskedTextBoxCnpj);
            this.Controls.Add(this.maskedTextBoxCodigoNorrovio);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.lblCnpj);
            this.Controls.Add(this.lblRazaoSocial);
            this.Controls.Add(this.lblCodigoNorrovio);
            this.Controls.Add(this.lblCodigoTipoParticipante);
            this.Controls.Add(this.cmbTipoParticipante);
            this.Name = "FormularioCompanhia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormularioCompanhia_FormClosed);
            this.Load += new System.EventHandler(this.FormularioCompanhia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbTipoParticipante;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtRazaoSocial;
        private MetroFramework.Controls.MetroLabel lblCodigoTipoParticipante;
        private MetroFramework.Controls.MetroLabel lblCodigoNorrovio;
        private MetroFramework.Controls.MetroLabel lblRazaoSocial;
        private MetroFramework.Controls.MetroLabel lblCnpj;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCodigoNorrovio maskedTextBoxCodigoNorrovio;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj maskedTextBoxCnpj;
        private MetroFramework.Controls.MetroLabel lblCategoriaEmissor;
        private MetroFramework.Controls.MetroLabel lblSituacaoRegistroNorrovio;
        private MetroFramework.Controls.MetroLabel lblSituacaoCompanhiaAberta;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbSituacaoCompanhiaAberta;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbCategoriaEmissor;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbSituacaoRegistroNorrovio;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbAtividade;
        private MetroFramework.Controls.MetroLabel lblCodigoAtividade;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbNatureza;
        private MetroFramework.Controls.MetroLabel lblNatureza;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbTipoEmpresa;
        private MetroFramework.Controls.MetroLabel lblTipoEmpresa;
    }
}
