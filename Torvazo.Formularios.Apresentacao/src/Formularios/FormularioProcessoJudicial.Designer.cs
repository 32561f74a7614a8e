namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioProcessoJudicial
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
            this.txtJuizoInstancia = new Controles.TextBoxPadrao();
            this.lblJuizoInstancia = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInstauracao = new Controles.MaskedTextBoxData();
            this.lblDataInstauracao = new MetroFramework.Controls.MetroLabel();
            this.txtParteProcesso = new Controles.TextBoxPadrao();
            this.lblPartesProcesso = new MetroFramework.Controls.MetroLabel();
            this.txtValoresEnvolvidos = new Controles.TextBoxPadrao();
            this.lblValoresEnvolvidos = new MetroFramework.Controls.MetroLabel();
            this.txtPrincipaisFatos = new Controles.TextBoxPadrao();
            this.lblPrincipaisFatos = new MetroFramework.Controls.MetroLabel();
            this.lblChancePerda = new MetroFramework.Controls.MetroLabel();
            this.cmbChancePerda = new Controles.ComboBoxPadrao();
            this.txtAnaliseImpacto = new Controles.TextBoxPadrao();
            this.lblaAnaliseImpacto = new MetroFramework.Controls.MetroLabel();
            this.lblMoeda = new MetroFramework.Controls.MetroLabel();
            this.lblValorProvisionado = new MetroFramework.Controls.MetroLabel();
            this.dtgProcessosJudiciais = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.mtxtValorProvisionado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblTipoProcesso = new MetroFramework.Controls.MetroLabel();
            this.cboTipoProcesso = new Controles.ComboBoxPadrao();
            this.lblParteProcessoJudicial = new MetroFramework.Controls.MetroLabel();
            this.cboParteProcessoJudicial = new Controles.ComboBoxPadrao();
            this.lblEspecieProcesso = new MetroFramework.Controls.MetroLabel();
            this.cboEspecieProcesso = new Controles.ComboBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // txtJuizoInstancia
            // 
            // 
            // 
            // 
            this.txtJuizoInstancia.CustomButton.Image = null;
            this.txtJuizoInstancia.CustomButton.Location = new System.Drawing.Point(646, 2);
            this.txtJuizoInstancia.CustomButton.Name = "";
            this.txtJuizoInstancia.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtJuizoInstancia.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtJuizoInstancia.CustomButton.TabIndex = 1;
            this.txtJuizoInstancia.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtJuizoInstancia.CustomButton.UseSelectable = true;
            this.txtJuizoInstancia.CustomButton.Visible = false;
            this.txtJuizoInstancia.Lines = new string[0];
            this.txtJuizoInstancia.Location = new System.Drawing.Point(15, 79);
            this.txtJuizoInstancia.MaxLength = 4000;
            this.txtJuizoInstancia.Multiline = true;
            this.txtJuizoInstancia.Name = "txtJuizoInstancia";
            this.txtJuizoInstancia.PasswordChar = '\0';
            this.txtJuizoInstancia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtJuizoInstancia.SelectedText = "";
            this.txtJuizoInstancia.SelectionLength = 0;
            this.txtJuizoInstancia.SelectionStart = 0;
            this.txtJuizoInstancia.ShortcutsEnabled = true;
            this.txtJuizoInstancia.Size = new System.Drawing.Size(688, 44);
            this.txtJuizoInstancia.TabIndex = 4;
            this.txtJuizoInstancia.UseSelectable = true;
            this.txtJuizoInstancia.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtJuizoInstancia.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtJuizoInstancia.Leave += new System.EventHandler(this.txtJuizoInstancia_Leave);
            this.txtJuizoInstancia.Validated += new System.EventHandler(this.txtJuizoInstancia_Validated);
            // 
            // lblJuizoInstancia
            // 
            this.lblJuizoInstancia.AutoSize = true;
            this.lblJuizoInstancia.Location = new System.Drawing.Point(12, 60);
            this.lblJuizoInstancia.Name = "lblJuizoInstancia";
            this.lblJuizoInstancia.Size = new System.Drawing.Size(140, 15);
            this.lblJuizoInstancia.TabIndex = 46;
            this.lblJuizoInstancia.Tag = "1";
            this.lblJuizoInstancia.Text = "O_JUIZO_E_A_INSTANCIA";
            this.lblJuizoInstancia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataInstauracao
            // 
            this.mtxtDataInstauracao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInstauracao.Location = new System.Drawing.Point(15, 149);
            this.mtxtDataInstauracao.Mask = "00/00/0000";
            this.mtxtDataInstauracao.Name = "mtxtDataInstauracao";
            this.mtxtDataInstauracao.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataInstauracao.TabIndex = 5;
            this.mtxtDataInstauracao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInstauracao.Leave += new System.EventHandler(this.mtxtDataInstauracao_Leave);
            this.mtxtDataInstauracao.Validated += new System.EventHandler(this.mtxtDataInstauracao_Validated);
            // 
            // lblDataInstauracao
            // 
            this.lblDataInstauracao.AutoSize = true;
            this.lblDataInstauracao.Location = new System.Drawing.Point(12, 132);
            this.lblDataInstauracao.Name = "lblDataInstauracao";
            this.lblDataInstauracao.Size = new System.Drawing.Size(153, 15);
            this.lblDataInstauracao.TabIndex = 48;
            this.lblDataInstauracao.Tag = "2";
            this.lblDataInstauracao.Text = "A_DATA_DE_INSTAURACAO";
            this.lblDataInstauracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtParteProcesso
            // 
            // 
            // 
            // 
            this.txtParteProcesso.CustomButton.Image = null;
            this.txtParteProcesso.CustomButton.Location = new System.Drawing.Point(646, 2);
            this.txtParteProcesso.CustomButton.Name = "";
            this.txtParteProcesso.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtParteProcesso.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtParteProcesso.CustomButton.TabIndex = 1;
            this.txtParteProcesso.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtParteProcesso.CustomButton.UseSelectable = true;
            this.txtParteProcesso.CustomButton.Visible = false;
            this.txtParteProcesso.Lines = new string[0];
            this.txtParteProcesso.Location = new System.Drawing.Point(15, 195);
            this.txtParteProcesso.MaxLength = 4000;
            this.txtParteProcesso.Multiline = true;
            this.txtParteProcesso.Name = "txtParteProcesso";
            this.txtParteProcesso.PasswordChar = '\0';
            this.txtParteProcesso.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtParteProcesso.SelectedText = "";
            this.txtParteProcesso.SelectionLength = 0;
            this.txtParteProcesso.SelectionStart = 0;
            this.txtParteProcesso.ShortcutsEnabled = true;
            this.txtParteProcesso.Size = new System.Drawing.Size(688, 44);
            this.txtParteProcesso.TabIndex = 6;
            this.txtParteProcesso.UseSelectable = true;
            this.txtParteProcesso.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtParteProcesso.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtParteProcesso.Leave += new System.EventHandler(this.txtParteProcesso_Leave);
            this.txtParteProcesso.Validated += new System.EventHandler(this.txtParteProcesso_Validated);
            // 
            // lblPartesProcesso
            // 
            this.lblPartesProcesso.AutoSize = true;
            this.lblPartesProcesso.Location = new System.Drawing.Point(12, 176);
            this.lblPartesProcesso.Name = "lblPartesProcesso";
            this.lblPartesProcesso.Size = new System.Drawing.Size(151, 15);
            this.lblPartesProcesso.TabIndex = 50;
            this.lblPartesProcesso.Tag = "3";
            this.lblPartesProcesso.Text = "AS_PARTES_NO_PROCESSO";
            this.lblPartesProcesso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtValoresEnvolvidos
            // 
            // 
            // 
            // 
            this.txtValoresEnvolvidos.CustomButton.Image = null;
            this.txtValoresEnvolvidos.CustomButton.Location = new System.Drawing.Point(646, 2);
            this.txtValoresEnvolvidos.CustomButton.Name = "";
            this.txtValoresEnvolvidos.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtValoresEnvolvidos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtValoresEnvolvidos.CustomButton.TabIndex = 1;
            this.txtValoresEnvolvidos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtValoresEnvolvidos.CustomButton.UseSelectable = true;
            this.txtValoresEnvolvidos.CustomButton.Visible = false;
            this.txtValoresEnvolvidos.Lines = new string[0];
            this.txtValoresEnvolvidos.Location = new System.Drawing.Point(15, 266);
            this.txtValoresEnvolvidos.MaxLength = 4000;
            this.txtValoresEnvolvidos.Multiline = true;
            this.txtValoresEnvolvidos.Name = "txtValoresEnvolvidos";
            this.txtValoresEnvolvidos.PasswordChar = '\0';
            this.txtValoresEnvolvidos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtValoresEnvolvidos.SelectedText = "";
            this.txtValoresEnvolvidos.SelectionLength = 0;
            this.txtValoresEnvolvidos.SelectionStart = 0;
            this.txtValoresEnvolvidos.ShortcutsEnabled = true;
            this.txtValoresEnvolvidos.Size = new System.Drawing.Size(688, 44);
            this.txtValoresEnvolvidos.TabIndex = 7;
            this.txtValoresEnvolvidos.UseSelectable = true;
            this.txtValoresEnvolvidos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtValoresEnvolvidos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtValoresEnvolvidos.Leave += new System.EventHandler(this.txtValoresEnvolvidos_Leave);
            this.txtValoresEnvolvidos.Validated += new System.EventHandler(this.txtValoresEnvolvidos_Validated);
            // 
            // lblValoresEnvolvidos
            // 
            this.lblValoresEnvolvidos.AutoSize = true;
            this.lblValoresEnvolvidos.Location = new System.Drawing.Point(12, 246);
            this.lblValoresEnvolvidos.Name = "lblValoresEnvolvidos";
            this.lblValoresEnvolvidos.Size = new System.Drawing.Size(257, 15);
            this.lblValoresEnvolvidos.TabIndex = 52;
            this.lblValoresEnvolvidos.Tag = "4";
            this.lblValoresEnvolvidos.Text = "OS_VALORES_BENS_OU_DIREITOS_ENVOLVIDOS";
            this.lblValoresEnvolvidos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrincipaisFatos
            // 
            // 
            // 
            // 
            this.txtPrincipaisFatos.CustomButton.Image = null;
            this.txtPrincipaisFatos.CustomButton.Location = new System.Drawing.Point(646, 2);
            this.txtPrincipaisFatos.CustomButton.Name = "";
            this.txtPrincipaisFatos.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtPrincipaisFatos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPrincipaisFatos.CustomButton.TabIndex = 1;
            this.txtPrincipaisFatos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPrincipaisFatos.CustomButton.UseSelectable = true;
            this.txtPrincipaisFatos.CustomButton.Visible = false;
            this.txtPrincipaisFatos.Lines = new string[0];
            this.txtPrincipaisFatos.Location = new System.Drawing.Point(15, 337);
            this.txtPrincipaisFatos.MaxLength = 4000;
            this.txtPrincipaisFatos.Multiline = true;
            this.txtPrincipaisFatos.Name = "txtPrincipaisFatos";
            this.txtPrincipaisFatos.PasswordChar = '\0';
            this.txtPrincipaisFatos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrincipaisFatos.SelectedText = "";
            this.txtPrincipaisFatos.SelectionLength = 0;
            this.txtPrincipaisFatos.SelectionStart = 0;
            this.txtPrincipaisFatos.ShortcutsEnabled = true;
            this.txtPrincipaisFatos.Size = new System.Drawing.Size(688, 44);
            this.txtPrincipaisFatos.TabIndex = 8;
            this.txtPrincipaisFatos.UseSelectable = true;
            this.txtPrincipaisFatos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPrincipaisFatos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrincipaisFatos.Leave += new System.EventHandler(this.txtPrincipaisFatos_Leave);
            this.txtPrincipaisFatos.Validated += new System.EventHandler(this.txtPrincipaisFatos_Validated);
            // 
            // lblPrincipaisFatos
            // 
            this.lblPrincipaisFatos.AutoSize = true;
            this.lblPrincipaisFatos.Location = new System.Drawing.Point(12, 318);
            this.lblPrincipaisFatos.Name = "lblPrincipaisFatos";
            this.lblPrincipaisFatos.Size = new System.Drawing.Size(127, 15);
            this.lblPrincipaisFatos.TabIndex = 54;
            this.lblPrincipaisFatos.Tag = "5";
            this.lblPrincipaisFatos.Text = "OS_PRINCIPAIS_FATOS";
            this.lblPrincipaisFatos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChancePerda
            // 
            this.lblChancePerda.AutoSize = true;
            this.lblChancePerda.Location = new System.Drawing.Point(12, 387);
            this.lblChancePerda.Name = "lblChancePerda";
            this.lblChancePerda.Size = new System.Drawing.Size(93, 15);
            this.lblChancePerda.TabIndex = 56;
            this.lblChancePerda.Tag = "6";
            this.lblChancePerda.Text = "CHANCE_PERDA";
            // 
            // cmbChancePerda
            // 
            this.cmbChancePerda.FormattingEnabled = true;
            this.cmbChancePerda.ItemHeight = 19;
            this.cmbChancePerda.Location = new System.Drawing.Point(14, 405);
            this.cmbChancePerda.Name = "cmbChancePerda";
            this.cmbChancePerda.Size = new System.Drawing.Size(211, 25);
            this.cmbChancePerda.TabIndex = 9;
            this.cmbChancePerda.UseSelectable = true;
            this.cmbChancePerda.SelectedIndexChanged += new System.EventHandler(this.cmbChancePerda_SelectedIndexChanged);
            this.cmbChancePerda.Leave += new System.EventHandler(this.cmbChancePerda_Leave);
            this.cmbChancePerda.Validated += new System.EventHandler(this.cmbChancePerda_Validated);
            // 
            // txtAnaliseImpacto
            // 
            // 
            // 
            // 
            this.txtAnaliseImpacto.CustomButton.Image = null;
            this.txtAnaliseImpacto.CustomButton.Location = new System.Drawing.Point(642, 2);
            this.txtAnaliseImpacto.CustomButton.Name = "";
            this.txtAnaliseImpacto.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtAnaliseImpacto.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtAnaliseImpacto.CustomButton.TabIndex = 1;
            this.txtAnaliseImpacto.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtAnaliseImpacto.CustomButton.UseSelectable = true;
            this.txtAnaliseImpacto.CustomButton.Visible = false;
            this.txtAnaliseImpacto.Lines = new string[0];
            this.txtAnaliseImpacto.Location = new System.Drawing.Point(15, 454);
            this.txtAnaliseImpacto.MaxLength = 4000;
            this.txtAnaliseImpacto.Multiline = true;
            this.txtAnaliseImpacto.Name = "txtAnaliseImpacto";
            this.txtAnaliseImpacto.PasswordChar = '\0';
            this.txtAnaliseImpacto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAnaliseImpacto.SelectedText = "";
            this.txtAnaliseImpacto.SelectionLength = 0;
            this.txtAnaliseImpacto.SelectionStart = 0;
            this.txtAnaliseImpacto.ShortcutsEnabled = true;
            this.txtAnaliseImpacto.Size = new System.Drawing.Size(684, 44);
            this.txtAnaliseImpacto.TabIndex = 10;
            this.txtAnaliseImpacto.UseSelectable = true;
            this.txtAnaliseImpacto.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtAnaliseImpacto.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtAnaliseImpacto.Leave += new System.EventHandler(this.txtAnaliseImpacto_Leave);
            this.txtAnaliseImpacto.Validated += new System.EventHandler(this.txtAnaliseImpacto_Validated);
            // 
            // lblaAnaliseImpacto
            // 
            this.lblaAnaliseImpacto.AutoSize = true;
            this.lblaAnaliseImpacto.Location = new System.Drawing.Point(14, 436);
            this.lblaAnaliseImpacto.Name = "lblaAnaliseImpacto";
            this.lblaAnaliseImpacto.Size = new System.Drawing.Size(107, 15);
            this.lblaAnaliseImpacto.TabIndex = 58;
            this.lblaAnaliseImpacto.Tag = "7";
            this.lblaAnaliseImpacto.Text = "ANALISE_IMPACTO";
            this.lblaAnaliseImpacto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMoeda
            // 
            this.lblMoeda.AutoSize = true;
            this.lblMoeda.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda.Location = new System.Drawing.Point(158, 506);
            this.lblMoeda.Name = "lblMoeda";
            this.lblMoeda.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda.TabIndex = 83;
            this.lblMoeda.Tag = "1_1_4_5";
            this.lblMoeda.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoeda.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValorProvisionado
            // 
            this.lblValorProvisionado.AutoSize = true;
            this.lblValorProvisionado.Location = new System.Drawing.Point(14, 506);
            this.lblValorProvisionado.Name = "lblValorProvisionado";
            this.lblValorProvisionado.Size = new System.Drawing.Size(133, 15);
            this.lblValorProvisionado.TabIndex = 82;
            this.lblValorProvisionado.Tag = "8";
            this.lblValorProvisionado.Text = "VALOR_PROVISIONADO";
            this.lblValorProvisionado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtgProcessosJudiciais
            // 
            this.dtgProcessosJudiciais.BackColor = System.Drawing.Color.Transparent;
            this.dtgProcessosJudiciais.DataGridDataSource = null;
            this.dtgProcessosJudiciais.EstaCarregando = false;
            this.dtgProcessosJudiciais.Location = new System.Drawing.Point(23, 556);
            this.dtgProcessosJudiciais.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgProcessosJudiciais.Name = "dtgProcessosJudiciais";
            this.dtgProcessosJudiciais.Size = new System.Drawing.Size(688, 159);
            this.dtgProcessosJudiciais.TabIndex = 12;
            this.dtgProcessosJudiciais.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dtgProcessosJudiciais.UseSelectable = true;
            this.dtgProcessosJudiciais.BotaoIncluirClick += new System.EventHandler(this.dtgProcessosJudiciais_BotaoIncluirClick);
            this.dtgProcessosJudiciais.BotaoExcluirClick += new System.EventHandler(this.dtgProcessosJudiciais_BotaoExcluirClick);
            this.dtgProcessosJudiciais.BotaoSalvarClick += new System.EventHandler(this.dtgProcessosJudiciais_BotaoSalvarClick);
            this.dtgProcessosJudiciais.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgProcessosJudiciais_DataGridCellClick);
            this.dtgProcessosJudiciais.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dtgProcessosJudiciais_DataGridRowSelected);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(638, 721);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 13;
            this.btnSalvar.Tag = "9";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // mtxtValorProvisionado
            // 
            this.mtxtValorProvisionado.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtValorProvisionado.CustomButton.Image = null;
            this.mtxtValorProvisionado.CustomButton.Location = new System.Drawing.Point(206, 2);
            this.mtxtValorProvisionado.CustomButton.Name = "";
            this.mtxtValorProvisionado.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorProvisionado.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorProvisionado.CustomButton.TabIndex = 1;
            this.mtxtValorProvisionado.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorProvisionado.CustomButton.UseSelectable = true;
            this.mtxtValorProvisionado.CustomButton.Visible = false;
            this.mtxtValorProvisionado.Lines = new string[] {
        "0,00"};
            this.mtxtValorProvisionado.Location = new System.Drawing.Point(15, 524);
            this.mtxtValorProvisionado.MaxLength = 20;
            this.mtxtValorProvisionado.Name = "mtxtValorProvisionado";
            this.mtxtValorProvisionado.PasswordChar = '\0';
            this.mtxtValorProvisionado.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorProvisionado.SelectedText = "";
            this.mtxtValorProvisionado.SelectionLength = 0;
            this.mtxtValorProvisionado.SelectionStart = 0;
            this.mtxtValorProvisionado.ShortcutsEnabled = true;
            this.mtxtValorProvisionado.Size = new System.Drawing.Size(224, 20);
            this.mtxtValorProvisionado.TabIndex = 11;
            this.mtxtValorProvisionado.Text = "0,00";
            this.mtxtValorProvisionado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorProvisionado.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Padrao;
            this.mtxtValorProvisionado.UseSelectable = true;
            this.mtxtValorProvisionado.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.mtxtValorProvisionado.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorProvisionado.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorProvisionado.Leave += new System.EventHandler(this.mtxtValorProvisionado_Leave);
            this.mtxtValorProvisionado.Validated += new System.EventHandler(this.mtxtValorProvisionado_Validated);
            // 
            // lblTipoProcesso
            // 
            this.lblTipoProcesso.AutoSize = true;
            this.lblTipoProcesso.Location = new System.Drawing.Point(492, 10);
            this.lblTipoProcesso.Name = "lblTipoProcesso";
            this.lblTipoProcesso.Size = new System.Drawing.Size(94, 15);
            this.lblTipoProcesso.TabIndex = 137;
            this.lblTipoProcesso.Tag = "12";
            this.lblTipoProcesso.Text = "TIPO_PROCESSO";
            // 
            // cboTipoProcesso
            // 
            this.cboTipoProcesso.FormattingEnabled = true;
            this.cboTipoProcesso.ItemHeight = 19;
            this.cboTipoProcesso.Location = new System.Drawing.Point(495, 28);
            this.cboTipoProcesso.Name = "cboTipoProcesso";
            this.cboTipoProcesso.Size = new System.Drawing.Size(211, 25);
            this.cboTipoProcesso.TabIndex = 3;
            this.cboTipoProcesso.UseSelectable = true;
            this.cboTipoProcesso.SelectedIndexChanged += new System.EventHandler(this.cboTipoProcesso_SelectedIndexChanged);
            this.cboTipoProcesso.Leave += new System.EventHandler(this.cboTipoProcesso_Leave);
            this.cboTipoProcesso.Validated += new System.EventHandler(this.cboTipoProcesso_Validated);
            // 
            // lblParteProcessoJudicial
            // 
            this.lblParteProcessoJudicial.AutoSize = true;
            this.lblParteProcessoJudicial.Location = new System.Drawing.Point(248, 10);
            this.lblParteProcessoJudicial.Name = "lblParteProcessoJudicial";
            this.lblParteProcessoJudicial.Size = new System.Drawing.Size(177, 15);
            this.lblParteProcessoJudicial.TabIndex = 135;
            this.lblParteProcessoJudicial.Tag = "11";
            this.lblParteProcessoJudicial.Text = "PARTE_NO_PROCESSO_JUDICIAL";
            // 
            // cboParteProcessoJudicial
            // 
            this.cboParteProcessoJudicial.FormattingEnabled = true;
            this.cboParteProcessoJudicial.ItemHeight = 19;
            this.cboParteProcessoJudicial.Location = new System.Drawing.Point(251, 28);
            this.cboParteProcessoJudicial.Name = "cboParteProcessoJudicial";
            this.cboParteProcessoJudicial.Size = new System.Drawing.Size(211, 25);
            this.cboParteProcessoJudicial.TabIndex = 2;
            this.cboParteProcessoJudicial.UseSelectable = true;
            this.cboParteProcessoJudicial.SelectedIndexChanged += new System.EventHandler(this.cboParteProcessoJudicial_SelectedIndexChanged);
            this.cboParteProcessoJudicial.Leave += new System.EventHandler(this.cboParteProcessoJudicial_Leave);
            this.cboParteProcessoJudicial.Validated += new System.EventHandler(this.cboParteProcessoJudicial_Validated);
            // 
            // lblEspecieProcesso
            // 
            this.lblEspecieProcesso.AutoSize = true;
            this.lblEspecieProcesso.Location = new System.Drawing.Point(12, 10);
            this.lblEspecieProcesso.Name = "lblEspecieProcesso";
            this.lblEspecieProcesso.Size = new System.Drawing.Size(110, 15);
            this.lblEspecieProcesso.TabIndex = 133;
            this.lblEspecieProcesso.Tag = "10";
            this.lblEspecieProcesso.Text = "ESPECIE_PROCESSO";
            // 
            // cboEspecieProcesso
            // 
            this.cboEspecieProcesso.FormattingEnabled = true;
            this.cboEspecieProcesso.ItemHeight = 19;
            this.cboEspecieProcesso.Location = new System.Drawing.Point(15, 28);
            this.cboEspecieProcesso.Name = "cboEspecieProcesso";
            this.cboEspecieProcesso.Size = new System.Drawing.Size(211, 25);
            this.cboEspecieProcesso.TabIndex = 1;
            this.cboEspecieProcesso.UseSelectable = true;
            this.cboEspecieProcesso.SelectedIndexChanged += new System.EventHandler(this.cboEspecieProcesso_SelectedIndexChanged);
            this.cboEspecieProcesso.Leave += new System.EventHandler(this.cboEspecieProcesso_Leave);
            this.cboEspecieProcesso.Validated += new System.EventHandler(this.cboEspecieProcesso_Validated);
            // 
            // FormularioProcessoJudicial
            // 
            this.Caption = "PROCESSO_JUDICIAL";
            this.ClientSize = new System.Drawing.Size(726, 750);
            this.Controls.Add(this.lblTipoProcesso);
            this.Controls.Add(this.cboTipoProcesso);
            this.Controls.Add(this.lblParteProcessoJudicial);
            this.Controls.Add(this.cboParteProcessoJudicial);
            this.Controls.Add(this.lblEspecieProcesso);
            this.Controls.Add(this.cboEspecieProcesso);
            this.Controls.Add(this.mtxtValorProvisionado);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.dtgProcessosJudiciais);
            this.Controls.Add(this.lblMoeda);
            this.Controls.Add(this.lblValorProvisionado);
            this.Controls.Add(this.txtAnaliseImpacto);
            this.Controls.Add(this.lblaAnaliseImpacto);
            this.Controls.Add(this.lblChancePerda);
            this.Controls.Add(this.cmbChancePerda);
            this.Controls.Add(this.txtPrincipaisFatos);
            this.Controls.Add(this.lblPrincipaisFatos);
            this.Controls.Add(this.txtValoresEnvolvidos);
            this.Controls.Add(this.lblValoresEnvolvidos);
            this.Controls.Add(this.txtParteProcesso);
            this.Controls.Add(this.lblPartesProcesso);
            this.Controls.Add(this.mtxtDataInstauracao);
            this.Controls.Add(this.lblDataInstauracao);
            this.Controls.Add(this.txtJuizoInstancia);
            this.Controls.Add(this.lblJuizoInstancia);
            this.Name = "FormularioProcessoJudicial";
            this.Load += new System.EventHandler(this.FormularioProcessoJudicial_Load);
            this.Shown += new System.EventHandler(this.FormularioProcessoJudicial_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private Controles.TextBoxPadrao txtJuizoInstancia;
        private MetroFramework.Controls.MetroLabel lblJuizoInstancia;
        private Controles.MaskedTextBoxData mtxtDataInstauracao;
        private MetroFramework.Controls.MetroLabel lblDataInstauracao;
        private Controles.TextBoxPadrao txtParteProcesso;
        private MetroFramework.Controls.MetroLabel lblPartesProcesso;
        private Controles.TextBoxPadrao txtValoresEnvolvidos;
        private MetroFramework.Controls.MetroLabel lblValoresEnvolvidos;
        private Controles.TextBoxPadrao txtPrincipaisFatos;
        private MetroFramework.Controls.MetroLabel lblPrincipaisFatos;
        private MetroFramework.Controls.MetroLabel lblChancePerda;
        private Controles.ComboBoxPadrao cmbChancePerda;
        private Controles.TextBoxPadrao txtAnaliseImpacto;
        private MetroFramework.Controls.MetroLabel lblaAnaliseImpacto;
        private MetroFramework.Controls.MetroLabel lblMoeda;
        private MetroFramework.Controls.MetroLabel lblValorProvisionado;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dtgProcessosJudiciais;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Controles.TextBoxValor mtxtValorProvisionado;
        private MetroFramework.Controls.MetroLabel lblTipoProcesso;
        private Controles.ComboBoxPadrao cboTipoProcesso;
        private MetroFramework.Controls.MetroLabel lblParteProcessoJudicial;
        private Controles.ComboBoxPadrao cboParteProcessoJudicial;
        private MetroFramework.Controls.MetroLabel lblEspecieProcesso;
        private Controles.ComboBoxPadrao cboEspecieProcesso;

    }
}
