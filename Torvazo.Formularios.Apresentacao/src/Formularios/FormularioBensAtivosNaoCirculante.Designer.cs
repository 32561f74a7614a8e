namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioBensAtivosNaoCirculante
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescricaoBensAtivosNaoCirculante = new MetroFramework.Controls.MetroLabel();
            this.lblPaisBensAtivosNaoCirculante = new MetroFramework.Controls.MetroLabel();
            this.lblUFBensAtivosNaoCirculante = new MetroFramework.Controls.MetroLabel();
            this.lblMunicipioBemAtivoNaoCirculante = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.LabelTipoPropriedade = new MetroFramework.Controls.MetroLabel();
            this.ComboTipoPropriedade = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtDescricaoBensAtivosNaoCirculante = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.grwBens = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtPaisBensAtivosNaoCirculante = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtUFBensAtivosNaoCirculante = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtMunicipioBemAtivoNaoCirculante = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescricaoBensAtivosNaoCirculante
            // 
            this.lblDescricaoBensAtivosNaoCirculante.AutoSize = true;
            this.lblDescricaoBensAtivosNaoCirculante.Location = new System.Drawing.Point(13, 8);
            this.lblDescricaoBensAtivosNaoCirculante.Name = "lblDescricaoBensAtivosNaoCirculante";
            this.lblDescricaoBensAtivosNaoCirculante.Size = new System.Drawing.Size(236, 15);
            this.lblDescricaoBensAtivosNaoCirculante.TabIndex = 33;
            this.lblDescricaoBensAtivosNaoCirculante.Tag = "1";
            this.lblDescricaoBensAtivosNaoCirculante.Text = "DESCRICAO_BEM_ATIVO_NAO_CIRCULANTE";
            this.lblDescricaoBensAtivosNaoCirculante.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPaisBensAtivosNaoCirculante
            // 
            this.lblPaisBensAtivosNaoCirculante.AutoSize = true;
            this.lblPaisBensAtivosNaoCirculante.Location = new System.Drawing.Point(13, 50);
            this.lblPaisBensAtivosNaoCirculante.Name = "lblPaisBensAtivosNaoCirculante";
            this.lblPaisBensAtivosNaoCirculante.Size = new System.Drawing.Size(199, 15);
            this.lblPaisBensAtivosNaoCirculante.TabIndex = 35;
            this.lblPaisBensAtivosNaoCirculante.Tag = "2";
            this.lblPaisBensAtivosNaoCirculante.Text = "PAIS_BEM_ATIVO_NAO_CIRCULANTE";
            this.lblPaisBensAtivosNaoCirculante.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUFBensAtivosNaoCirculante
            // 
            this.lblUFBensAtivosNaoCirculante.AutoSize = true;
            this.lblUFBensAtivosNaoCirculante.Location = new System.Drawing.Point(334, 49);
            this.lblUFBensAtivosNaoCirculante.Name = "lblUFBensAtivosNaoCirculante";
            this.lblUFBensAtivosNaoCirculante.Size = new System.Drawing.Size(189, 15);
            this.lblUFBensAtivosNaoCirculante.TabIndex = 37;
            this.lblUFBensAtivosNaoCirculante.Tag = "3";
            this.lblUFBensAtivosNaoCirculante.Text = "UF_BEM_ATIVO_NAO_CIRCULANTE";
            this.lblUFBensAtivosNaoCirculante.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMunicipioBemAtivoNaoCirculante
            // 
            this.lblMunicipioBemAtivoNaoCirculante.AutoSize = true;
            this.lblMunicipioBemAtivoNaoCirculante.Location = new System.Drawing.Point(13, 93);
            this.lblMunicipioBemAtivoNaoCirculante.Name = "lblMunicipioBemAtivoNaoCirculante";
            this.lblMunicipioBemAtivoNaoCirculante.Size = new System.Drawing.Size(234, 15);
            this.lblMunicipioBemAtivoNaoCirculante.TabIndex = 39;
            this.lblMunicipioBemAtivoNaoCirculante.Tag = "5";
            this.lblMunicipioBemAtivoNaoCirculante.Text = "MUNICIPIO_BEM_ATIVO_NAO_CIRCULANTE";
            this.lblMunicipioBemAtivoNaoCirculante.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.Enabled = false;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(599, 574);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 10;
            this.btnSalvar.Tag = "7";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // LabelTipoPropriedade
            // 
            this.LabelTipoPropriedade.AutoSize = true;
            this.LabelTipoPropriedade.Location = new System.Drawing.Point(334, 90);
            this.LabelTipoPropriedade.Name = "LabelTipoPropriedade";
            this.LabelTipoPropriedade.Size = new System.Drawing.Size(113, 15);
            this.LabelTipoPropriedade.TabIndex = 173;
            this.LabelTipoPropriedade.Tag = "6";
            this.LabelTipoPropriedade.Text = "TIPO_PROPRIEDADE";
            this.LabelTipoPropriedade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboTipoPropriedade
            // 
            this.ComboTipoPropriedade.FormattingEnabled = true;
            this.ComboTipoPropriedade.ItemHeight = 19;
            this.ComboTipoPropriedade.Location = new System.Drawing.Point(337, 107);
            this.ComboTipoPropriedade.Name = "ComboTipoPropriedade";
            this.ComboTipoPropriedade.Size = new System.Drawing.Size(328, 25);
            this.ComboTipoPropriedade.TabIndex = 5;
            this.ComboTipoPropriedade.UseSelectable = true;
            this.ComboTipoPropriedade.Leave += new System.EventHandler(this.ComboTipoPropriedade_Leave);
            this.ComboTipoPropriedade.Validated += new System.EventHandler(this.ComboTipoPropriedade_Validated);
            // 
            // txtDescricaoBensAtivosNaoCirculante
            // 
            this.txtDescricaoBensAtivosNaoCirculante.CustomButton.Image = null;
            this.txtDescricaoBensAtivosNaoCirculante.CustomButton.Location = new System.Drawing.Point(628, 2);
            this.txtDescricaoBensAtivosNaoCirculante.CustomButton.Name = "";
            this.txtDescricaoBensAtivosNaoCirculante.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDescricaoBensAtivosNaoCirculante.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoBensAtivosNaoCirculante.CustomButton.TabIndex = 1;
            this.txtDescricaoBensAtivosNaoCirculante.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoBensAtivosNaoCirculante.CustomButton.UseSelectable = true;
            this.txtDescricaoBensAtivosNaoCirculante.CustomButton.Visible = false;
            this.txtDescricaoBensAtivosNaoCirculante.Lines = new string[0];
            this.txtDescricaoBensAtivosNaoCirculante.Location = new System.Drawing.Point(17, 25);
            this.txtDescricaoBensAtivosNaoCirculante.MaxLength = 80;
            this.txtDescricaoBensAtivosNaoCirculante.Name = "txtDescricaoBensAtivosNaoCirculante";
            this.txtDescricaoBensAtivosNaoCirculante.PasswordChar = '\0';
            this.txtDescricaoBensAtivosNaoCirculante.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescricaoBensAtivosNaoCirculante.SelectedText = "";
            this.txtDescricaoBensAtivosNaoCirculante.SelectionLength = 0;
            this.txtDescricaoBensAtivosNaoCirculante.SelectionStart = 0;
            this.txtDescricaoBensAtivosNaoCirculante.ShortcutsEnabled = true;
            this.txtDescricaoBensAtivosNaoCirculante.Size = new System.Drawing.Size(646, 20);
            this.txtDescricaoBensAtivosNaoCirculante.TabIndex = 0;
            this.txtDescricaoBensAtivosNaoCirculante.UseSelectable = true;
            this.txtDescricaoBensAtivosNaoCirculante.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescricaoBensAtivosNaoCirculante.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoBensAtivosNaoCirculante.Leave += new System.EventHandler(this.txtDescricaoBensAtivosNaoCirculante_Leave);
            this.txtDescricaoBensAtivosNaoCirculante.Validated += new System.EventHandler(this.txtDescricaoBensAtivosNaoCirculante_Leave);
            // 
            // grwBens
            // 
            this.grwBens.BackColor = System.Drawing.Color.Transparent;
            this.grwBens.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grwBens.DataGridDataSource = null;
            this.grwBens.EstaCarregando = true;
            this.grwBens.Location = new System.Drawing.Point(15, 144);
            this.grwBens.MensagemErro = "CERTEZA_EXCLUIR";
            this.grwBens.Name = "grwBens";
            this.grwBens.Size = new System.Drawing.Size(657, 425);
            this.grwBens.TabIndex = 8;
            this.grwBens.TituloMensagemErro = "EXCLUIR_ITEM";
            this.grwBens.UseSelectable = true;
            // 
            // txtPaisBensAtivosNaoCirculante
            // 
            this.txtPaisBensAtivosNaoCirculante.BackColor = System.Drawing.Color.Transparent;
            this.txtPaisBensAtivosNaoCirculante.ColunasAutoComplete = null;
            this.txtPaisBensAtivosNaoCirculante.ConfiguracaoColunasAutoComplete = null;
            this.txtPaisBensAtivosNaoCirculante.DataSourceAutoComplete = null;
            this.txtPaisBensAtivosNaoCirculante.ExibeCabecalhoAutoComplete = true;
            this.txtPaisBensAtivosNaoCirculante.IndexAutoComplete = 0;
            this.txtPaisBensAtivosNaoCirculante.Location = new System.Drawing.Point(15, 67);
            this.txtPaisBensAtivosNaoCirculante.MaxLength = 0;
            this.txtPaisBensAtivosNaoCirculante.Name = "txtPaisBensAtivosNaoCirculante";
            this.txtPaisBensAtivosNaoCirculante.Size = new System.Drawing.Size(300, 20);
            this.txtPaisBensAtivosNaoCirculante.TabIndex = 1;
            this.txtPaisBensAtivosNaoCirculante.TamanhoMaximoAutoComplete = 0;
            this.txtPaisBensAtivosNaoCirculante.TitulosCabecalhoAutoComplete = null;
            this.txtPaisBensAtivosNaoCirculante.Leave += new System.EventHandler(this.txtPaisBensAtivosNaoCirculante_Leave);
            this.txtPaisBensAtivosNaoCirculante.Validated += new System.EventHandler(this.txtPaisBensAtivosNaoCirculante_Leave);
            // 
            // txtUFBensAtivosNaoCirculante
            // 
            this.txtUFBensAtivosNaoCirculante.BackColor = System.Drawing.Color.Transparent;
            this.txtUFBensAtivosNaoCirculante.ColunasAutoComplete = null;
            this.txtUFBensAtivosNaoCirculante.ConfiguracaoColunasAutoComplete = null;
            this.txtUFBensAtivosNaoCirculante.DataSourceAutoComplete = null;
            this.txtUFBensAtivosNaoCirculante.ExibeCabecalhoAutoComplete = true;
            this.txtUFBensAtivosNaoCirculante.IndexAutoComplete = 0;
            this.txtUFBensAtivosNaoCirculante.Location = new System.Drawing.Point(337, 66);
            this.txtUFBensAtivosNaoCirculante.MaxLength = 0;
            this.txtUFBensAtivosNaoCirculante.Name = "txtUFBensAtivosNaoCirculante";
            this.txtUFBensAtivosNaoCirculante.Size = new System.Drawing.Size(47, 20);
            this.txtUFBensAtivosNaoCirculante.TabIndex = 2;
            this.txtUFBensAtivosNaoCirculante.TamanhoMaximoAutoComplete = 0;
            this.txtUFBensAtivosNaoCirculante.TitulosCabecalhoAutoComplete = null;
            this.txtUFBensAtivosNaoCirculante.Leave += new System.EventHandler(this.txtUFBensAtivosNaoCirculante_Leave);
            this.txtUFBensAtivosNaoCirculante.Validated += new System.EventHandler(this.txtUFBensAtivosNaoCirculante_Leave);
            // 
            // txtMunicipioBemAtivoNaoCirculante
            // 
            this.txtMunicipioBemAtivoNaoCirculante.BackColor = System.Drawing.Color.Transparent;
            this.txtMunicipioBemAtivoNaoCirculante.ColunasAutoComplete = null;
            this.txtMunicipioBemAtivoNaoCirculante.ConfiguracaoColunasAutoComplete = null;
            this.txtMunicipioBemAtivoNaoCirculante.DataSourceAutoComplete = null;
            this.txtMunicipioBemAtivoNaoCirculante.ExibeCabecalhoAutoComplete = true;
            this.txtMunicipioBemAtivoNaoCirculante.IndexAutoComplete = 0;
            this.txtMunicipioBemAtivoNaoCirculante.Location = new System.Drawing.Point(15, 111);
            this.txtMunicipioBemAtivoNaoCirculante.MaxLength = 0;
            this.txtMunicipioBemAtivoNaoCirculante.Name = "txtMunicipioBemAtivoNaoCirculante";
            this.txtMunicipioBemAtivoNaoCirculante.Size = new System.Drawing.Size(300, 20);
            this.txtMunicipioBemAtivoNaoCirculante.TabIndex = 4;
            this.txtMunicipioBemAtivoNaoCirculante.TamanhoMaximoAutoComplete = 0;
            this.txtMunicipioBemAtivoNaoCirculante.TitulosCabecalhoAutoComplete = null;
            this.txtMunicipioBemAtivoNaoCirculante.Leave += new System.EventHandler(this.txtMunicipioBemAtivoNaoCirculante_Leave);
            this.txtMunicipioBemAtivoNaoCirculante.Validated += new System.EventHandler(this.txtMunicipioBemAtivoNaoCirculante_Leave);
            // 
            // FormularioBensAtivosNaoCirculante
            // 
            this.Caption = "BENS_ATIVOS_NAO_CIRCULANTE";
            this.ClientSize = new System.Drawing.Size(684, 612);
            this.Controls.Add(this.ComboTipoPropriedade);
            this.Controls.Add(this.LabelTipoPropriedade);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtDescricaoBensAtivosNaoCirculante);
            this.Controls.Add(this.grwBens);
            this.Controls.Add(this.txtPaisBensAtivosNaoCirculante);
            this.Controls.Add(this.txtUFBensAtivosNaoCirculante);
            this.Controls.Add(this.txtMunicipioBemAtivoNaoCirculante);
            this.Controls.Add(this.lblMunicipioBemAtivoNaoCirculante);
            this.Controls.Add(this.lblUFBensAtivosNaoCirculante);
            this.Controls.Add(this.lblPaisBensAtivosNaoCirculante);
            this.Controls.Add(this.lblDescricaoBensAtivosNaoCirculante);
            this.Name = "FormularioBensAtivosNaoCirculante";
            this.Load += new System.EventHandler(this.FormularioBensAtivosNaoCirculante_Load);
            this.Validated += new System.EventHandler(this.FormularioBensAtivosNaoCirculante_Validated);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblDescricaoBensAtivosNaoCirculante;
        private MetroFramework.Controls.MetroLabel lblPaisBensAtivosNaoCirculante;
        private MetroFramework.Controls.MetroLabel lblUFBensAtivosNaoCirculante;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtMunicipioBemAtivoNaoCirculante;
        private MetroFramework.Controls.MetroLabel lblMunicipioBemAtivoNaoCirculante;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtUFBensAtivosNaoCirculante;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtPaisBensAtivosNaoCirculante;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado grwBens;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoBensAtivosNaoCirculante;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private MetroFramework.Controls.MetroLabel LabelTipoPropriedade;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao ComboTipoPropriedade;
    }
}
