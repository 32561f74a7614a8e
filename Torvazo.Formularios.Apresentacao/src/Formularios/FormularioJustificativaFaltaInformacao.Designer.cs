namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioJustificativaFaltaInformacao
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
            this.lblGrupoCampo = new MetroFramework.Controls.MetroLabel();
            this.cbo1 = new System.Windows.Forms.ComboBox();
            this.dgvRem = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtDescricaoJustificativa = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblDescricaoJustificativa = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblTipoGrupoCampo = new MetroFramework.Controls.MetroLabel();
            this.cbo2 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGrupoCampo
            // 
            this.lblGrupoCampo.AutoSize = true;
            this.lblGrupoCampo.Location = new System.Drawing.Point(9, 10);
            this.lblGrupoCampo.Name = "lblGrupoCampo";
            this.lblGrupoCampo.Size = new System.Drawing.Size(35, 13);
            this.lblGrupoCampo.TabIndex = 268;
            this.lblGrupoCampo.Tag = "9_0";
            this.lblGrupoCampo.Text = "label1";
            this.lblGrupoCampo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbo1
            // 
            this.cbo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo1.FormattingEnabled = true;
            this.cbo1.Location = new System.Drawing.Point(12, 26);
            this.cbo1.Name = "cbo1";
            this.cbo1.Size = new System.Drawing.Size(264, 21);
            this.cbo1.TabIndex = 0;
            this.cbo1.SelectedIndexChanged += new System.EventHandler(this.cbo1_SelectedIndexChanged);
            this.cbo1.Validated += new System.EventHandler(this.cbo1_Validated);
            // 
            // dgvRem
            // 
            this.dgvRem.BackColor = System.Drawing.Color.Transparent;
            this.dgvRem.DataGridDataSource = null;
            this.dgvRem.EstaCarregando = false;
            this.dgvRem.Location = new System.Drawing.Point(12, 176);
            this.dgvRem.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvRem.Name = "dgvRem";
            this.dgvRem.Size = new System.Drawing.Size(662, 277);
            this.dgvRem.TabIndex = 2;
            this.dgvRem.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvRem.BotaoIncluirClick += new System.EventHandler(this.dgvRem_BotaoIncluirClick);
            this.dgvRem.BotaoExcluirClick += new System.EventHandler(this.dgvRem_BotaoExcluirClick);
            this.dgvRem.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRem_DataGridCellClick);
            this.dgvRem.BotaoSalvarClick += new System.EventHandler(this.dgvRem_BotaoSalvarClick);
            // 
            // txtDescricaoJustificativa
            // 
            this.txtDescricaoJustificativa.Location = new System.Drawing.Point(12, 82);
            this.txtDescricaoJustificativa.MaxLength = 4000;
            this.txtDescricaoJustificativa.Multiline = true;
            this.txtDescricaoJustificativa.Name = "txtDescricaoJustificativa";
            this.txtDescricaoJustificativa.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoJustificativa.Size = new System.Drawing.Size(664, 77);
            this.txtDescricaoJustificativa.TabIndex = 1;
            this.txtDescricaoJustificativa.Validated += new System.EventHandler(this.txtDescricaoJustificativa_Validated);
            this.txtDescricaoJustificativa.Leave += new System.EventHandler(this.txtDescricaoJustificativa_Leave);
            // 
            // lblDescricaoJustificativa
            // 
            this.lblDescricaoJustificativa.AutoSize = true;
            this.lblDescricaoJustificativa.Location = new System.Drawing.Point(9, 59);
            this.lblDescricaoJustificativa.Name = "lblDescricaoJustificativa";
            this.lblDescricaoJustificativa.Size = new System.Drawing.Size(267, 20);
            this.lblDescricaoJustificativa.TabIndex = 301;
            this.lblDescricaoJustificativa.Tag = "9_2";
            this.lblDescricaoJustificativa.Text = "OBSERVAção";
            this.lblDescricaoJustificativa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(601, 459);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 7;
            this.btnSalvar.Tag = "10";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // lblTipoGrupoCampo
            // 
            this.lblTipoGrupoCampo.AutoSize = true;
            this.lblTipoGrupoCampo.Location = new System.Drawing.Point(409, 10);
            this.lblTipoGrupoCampo.Name = "lblTipoGrupoCampo";
            this.lblTipoGrupoCampo.Size = new System.Drawing.Size(35, 13);
            this.lblTipoGrupoCampo.TabIndex = 303;
            this.lblTipoGrupoCampo.Tag = "9_1";
            this.lblTipoGrupoCampo.Text = "label1";
            this.lblTipoGrupoCampo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbo2
            // 
            this.cbo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo2.Enabled = false;
            this.cbo2.FormattingEnabled = true;
            this.cbo2.Location = new System.Drawing.Point(412, 26);
            this.cbo2.Name = "cbo2";
            this.cbo2.Size = new System.Drawing.Size(264, 21);
            this.cbo2.TabIndex = 302;
            this.cbo2.SelectedIndexChanged += new System.EventHandler(this.cbo2_SelectedIndexChanged);
            this.cbo2.Validated += new System.EventHandler(this.cbo2_Validated);
            // 
            // FormularioJustificativaFaltaInformacao
            // 
            this.ClientSize = new System.Drawing.Size(693, 494);
            this.Controls.Add(this.cbo2);
            this.Controls.Add(this.dgvRem);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtDescricaoJustificativa);
            this.Controls.Add(this.lblDescricaoJustificativa);
            this.Controls.Add(this.cbo1);
            this.Controls.Add(this.lblTipoGrupoCampo);
            this.Controls.Add(this.lblGrupoCampo);
            this.Name = "FormularioJustificativaFaltaInformacao";
            this.Caption = "FormularioJustificativaFaltaInformacao";
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblGrupoCampo;
        private System.Windows.Forms.ComboBox cbo1;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dgvRem;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoJustificativa;
        private MetroFramework.Controls.MetroLabel lblDescricaoJustificativa;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private MetroFramework.Controls.MetroLabel lblTipoGrupoCampo;
        private System.Windows.Forms.ComboBox cbo2;
    }
}
