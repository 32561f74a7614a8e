namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioPatentesMarcasFranquias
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
            this.lblTipoPatentesMarcasFranquias = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoAtivo = new MetroFramework.Controls.MetroLabel();
            this.lblTerritorioAfetado = new MetroFramework.Controls.MetroLabel();
            this.lblDuracao = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoEvento = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoConsequencias = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.gridViewCustomizado1 = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtDescricaoConsequencias = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtDescricaoEvento = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtDuracao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtTerritorioAfetado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtDescricaoAtivo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.cmbTipoPatentesMarcasFranquias = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTipoPatentesMarcasFranquias
            // 
            this.lblTipoPatentesMarcasFranquias.AutoSize = true;
            this.lblTipoPatentesMarcasFranquias.Location = new System.Drawing.Point(12, 7);
            this.lblTipoPatentesMarcasFranquias.Name = "lblTipoPatentesMarcasFranquias";
            this.lblTipoPatentesMarcasFranquias.Size = new System.Drawing.Size(211, 15);
            this.lblTipoPatentesMarcasFranquias.TabIndex = 32;
            this.lblTipoPatentesMarcasFranquias.Tag = "1";
            this.lblTipoPatentesMarcasFranquias.Text = "TIPO_PATENTES_MARCAS_FRANQUIAS";
            // 
            // lblDescricaoAtivo
            // 
            this.lblDescricaoAtivo.AutoSize = true;
            this.lblDescricaoAtivo.Location = new System.Drawing.Point(12, 52);
            this.lblDescricaoAtivo.Name = "lblDescricaoAtivo";
            this.lblDescricaoAtivo.Size = new System.Drawing.Size(106, 15);
            this.lblDescricaoAtivo.TabIndex = 149;
            this.lblDescricaoAtivo.Tag = "2";
            this.lblDescricaoAtivo.Text = "DESCRICAO_ATIVO";
            this.lblDescricaoAtivo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTerritorioAfetado
            // 
            this.lblTerritorioAfetado.AutoSize = true;
            this.lblTerritorioAfetado.Location = new System.Drawing.Point(12, 93);
            this.lblTerritorioAfetado.Name = "lblTerritorioAfetado";
            this.lblTerritorioAfetado.Size = new System.Drawing.Size(126, 15);
            this.lblTerritorioAfetado.TabIndex = 151;
            this.lblTerritorioAfetado.Tag = "3";
            this.lblTerritorioAfetado.Text = "TERRITORIO_AFETADO";
            this.lblTerritorioAfetado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDuracao
            // 
            this.lblDuracao.AutoSize = true;
            this.lblDuracao.Location = new System.Drawing.Point(12, 134);
            this.lblDuracao.Name = "lblDuracao";
            this.lblDuracao.Size = new System.Drawing.Size(62, 15);
            this.lblDuracao.TabIndex = 154;
            this.lblDuracao.Tag = "4";
            this.lblDuracao.Text = "DURACAO";
            this.lblDuracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescricaoEvento
            // 
            this.lblDescricaoEvento.AutoSize = true;
            this.lblDescricaoEvento.Location = new System.Drawing.Point(12, 178);
            this.lblDescricaoEvento.Name = "lblDescricaoEvento";
            this.lblDescricaoEvento.Size = new System.Drawing.Size(193, 15);
            this.lblDescricaoEvento.TabIndex = 158;
            this.lblDescricaoEvento.Tag = "5";
            this.lblDescricaoEvento.Text = "EVENTO_PODEM_CAUDAR_PERDAS";
            this.lblDescricaoEvento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescricaoConsequencias
            // 
            this.lblDescricaoConsequencias.AutoSize = true;
            this.lblDescricaoConsequencias.Location = new System.Drawing.Point(12, 246);
            this.lblDescricaoConsequencias.Name = "lblDescricaoConsequencias";
            this.lblDescricaoConsequencias.Size = new System.Drawing.Size(147, 15);
            this.lblDescricaoConsequencias.TabIndex = 160;
            this.lblDescricaoConsequencias.Tag = "6";
            this.lblDescricaoConsequencias.Text = "CONSEQUENCIAS_PERDAS";
            this.lblDescricaoConsequencias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(534, 489);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 246;
            this.bttSalvar.Tag = "7";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // gridViewCustomizado1
            // 
            this.gridViewCustomizado1.BackColor = System.Drawing.Color.Transparent;
            this.gridViewCustomizado1.DataGridDataSource = null;
            this.gridViewCustomizado1.EstaCarregando = false;
            this.gridViewCustomizado1.Location = new System.Drawing.Point(15, 312);
            this.gridViewCustomizado1.MensagemErro = "CERTEZA_EXCLUIR";
            this.gridViewCustomizado1.Name = "gridViewCustomizado1";
            this.gridViewCustomizado1.Size = new System.Drawing.Size(592, 171);
            this.gridViewCustomizado1.TabIndex = 162;
            this.gridViewCustomizado1.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gridViewCustomizado1.UseSelectable = true;
            this.gridViewCustomizado1.BotaoIncluirClick += new System.EventHandler(this.gridViewCustomizado1_BotaoIncluirClick);
            this.gridViewCustomizado1.BotaoExcluirClick += new System.EventHandler(this.gridViewCustomizado1_BotaoExcluirClick);
            this.gridViewCustomizado1.BotaoSalvarClick += new System.EventHandler(this.gridViewCustomizado1_BotaoSalvarClick);
            this.gridViewCustomizado1.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gridViewCustomizado1_DataGridRowSelected);
            // 
            // txtDescricaoConsequencias
            // 
            this.txtDescricaoConsequencias.CustomButton.Image = null;
            this.txtDescricaoConsequencias.CustomButton.Location = new System.Drawing.Point(550, 2);
            this.txtDescricaoConsequencias.CustomButton.Name = "";
            this.txtDescricaoConsequencias.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtDescricaoConsequencias.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoConsequencias.CustomButton.TabIndex = 1;
            this.txtDescricaoConsequencias.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoConsequencias.CustomButton.UseSelectable = true;
            this.txtDescricaoConsequencias.CustomButton.Visible = false;
            this.txtDescricaoConsequencias.Lines = new string[0];
            this.txtDescricaoConsequencias.Location = new System.Drawing.Point(15, 264);
            this.txtDescricaoConsequencias.MaxLength = 1000;
            this.txtDescricaoConsequencias.Multiline = true;
            this.txtDescricaoConsequencias.Name = "txtDescricaoConsequencias";
            this.txtDescricaoConsequencias.PasswordChar = '\0';
            this.txtDescricaoConsequencias.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoConsequencias.SelectedText = "";
            this.txtDescricaoConsequencias.SelectionLength = 0;
            this.txtDescricaoConsequencias.SelectionStart = 0;
            this.txtDescricaoConsequencias.ShortcutsEnabled = true;
            this.txtDescricaoConsequencias.Size = new System.Drawing.Size(592, 44);
            this.txtDescricaoConsequencias.TabIndex = 159;
            this.txtDescricaoConsequencias.UseSelectable = true;
            this.txtDescricaoConsequencias.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescricaoConsequencias.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoConsequencias.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDescricaoConsequencias_KeyUp);
            this.txtDescricaoConsequencias.Leave += new System.EventHandler(this.txtDescricaoConsequencias_Leave);
            this.txtDescricaoConsequencias.Validated += new System.EventHandler(this.txtDescricaoConsequencias_Validated);
            // 
            // txtDescricaoEvento
            // 
            this.txtDescricaoEvento.CustomButton.Image = null;
            this.txtDescricaoEvento.CustomButton.Location = new System.Drawing.Point(550, 2);
            this.txtDescricaoEvento.CustomButton.Name = "";
            this.txtDescricaoEvento.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtDescricaoEvento.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoEvento.CustomButton.TabIndex = 1;
            this.txtDescricaoEvento.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoEvento.CustomButton.UseSelectable = true;
            this.txtDescricaoEvento.CustomButton.Visible = false;
            this.txtDescricaoEvento.Lines = new string[0];
            this.txtDescricaoEvento.Location = new System.Drawing.Point(15, 197);
            this.txtDescricaoEvento.MaxLength = 1000;
            this.txtDescricaoEvento.Multiline = true;
            this.txtDescricaoEvento.Name = "txtDescricaoEvento";
            this.txtDescricaoEvento.PasswordChar = '\0';
            this.txtDescricaoEvento.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoEvento.SelectedText = "";
            this.txtDescricaoEvento.SelectionLength = 0;
            this.txtDescricaoEvento.SelectionStart = 0;
            this.txtDescricaoEvento.ShortcutsEnabled = true;
            this.txtDescricaoEvento.Size = new System.Drawing.Size(592, 44);
            this.txtDescricaoEvento.TabIndex = 157;
            this.txtDescricaoEvento.UseSelectable = true;
            this.txtDescricaoEvento.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescricaoEvento.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoEvento.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDescricaoEvento_KeyUp);
            this.txtDescricaoEvento.Leave += new System.EventHandler(this.txtDescricaoEvento_Leave);
            this.txtDescricaoEvento.Validated += new System.EventHandler(this.txtDescricaoEvento_Validated);
            // 
            // txtDuracao
            // 
            this.txtDuracao.BackColor = System.Drawing.Color.Transparent;
            this.txtDuracao.ColunasAutoComplete = null;
            this.txtDuracao.ConfiguracaoColunasAutoComplete = null;
            this.txtDuracao.DataSourceAutoComplete = null;
            this.txtDuracao.ExibeCabecalhoAutoComplete = true;
            this.txtDuracao.IndexAutoComplete = 0;
            this.txtDuracao.Location = new System.Drawing.Point(15, 152);
            this.txtDuracao.MaxLength = 30;
            this.txtDuracao.Name = "txtDuracao";
            this.txtDuracao.Size = new System.Drawing.Size(246, 20);
            this.txtDuracao.TabIndex = 156;
            this.txtDuracao.TamanhoMaximoAutoComplete = 30;
            this.txtDuracao.TitulosCabecalhoAutoComplete = null;
            this.txtDuracao.KeyUp += new System.EventHandler(this.txtDuracao_KeyUp);
            this.txtDuracao.Leave += new System.EventHandler(this.txtDuracao_Leave);
            this.txtDuracao.Validated += new System.EventHandler(this.txtDuracao_Validated);
            // 
            // txtTerritorioAfetado
            // 
            this.txtTerritorioAfetado.BackColor = System.Drawing.Color.Transparent;
            this.txtTerritorioAfetado.ColunasAutoComplete = null;
            this.txtTerritorioAfetado.ConfiguracaoColunasAutoComplete = null;
            this.txtTerritorioAfetado.DataSourceAutoComplete = null;
            this.txtTerritorioAfetado.ExibeCabecalhoAutoComplete = true;
            this.txtTerritorioAfetado.IndexAutoComplete = 0;
            this.txtTerritorioAfetado.Location = new System.Drawing.Point(15, 110);
            this.txtTerritorioAfetado.MaxLength = 50;
            this.txtTerritorioAfetado.Name = "txtTerritorioAfetado";
            this.txtTerritorioAfetado.Size = new System.Drawing.Size(440, 20);
            this.txtTerritorioAfetado.TabIndex = 153;
            this.txtTerritorioAfetado.TamanhoMaximoAutoComplete = 50;
            this.txtTerritorioAfetado.TitulosCabecalhoAutoComplete = null;
            this.txtTerritorioAfetado.KeyUp += new System.EventHandler(this.txtTerritorioAfetado_KeyUp);
            this.txtTerritorioAfetado.Leave += new System.EventHandler(this.txtTerritorioAfetado_Leave);
            this.txtTerritorioAfetado.Validated += new System.EventHandler(this.txtTerritorioAfetado_Validated);
            // 
            // txtDescricaoAtivo
            // 
            this.txtDescricaoAtivo.BackColor = System.Drawing.Color.Transparent;
            this.txtDescricaoAtivo.ColunasAutoComplete = null;
            this.txtDescricaoAtivo.ConfiguracaoColunasAutoComplete = null;
            this.txtDescricaoAtivo.DataSourceAutoComplete = null;
            this.txtDescricaoAtivo.ExibeCabecalhoAutoComplete = true;
            this.txtDescricaoAtivo.IndexAutoComplete = 0;
            this.txtDescricaoAtivo.Location = new System.Drawing.Point(15, 70);
            this.txtDescricaoAtivo.MaxLength = 100;
            this.txtDescricaoAtivo.Name = "txtDescricaoAtivo";
            this.txtDescricaoAtivo.Size = new System.Drawing.Size(592, 20);
            this.txtDescricaoAtivo.TabIndex = 150;
            this.txtDescricaoAtivo.TamanhoMaximoAutoComplete = 100;
            this.txtDescricaoAtivo.TitulosCabecalhoAutoComplete = null;
            this.txtDescricaoAtivo.KeyUp += new System.EventHandler(this.txtDescricaoAtivo_KeyUp);
            this.txtDescricaoAtivo.Leave += new System.EventHandler(this.txtDescricaoAtivo_Leave);
            this.txtDescricaoAtivo.Validated += new System.EventHandler(this.txtDescricaoAtivo_Validated);
            // 
            // cmbTipoPatentesMarcasFranquias
            // 
            this.cmbTipoPatentesMarcasFranquias.FormattingEnabled = true;
            this.cmbTipoPatentesMarcasFranquias.ItemHeight = 19;
            this.cmbTipoPatentesMarcasFranquias.Location = new System.Drawing.Point(15, 24);
            this.cmbTipoPatentesMarcasFranquias.Name = "cmbTipoPatentesMarcasFranquias";
            this.cmbTipoPatentesMarcasFranquias.Size = new System.Drawing.Size(211, 25);
            this.cmbTipoPatentesMarcasFranquias.TabIndex = 31;
            this.cmbTipoPatentesMarcasFranquias.UseSelectable = true;
            this.cmbTipoPatentesMarcasFranquias.SelectedIndexChanged += new System.EventHandler(this.cmbTipoPatentesMarcasFranquias_SelectedIndexChanged);
            this.cmbTipoPatentesMarcasFranquias.Leave += new System.EventHandler(this.cmbTipoPatentesMarcasFranquias_Leave);
            this.cmbTipoPatentesMarcasFranquias.Validated += new System.EventHandler(this.cmbTipoPatentesMarcasFranquias_Validated);
            // 
            // FormularioPatentesMarcasFranquias
            // 
            this.Caption = "PATENTES_MARCAS_FRANQUIAS";
            this.ClientSize = new System.Drawing.Size(622, 521);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.gridViewCustomizado1);
            this.Controls.Add(this.txtDescricaoConsequencias);
            this.Controls.Add(this.lblDescricaoConsequencias);
            this.Controls.Add(this.txtDescricaoEvento);
            this.Controls.Add(this.lblDescricaoEvento);
            this.Controls.Add(this.txtDuracao);
            this.Controls.Add(this.lblDuracao);
            this.Controls.Add(this.txtTerritorioAfetado);
            this.Controls.Add(this.lblTerritorioAfetado);
            this.Controls.Add(this.txtDescricaoAtivo);
            this.Controls.Add(this.lblDescricaoAtivo);
            this.Controls.Add(this.lblTipoPatentesMarcasFranquias);
            this.Controls.Add(this.cmbTipoPatentesMarcasFranquias);
            this.Name = "FormularioPatentesMarcasFranquias";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormularioPatentesMarcasFranquias_FormClosing);
            this.Load += new System.EventHandler(this.FormularioPatentesMarcasFranquias_Load);
            this.Shown += new System.EventHandler(this.FormularioPatentesMarcasFranquias_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblTipoPatentesMarcasFranquias;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbTipoPatentesMarcasFranquias;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtDescricaoAtivo;
        private MetroFramework.Controls.MetroLabel lblDescricaoAtivo;
        private MetroFramework.Controls.MetroLabel lblTerritorioAfetado;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtTerritorioAfetado;
        private MetroFramework.Controls.MetroLabel lblDuracao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtDuracao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoEvento;
        private MetroFramework.Controls.MetroLabel lblDescricaoEvento;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoConsequencias;
        private MetroFramework.Controls.MetroLabel lblDescricaoConsequencias;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gridViewCustomizado1;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
    }
}
