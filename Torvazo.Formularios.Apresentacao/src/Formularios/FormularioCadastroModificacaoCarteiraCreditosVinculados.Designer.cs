namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioCadastroModificacaoCarteiraCreditosVinculados
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.gdvModificacao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.cmbEvento = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblEvento = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblEscalaMoeda = new MetroFramework.Controls.MetroLabel();
            this.lblValor = new MetroFramework.Controls.MetroLabel();
            this.mtxtValor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblDescricaoOutroEvento = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoOutrosEventos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.panel2 = new MetroFramework.Controls.MetroPanel();
            this.txtRegimeFiduciario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label13 = new MetroFramework.Controls.MetroLabel();
            this.txtValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label28 = new MetroFramework.Controls.MetroLabel();
            this.txtEmissaoSerie = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label10 = new MetroFramework.Controls.MetroLabel();
            this.txtJustificativa = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblJustificativa = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gdvModificacao
            // 
            this.gdvModificacao.BackColor = System.Drawing.Color.Transparent;
            this.gdvModificacao.DataGridDataSource = null;
            this.gdvModificacao.EstaCarregando = false;
            this.gdvModificacao.Location = new System.Drawing.Point(9, 169);
            this.gdvModificacao.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvModificacao.Name = "gdvModificacao";
            this.gdvModificacao.Size = new System.Drawing.Size(704, 306);
            this.gdvModificacao.TabIndex = 5;
            this.gdvModificacao.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvModificacao.UseSelectable = true;
            this.gdvModificacao.BotaoIncluirClick += new System.EventHandler(this.gdvModificacao_BotaoIncluirClick);
            this.gdvModificacao.BotaoExcluirClick += new System.EventHandler(this.gdvModificacao_BotaoExcluirClick);
            this.gdvModificacao.BotaoSalvarClick += new System.EventHandler(this.gdvModificacao_BotaoSalvarClick);
            this.gdvModificacao.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvModificacao_DataGridRowSelected);
            // 
            // cmbEvento
            // 
            this.cmbEvento.FormattingEnabled = true;
            this.cmbEvento.ItemHeight = 19;
            this.cmbEvento.Location = new System.Drawing.Point(7, 87);
            this.cmbEvento.Name = "cmbEvento";
            this.cmbEvento.Size = new System.Drawing.Size(174, 25);
            this.cmbEvento.TabIndex = 1;
            this.cmbEvento.UseSelectable = true;
            this.cmbEvento.SelectedIndexChanged += new System.EventHandler(this.cmbEvento_SelectedIndexChanged);
            // 
            // lblEvento
            // 
            this.lblEvento.AutoSize = true;
            this.lblEvento.Location = new System.Drawing.Point(7, 69);
            this.lblEvento.Name = "lblEvento";
            this.lblEvento.Size = new System.Drawing.Size(69, 15);
            this.lblEvento.TabIndex = 139;
            this.lblEvento.Tag = "2_4";
            this.lblEvento.Text = "Evento #101";
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(640, 478);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 6;
            this.btnSalvar.Tag = "2_8";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // lblEscalaMoeda
            // 
            this.lblEscalaMoeda.AutoSize = true;
            this.lblEscalaMoeda.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaMoeda.Location = new System.Drawing.Point(244, 69);
            this.lblEscalaMoeda.Name = "lblEscalaMoeda";
            this.lblEscalaMoeda.Size = new System.Drawing.Size(99, 15);
            this.lblEscalaMoeda.TabIndex = 155;
            this.lblEscalaMoeda.Text = "(ESCALA_MOEDA)";
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Location = new System.Drawing.Point(199, 69);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(33, 15);
            this.lblValor.TabIndex = 154;
            this.lblValor.Tag = "2_5";
            this.lblValor.Text = "Valor";
            // 
            // mtxtValor
            // 
            // 
            // 
            // 
            this.mtxtValor.CustomButton.Image = null;
            this.mtxtValor.CustomButton.Location = new System.Drawing.Point(130, 2);
            this.mtxtValor.CustomButton.Name = "";
            this.mtxtValor.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValor.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValor.CustomButton.TabIndex = 1;
            this.mtxtValor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValor.CustomButton.UseSelectable = true;
            this.mtxtValor.CustomButton.Visible = false;
            this.mtxtValor.Lines = new string[0];
            this.mtxtValor.Location = new System.Drawing.Point(189, 90);
            this.mtxtValor.MaxLength = 16;
            this.mtxtValor.Name = "mtxtValor";
            this.mtxtValor.PasswordChar = '\0';
            this.mtxtValor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValor.SelectedText = "";
            this.mtxtValor.SelectionLength = 0;
            this.mtxtValor.SelectionStart = 0;
            this.mtxtValor.ShortcutsEnabled = true;
            this.mtxtValor.Size = new System.Drawing.Size(141, 20);
            this.mtxtValor.TabIndex = 2;
            this.mtxtValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValor.UseSelectable = true;
            this.mtxtValor.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValor.Leave += new System.EventHandler(this.mtxtValor_Leave);
            // 
            // lblDescricaoOutroEvento
            // 
            this.lblDescricaoOutroEvento.AutoSize = true;
            this.lblDescricaoOutroEvento.Location = new System.Drawing.Point(7, 117);
            this.lblDescricaoOutroEvento.Name = "lblDescricaoOutroEvento";
            this.lblDescricaoOutroEvento.Size = new System.Drawing.Size(151, 15);
            this.lblDescricaoOutroEvento.TabIndex = 158;
            this.lblDescricaoOutroEvento.Tag = "2_6";
            this.lblDescricaoOutroEvento.Text = "Descrição de Outros Eventos";
            // 
            // txtDescricaoOutrosEventos
            // 
            // 
            // 
            // 
            this.txtDescricaoOutrosEventos.CustomButton.Image = null;
            this.txtDescricaoOutrosEventos.CustomButton.Location = new System.Drawing.Point(322, 2);
            this.txtDescricaoOutrosEventos.CustomButton.Name = "";
            this.txtDescricaoOutrosEventos.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDescricaoOutrosEventos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoOutrosEventos.CustomButton.TabIndex = 1;
            this.txtDescricaoOutrosEventos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoOutrosEventos.CustomButton.UseSelectable = true;
            this.txtDescricaoOutrosEventos.CustomButton.Visible = false;
            this.txtDescricaoOutrosEventos.Enabled = false;
            this.txtDescricaoOutrosEventos.Lines = new string[] {
        "100 caracteres"};
            this.txtDescricaoOutrosEventos.Location = new System.Drawing.Point(7, 134);
            this.txtDescricaoOutrosEventos.MaxLength = 100;
            this.txtDescricaoOutrosEventos.Name = "txtDescricaoOutrosEventos";
            this.txtDescricaoOutrosEventos.PasswordChar = '\0';
            this.txtDescricaoOutrosEventos.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescricaoOutrosEventos.SelectedText = "";
            this.txtDescricaoOutrosEventos.SelectionLength = 0;
            this.txtDescricaoOutrosEventos.SelectionStart = 0;
            this.txtDescricaoOutrosEventos.ShortcutsEnabled = true;
            this.txtDescricaoOutrosEventos.Size = new System.Drawing.Size(325, 20);
            this.txtDescricaoOutrosEventos.TabIndex = 3;
            this.txtDescricaoOutrosEventos.Text = "100 caracteres";
            this.txtDescricaoOutrosEventos.UseSelectable = true;
            this.txtDescricaoOutrosEventos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescricaoOutrosEventos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoOutrosEventos.Leave += new System.EventHandler(this.txtDescricaoOutrosEventos_Leave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtRegimeFiduciario);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtValorMobiliario);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.txtEmissaoSerie);
            this.panel2.Controls.Add(this.label10);
            this.panel2.HorizontalScrollbarBarColor = true;
            this.panel2.HorizontalScrollbarHighlightOnWheel = false;
            this.panel2.HorizontalScrollbarSize = 10;
            this.panel2.Location = new System.Drawing.Point(0, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(725, 47);
            this.panel2.TabIndex = 159;
            this.panel2.VerticalScrollbarBarColor = true;
            this.panel2.VerticalScrollbarHighlightOnWheel = false;
            this.panel2.VerticalScrollbarSize = 10;
            // 
            // txtRegimeFiduciario
            // 

            this.txtRegimeFiduciario.CustomButton.Image = null;
            this.txtRegimeFiduciario.CustomButton.Location = new System.Drawing.Point(70, 2);
            this.txtRegimeFiduciario.CustomButton.Name = "";
            this.txtRegimeFiduciario.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtRegimeFiduciario.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRegimeFiduciario.CustomButton.TabIndex = 1;
            this.txtRegimeFiduciario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRegimeFiduciario.CustomButton.UseSelectable = true;
            this.txtRegimeFiduciario.CustomButton.Visible = false;
            this.txtRegimeFiduciario.Enabled = false;
            this.txtRegimeFiduciario.Lines = new string[0];
            this.txtRegimeFiduciario.Location = new System.Drawing.Point(627, 21);
            this.txtRegimeFiduciario.MaxLength = 32767;
            this.txtRegimeFiduciario.Name = "txtRegimeFiduciario";
            this.txtRegimeFiduciario.PasswordChar = '\0';
            this.txtRegimeFiduciario.ReadOnly = true;
            this.txtRegimeFiduciario.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRegimeFiduciario.SelectedText = "";
            this.txtRegimeFiduciario.SelectionLength = 0;
            this.txtRegimeFiduciario.SelectionStart = 0;
            this.txtRegimeFiduciario.ShortcutsEnabled = true;
            this.txtRegimeFiduciario.Size = new System.Drawing.Size(88, 20);
            this.txtRegimeFiduciario.TabIndex = 173;
            this.txtRegimeFiduciario.UseSelectable = true;
            this.txtRegimeFiduciario.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRegimeFiduciario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 15);
            this.label13.TabIndex = 172;
            this.label13.Tag = "2_1";
            this.label13.Text = "Valor Mobiliário";
            // 
            // txtValorMobiliario
            // 
            // 
            // 
            // 
            this.txtValorMobiliario.CustomButton.Image = null;
            this.txtValorMobiliario.CustomButton.Location = new System.Drawing.Point(284, 2);
            this.txtValorMobiliario.CustomButton.Name = "";
            this.txtValorMobiliario.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtValorMobiliario.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtValorMobiliario.CustomButton.TabIndex = 1;
            this.txtValorMobiliario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtValorMobiliario.CustomButton.UseSelectable = true;
            this.txtValorMobiliario.CustomButton.Visible = false;
            this.txtValorMobiliario.Enabled = false;
            this.txtValorMobiliario.Lines = new string[0];
            this.txtValorMobiliario.Location = new System.Drawing.Point(9, 21);
            this.txtValorMobiliario.MaxLength = 32767;
            this.txtValorMobiliario.Name = "txtValorMobiliario";
            this.txtValorMobiliario.PasswordChar = '\0';
            this.txtValorMobiliario.ReadOnly = true;
            this.txtValorMobiliario.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtValorMobiliario.SelectedText = "";
            this.txtValorMobiliario.SelectionLength = 0;
            this.txtValorMobiliario.SelectionStart = 0;
            this.txtValorMobiliario.ShortcutsEnabled = true;
            this.txtValorMobiliario.Size = new System.Drawing.Size(302, 20);
            this.txtValorMobiliario.TabIndex = 171;
            this.txtValorMobiliario.UseSelectable = true;
            this.txtValorMobiliario.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtValorMobiliario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(314, 5);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(76, 15);
            this.label28.TabIndex = 170;
            this.label28.Tag = "2_2";
            this.label28.Text = "Emissão/Série";
            // 
            // txtEmissaoSerie
            // 
            // 
            // 
            // 
            this.txtEmissaoSerie.CustomButton.Image = null;
            this.txtEmissaoSerie.CustomButton.Location = new System.Drawing.Point(286, 2);
            this.txtEmissaoSerie.CustomButton.Name = "";
            this.txtEmissaoSerie.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissaoSerie.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissaoSerie.CustomButton.TabIndex = 1;
            this.txtEmissaoSerie.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissaoSerie.CustomButton.UseSelectable = true;
            this.txtEmissaoSerie.CustomButton.Visible = false;
            this.txtEmissaoSerie.Enabled = false;
            this.txtEmissaoSerie.Lines = new string[0];
            this.txtEmissaoSerie.Location = new System.Drawing.Point(316, 21);
            this.txtEmissaoSerie.MaxLength = 32767;
            this.txtEmissaoSerie.Name = "txtEmissaoSerie";
            this.txtEmissaoSerie.PasswordChar = '\0';
            this.txtEmissaoSerie.ReadOnly = true;
            this.txtEmissaoSerie.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissaoSerie.SelectedText = "";
            this.txtEmissaoSerie.SelectionLength = 0;
            this.txtEmissaoSerie.SelectionStart = 0;
            this.txtEmissaoSerie.ShortcutsEnabled = true;
            this.txtEmissaoSerie.Size = new System.Drawing.Size(304, 20);
            this.txtEmissaoSerie.TabIndex = 169;
            this.txtEmissaoSerie.UseSelectable = true;
            this.txtEmissaoSerie.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissaoSerie.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(624, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 15);
            this.label10.TabIndex = 168;
            this.label10.Tag = "2_3";
            this.label10.Text = "Regime fiduciário";
            // 
            // txtJustificativa
            // 
            // 
            // 
            // 
            this.txtJustificativa.CustomButton.Image = null;
            this.txtJustificativa.CustomButton.Location = new System.Drawing.Point(296, 1);
            this.txtJustificativa.CustomButton.Name = "";
            this.txtJustificativa.CustomButton.Size = new System.Drawing.Size(65, 65);
            this.txtJustificativa.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtJustificativa.CustomButton.TabIndex = 1;
            this.txtJustificativa.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtJustificativa.CustomButton.UseSelectable = true;
            this.txtJustificativa.CustomButton.Visible = false;
            this.txtJustificativa.Lines = new string[0];
            this.txtJustificativa.Location = new System.Drawing.Point(353, 88);
            this.txtJustificativa.MaxLength = 500;
            this.txtJustificativa.Multiline = true;
            this.txtJustificativa.Name = "txtJustificativa";
            this.txtJustificativa.PasswordChar = '\0';
            this.txtJustificativa.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtJustificativa.SelectedText = "";
            this.txtJustificativa.SelectionLength = 0;
            this.txtJustificativa.SelectionStart = 0;
            this.txtJustificativa.ShortcutsEnabled = true;
            this.txtJustificativa.Size = new System.Drawing.Size(362, 67);
            this.txtJustificativa.TabIndex = 4;
            this.txtJustificativa.UseSelectable = true;
            this.txtJustificativa.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtJustificativa.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtJustificativa.Leave += new System.EventHandler(this.txtJustificativa_Leave);
            // 
            // lblJustificativa
            // 
            this.lblJustificativa.AutoSize = true;
            this.lblJustificativa.Location = new System.Drawing.Point(352, 69);
            this.lblJustificativa.Name = "lblJustificativa";
            this.lblJustificativa.Size = new System.Drawing.Size(61, 15);
            this.lblJustificativa.TabIndex = 166;
            this.lblJustificativa.Tag = "2_7";
            this.lblJustificativa.Text = "Justificativa";
            // 
            // FormularioCadastroModificacaoCarteiraCreditosVinculados
            // 
            this.Caption = "FormularioCadastroModificacaoCarteiraCreditosVinculados";
            this.ClientSize = new System.Drawing.Size(734, 510);
            this.Controls.Add(this.txtJustificativa);
            this.Controls.Add(this.lblJustificativa);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblDescricaoOutroEvento);
            this.Controls.Add(this.txtDescricaoOutrosEventos);
            this.Controls.Add(this.lblEscalaMoeda);
            this.Controls.Add(this.lblValor);
            this.Controls.Add(this.mtxtValor);
            this.Controls.Add(this.gdvModificacao);
            this.Controls.Add(this.cmbEvento);
            this.Controls.Add(this.lblEvento);
            this.Controls.Add(this.btnSalvar);
            this.Name = "FormularioCadastroModificacaoCarteiraCreditosVinculados";
            this.Load += new System.EventHandler(this.FormularioCadastroModificacaoCarteiraCreditosVinculados_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controles.GridViewCustomizado gdvModificacao;
        private Controles.ComboBoxPadrao cmbEvento;
        private MetroFramework.Controls.MetroLabel lblEvento;
        private Controles.ButtonPadrao btnSalvar;
        private MetroFramework.Controls.MetroLabel lblEscalaMoeda;
        private MetroFramework.Controls.MetroLabel lblValor;
        private Controles.TextBoxValor mtxtValor;
        private MetroFramework.Controls.MetroLabel lblDescricaoOutroEvento;
        private Controles.TextBoxPadrao txtDescricaoOutrosEventos;
        private MetroFramework.Controls.MetroPanel panel2;
        private Controles.TextBoxPadrao txtRegimeFiduciario;
        private MetroFramework.Controls.MetroLabel label13;
        private Controles.TextBoxPadrao txtValorMobiliario;
        private MetroFramework.Controls.MetroLabel label28;
        private Controles.TextBoxPadrao txtEmissaoSerie;
        private MetroFramework.Controls.MetroLabel label10;
        private Controles.TextBoxPadrao txtJustificativa;
        private MetroFramework.Controls.MetroLabel lblJustificativa;




    }
}
