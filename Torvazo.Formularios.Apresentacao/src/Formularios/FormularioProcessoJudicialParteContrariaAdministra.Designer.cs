namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioProcessoJudicialParteContrariaAdministra
    {
        private System.ComponentModel.IContainer components = null;

        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dtgProcessosJudiciaisParteContrariaAdministrador;
        private MetroFramework.Controls.MetroLabel lblMoeda;
        private MetroFramework.Controls.MetroLabel lblValorProvisionado;
        private Controles.TextBoxPadrao txtAnaliseImpacto;
        private MetroFramework.Controls.MetroLabel lblaAnaliseImpacto;
        private MetroFramework.Controls.MetroLabel lblChancePerda;
        private Controles.ComboBoxPadrao cmbChancePerda;
        private Controles.TextBoxPadrao txtPrincipaisFatos;
        private MetroFramework.Controls.MetroLabel lblPrincipaisFatos;
        private Controles.TextBoxPadrao txtValoresEnvolvidos;
        private MetroFramework.Controls.MetroLabel lblValoresEnvolvidos;
        private Controles.TextBoxPadrao txtParteProcesso;
        private MetroFramework.Controls.MetroLabel lblPartesProcesso;
        private Controles.MaskedTextBoxData mtxtDataInstauracao;
        private MetroFramework.Controls.MetroLabel lblDataInstauracao;
        private Controles.TextBoxPadrao txtJuizoInstancia;
        private MetroFramework.Controls.MetroLabel lblJuizoInstancia;
        private Controles.ButtonPadrao btnSalvar;
        private Controles.TextBoxValor mtxtValorProvisionado;
        private MetroFramework.Controls.MetroLabel lblTipoProcesso;
        private Controles.ComboBoxPadrao cboTipoProcesso;
        private MetroFramework.Controls.MetroLabel lblParteProcessoJudicial;
        private Controles.ComboBoxPadrao cboParteProcessoJudicial;
        private MetroFramework.Controls.MetroLabel lblEspecieProcesso;
        private Controles.ComboBoxPadrao cboEspecieProcesso;
        private MetroFramework.Controls.MetroLabel lblParteContrariaProcessoJudicial;
        private Controles.ComboBoxPadrao cboParteContrariaProcessoJudicial;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dtgProcessosJudiciaisParteContrariaAdministrador = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblMoeda = new MetroFramework.Controls.MetroLabel();
            this.lblValorProvisionado = new MetroFramework.Controls.MetroLabel();
            this.txtAnaliseImpacto = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblaAnaliseImpacto = new MetroFramework.Controls.MetroLabel();
            this.lblChancePerda = new MetroFramework.Controls.MetroLabel();
            this.cmbChancePerda = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtPrincipaisFatos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblPrincipaisFatos = new MetroFramework.Controls.MetroLabel();
            this.txtValoresEnvolvidos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblValoresEnvolvidos = new MetroFramework.Controls.MetroLabel();
            this.txtParteProcesso = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblPartesProcesso = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInstauracao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataInstauracao = new MetroFramework.Controls.MetroLabel();
            this.txtJuizoInstancia = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblJuizoInstancia = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.mtxtValorProvisionado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblTipoProcesso = new MetroFramework.Controls.MetroLabel();
            this.cboTipoProcesso = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblParteProcessoJudicial = new MetroFramework.Controls.MetroLabel();
            this.cboParteProcessoJudicial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblEspecieProcesso = new MetroFramework.Controls.MetroLabel();
            this.cboEspecieProcesso = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblParteContrariaProcessoJudicial = new MetroFramework.Controls.MetroLabel();
            this.cboParteContrariaProcessoJudicial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // dtgProcessosJudiciaisParteContrariaAdministrador
            // 
            this.dtgProcessosJudiciaisParteContrariaAdministrador.BackColor = System.Drawing.Color.Transparent;
            this.dtgProcessosJudiciaisParteContrariaAdministrador.DataGridDataSource = null;
            this.dtgProcessosJudiciaisParteContrariaAdministrador.EstaCarregando = false;
            this.dtgProcessosJudiciaisParteContrariaAdministrador.Location = new System.Drawing.Point(21, 556);
            this.dtgProcessosJudiciaisParteContrariaAdministrador.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgProcessosJudiciaisParteContrariaAdministrador.Name = "dtgProcessosJudiciaisParteContrariaAdministrador";
            this.dtgProcessosJudiciaisParteContrariaAdministrador.Size = new System.Drawing.Size(688, 159);
            this.dtgProcessosJudiciaisParteContrariaAdministrador.TabIndex = 13;
            this.dtgProcessosJudiciaisParteContrariaAdministrador.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dtgProcessosJudiciaisParteContrariaAdministrador.UseSelectable = true;
            this.dtgProcessosJudiciaisParteContrariaAdministrador.BotaoIncluirClick += new System.EventHandler(this.dtgProcessosJudiciaisParteContrariaAdministrador_BotaoIncluirClick);
            this.dtgProcessosJudiciaisParteContrariaAdministrador.BotaoExcluirClick += new System.EventHandler(this.dtgProcessosJudiciaisParteContrariaAdministrador_BotaoExcluirClick);
            this.dtgProcessosJudiciaisParteContrariaAdministrador.BotaoSalvarClick += new System.EventHandler(this.dtgProcessosJudiciaisParteContrariaAdministrador_BotaoSalvarClick);
            this.dtgProcessosJudiciaisParteContrariaAdministrador.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dtgProcessosJudiciaisParteContrariaAdministrador_DataGridRowSelected);
            // 
            // lblMoeda
            // 
            this.lblMoeda.AutoSize = true;
            this.lblMoeda.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda.Location = new System.Drawing.Point(147, 512);
            this.lblMoeda.Name = "lblMoeda";
            this.lblMoeda.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda.TabIndex = 102;
            this.lblMoeda.Tag = "1_1_4_5";
            this.lblMoeda.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblMoeda.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValorProvisionado
            // 
            this.lblValorProvisionado.AutoSize = true;
            this.lblValorProvisionado.Location = new System.Drawing.Point(12, 512);
            this.lblValorProvisionado.Name = "lblValorProvisionado";
            this.lblValorProvisionado.Size = new System.Drawing.Size(133, 15);
            this.lblValorProvisionado.TabIndex = 101;
            this.lblValorProvisionado.Tag = "8";
            this.lblValorProvisionado.Text = "VALOR_PROVISIONADO";
            this.lblValorProvisionado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAnaliseImpacto
            // 
            // 
            // 
            // 
            this.txtAnaliseImpacto.CustomButton.Image = null;
            this.txtAnaliseImpacto.CustomButton.Location = new System.Drawing.Point(646, 2);
            this.txtAnaliseImpacto.CustomButton.Name = "";
            this.txtAnaliseImpacto.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtAnaliseImpacto.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtAnaliseImpacto.CustomButton.TabIndex = 1;
            this.txtAnaliseImpacto.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtAnaliseImpacto.CustomButton.UseSelectable = true;
            this.txtAnaliseImpacto.CustomButton.Visible = false;
            this.txtAnaliseImpacto.Lines = new string[0];
            this.txtAnaliseImpacto.Location = new System.Drawing.Point(15, 463);
            this.txtAnaliseImpacto.MaxLength = 4000;
            this.txtAnaliseImpacto.Multiline = true;
            this.txtAnaliseImpacto.Name = "txtAnaliseImpacto";
            this.txtAnaliseImpacto.PasswordChar = '\0';
            this.txtAnaliseImpacto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAnaliseImpacto.SelectedText = "";
            this.txtAnaliseImpacto.SelectionLength = 0;
            this.txtAnaliseImpacto.SelectionStart = 0;
            this.txtAnaliseImpacto.ShortcutsEnabled = true;
            this.txtAnaliseImpacto.Size = new System.Drawing.Size(688, 44);
            this.txtAnaliseImpacto.TabIndex = 11;
            this.txtAnaliseImpacto.UseSelectable = true;
            this.txtAnaliseImpacto.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtAnaliseImpacto.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtAnaliseImpacto.Leave += new System.EventHandler(this.txtAnaliseImpacto_Leave);
            this.txtAnaliseImpacto.Validated += new System.EventHandler(this.txtAnaliseImpacto_Validated);
            // 
            // lblaAnaliseImpacto
            // 
            this.lblaAnaliseImpacto.AutoSize = true;
            this.lblaAnaliseImpacto.Location = new System.Drawing.Point(14, 445);
            this.lblaAnaliseImpacto.Name = "lblaAnaliseImpacto";
            this.lblaAnaliseImpacto.Size = new System.Drawing.Size(107, 15);
            this.lblaAnaliseImpacto.TabIndex = 99;
            this.lblaAnaliseImpacto.Tag = "7";
            this.lblaAnaliseImpacto.Text = "ANALISE_IMPACTO";
            this.lblaAnaliseImpacto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChancePerda
            // 
            this.lblChancePerda.AutoSize = true;
            this.lblChancePerda.Location = new System.Drawing.Point(12, 396);
            this.lblChancePerda.Name = "lblChancePerda";
            this.lblChancePerda.Size = new System.Drawing.Size(93, 15);
            this.lblChancePerda.TabIndex = 97;
            this.lblChancePerda.Tag = "6";
            this.lblChancePerda.Text = "CHANCE_PERDA";
            // 
            // cmbChancePerda
            // 
            this.cmbChancePerda.FormattingEnabled = true;
            this.cmbChancePerda.ItemHeight = 19;
            this.cmbChancePerda.Location = new System.Drawing.Point(14, 414);
            this.cmbChancePerda.Name = "cmbChancePerda";
            this.cmbChancePerda.Size = new System.Drawing.Size(211, 25);
            this.cmbChancePerda.TabIndex = 10;
            this.cmbChancePerda.UseSelectable = true;
            this.cmbChancePerda.SelectedIndexChanged += new System.EventHandler(this.cmbChancePerda_SelectedIndexChanged);
            this.cmbChancePerda.Leave += new System.EventHandler(this.cmbChancePerda_Leave);
            this.cmbChancePerda.Validated += new System.EventHandler(this.cmbChancePerda_Validated);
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
            this.txtPrincipaisFatos.Location = new System.Drawing.Point(13, 347);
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
            this.txtPrincipaisFatos.TabIndex = 9;
            this.txtPrincipaisFatos.UseSelectable = true;
            this.txtPrincipaisFatos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPrincipaisFatos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrincipaisFatos.Leave += new System.EventHandler(this.txtPrincipaisFatos_Leave);
            this.txtPrincipaisFatos.Validated += new System.EventHandler(this.txtPrincipaisFatos_Validated);
            // 
            // lblPrincipaisFatos
            // 
            this.lblPrincipaisFatos.AutoSize = true;
            this.lblPrincipaisFatos.Location = new System.Drawing.Point(10, 328);
            this.lblPrincipaisFatos.Name = "lblPrincipaisFatos";
            this.lblPrincipaisFatos.Size = new System.Drawing.Size(127, 15);
            this.lblPrincipaisFatos.TabIndex = 95;
            this.lblPrincipaisFatos.Tag = "5";
            this.lblPrincipaisFatos.Text = "OS_PRINCIPAIS_FATOS";
            this.lblPrincipaisFatos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtValoresEnvolvidos.Location = new System.Drawing.Point(13, 276);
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
            this.txtValoresEnvolvidos.TabIndex = 8;
            this.txtValoresEnvolvidos.UseSelectable = true;
            this.txtValoresEnvolvidos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtValoresEnvolvidos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtValoresEnvolvidos.Leave += new System.EventHandler(this.txtValoresEnvolvidos_Leave);
            this.txtValoresEnvolvidos.Validated += new System.EventHandler(this.txtValoresEnvolvidos_Validated);
            // 
            // lblValoresEnvolvidos
            // 
            this.lblValoresEnvolvidos.AutoSize = true;
            this.lblValoresEnvolvidos.Location = new System.Drawing.Point(10, 258);
            this.lblValoresEnvolvidos.Name = "lblValoresEnvolvidos";
            this.lblValoresEnvolvidos.Size = new System.Drawing.Size(257, 15);
            this.lblValoresEnvolvidos.TabIndex = 93;
            this.lblValoresEnvolvidos.Tag = "4";
            this.lblValoresEnvolvidos.Text = "OS_VALORES_BENS_OU_DIREITOS_ENVOLVIDOS";
            this.lblValoresEnvolvidos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtParteProcesso.Location = new System.Drawing.Point(13, 205);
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
            this.txtParteProcesso.TabIndex = 7;
            this.txtParteProcesso.UseSelectable = true;
            this.txtParteProcesso.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtParteProcesso.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtParteProcesso.Leave += new System.EventHandler(this.txtParteProcesso_Leave);
            this.txtParteProcesso.Validated += new System.EventHandler(this.txtParteProcesso_Validated);
            // 
            // lblPartesProcesso
            // 
            this.lblPartesProcesso.AutoSize = true;
            this.lblPartesProcesso.Location = new System.Drawing.Point(10, 186);
            this.lblPartesProcesso.Name = "lblPartesProcesso";
            this.lblPartesProcesso.Size = new System.Drawing.Size(151, 15);
            this.lblPartesProcesso.TabIndex = 91;
            this.lblPartesProcesso.Tag = "3";
            this.lblPartesProcesso.Text = "AS_PARTES_NO_PROCESSO";
            this.lblPartesProcesso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataInstauracao
            // 
            this.mtxtDataInstauracao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInstauracao.Location = new System.Drawing.Point(249, 80);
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
            this.lblDataInstauracao.Location = new System.Drawing.Point(246, 63);
            this.lblDataInstauracao.Name = "lblDataInstauracao";
            this.lblDataInstauracao.Size = new System.Drawing.Size(153, 15);
            this.lblDataInstauracao.TabIndex = 89;
            this.lblDataInstauracao.Tag = "1";
            this.lblDataInstauracao.Text = "A_DATA_DE_INSTAURACAO";
            this.lblDataInstauracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtJuizoInstancia.Location = new System.Drawing.Point(13, 130);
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
            this.txtJuizoInstancia.TabIndex = 6;
            this.txtJuizoInstancia.UseSelectable = true;
            this.txtJuizoInstancia.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtJuizoInstancia.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtJuizoInstancia.Leave += new System.EventHandler(this.txtJuizoInstancia_Leave);
            this.txtJuizoInstancia.Validated += new System.EventHandler(this.txtJuizoInstancia_Validated);
            // 
            // lblJuizoInstancia
            // 
            this.lblJuizoInstancia.AutoSize = true;
            this.lblJuizoInstancia.Location = new System.Drawing.Point(10, 111);
            this.lblJuizoInstancia.Name = "lblJuizoInstancia";
            this.lblJuizoInstancia.Size = new System.Drawing.Size(140, 15);
            this.lblJuizoInstancia.TabIndex = 87;
            this.lblJuizoInstancia.Tag = "2";
            this.lblJuizoInstancia.Text = "O_JUIZO_E_A_INSTANCIA";
            this.lblJuizoInstancia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(637, 721);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 14;
            this.btnSalvar.Tag = "9";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // mtxtValorProvisionado
            // 
            // 
            // 
            // 
            this.mtxtValorProvisionado.CasasDecimais = 2;
            this.mtxtValorProvisionado.CustomButton.Image = null;
            this.mtxtValorProvisionado.CustomButton.Location = new System.Drawing.Point(201, 2);
            this.mtxtValorProvisionado.CustomButton.Name = "";
            this.mtxtValorProvisionado.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorProvisionado.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorProvisionado.CustomButton.TabIndex = 1;
            this.mtxtValorProvisionado.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorProvisionado.CustomButton.UseSelectable = true;
            this.mtxtValorProvisionado.CustomButton.Visible = false;
            this.mtxtValorProvisionado.Lines = new string[] {
        "0,00"};
            this.mtxtValorProvisionado.Location = new System.Drawing.Point(15, 530);
            this.mtxtValorProvisionado.MaxLength = 20;
            this.mtxtValorProvisionado.Name = "mtxtValorProvisionado";
            this.mtxtValorProvisionado.PasswordChar = '\0';
            this.mtxtValorProvisionado.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorProvisionado.SelectedText = "";
            this.mtxtValorProvisionado.SelectionLength = 0;
            this.mtxtValorProvisionado.SelectionStart = 0;
            this.mtxtValorProvisionado.ShortcutsEnabled = true;
            this.mtxtValorProvisionado.Size = new System.Drawing.Size(219, 20);
            this.mtxtValorProvisionado.TabIndex = 12;
            this.mtxtValorProvisionado.Text = "0,00";
            this.mtxtValorProvisionado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorProvisionado.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Valor;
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
            this.lblTipoProcesso.Location = new System.Drawing.Point(11, 63);
            this.lblTipoProcesso.Name = "lblTipoProcesso";
            this.lblTipoProcesso.Size = new System.Drawing.Size(94, 15);
            this.lblTipoProcesso.TabIndex = 143;
            this.lblTipoProcesso.Tag = "13";
            this.lblTipoProcesso.Text = "TIPO_PROCESSO";
            // 
            // cboTipoProcesso
            // 
            this.cboTipoProcesso.FormattingEnabled = true;
            this.cboTipoProcesso.ItemHeight = 19;
            this.cboTipoProcesso.Location = new System.Drawing.Point(14, 80);
            this.cboTipoProcesso.Name = "cboTipoProcesso";
            this.cboTipoProcesso.Size = new System.Drawing.Size(211, 25);
            this.cboTipoProcesso.TabIndex = 4;
            this.cboTipoProcesso.UseSelectable = true;
            this.cboTipoProcesso.SelectedIndexChanged += new System.EventHandler(this.cboTipoProcesso_SelectedIndexChanged);
            this.cboTipoProcesso.Leave += new System.EventHandler(this.cboTipoProcesso_Leave);
            this.cboTipoProcesso.Validated += new System.EventHandler(this.cboTipoProcesso_Validated);
            // 
            // lblParteProcessoJudicial
            // 
            this.lblParteProcessoJudicial.AutoSize = true;
            this.lblParteProcessoJudicial.Location = new System.Drawing.Point(246, 8);
            this.lblParteProcessoJudicial.Name = "lblParteProcessoJudicial";
            this.lblParteProcessoJudicial.Size = new System.Drawing.Size(177, 15);
            this.lblParteProcessoJudicial.TabIndex = 141;
            this.lblParteProcessoJudicial.Tag = "11";
            this.lblParteProcessoJudicial.Text = "PARTE_NO_PROCESSO_JUDICIAL";
            // 
            // cboParteProcessoJudicial
            // 
            this.cboParteProcessoJudicial.FormattingEnabled = true;
            this.cboParteProcessoJudicial.ItemHeight = 19;
            this.cboParteProcessoJudicial.Location = new System.Drawing.Point(249, 25);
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
            this.lblEspecieProcesso.Location = new System.Drawing.Point(10, 8);
            this.lblEspecieProcesso.Name = "lblEspecieProcesso";
            this.lblEspecieProcesso.Size = new System.Drawing.Size(110, 15);
            this.lblEspecieProcesso.TabIndex = 139;
            this.lblEspecieProcesso.Tag = "10";
            this.lblEspecieProcesso.Text = "ESPECIE_PROCESSO";
            // 
            // cboEspecieProcesso
            // 
            this.cboEspecieProcesso.FormattingEnabled = true;
            this.cboEspecieProcesso.ItemHeight = 19;
            this.cboEspecieProcesso.Location = new System.Drawing.Point(13, 25);
            this.cboEspecieProcesso.Name = "cboEspecieProcesso";
            this.cboEspecieProcesso.Size = new System.Drawing.Size(211, 25);
            this.cboEspecieProcesso.TabIndex = 1;
            this.cboEspecieProcesso.UseSelectable = true;
            this.cboEspecieProcesso.SelectedIndexChanged += new System.EventHandler(this.cboEspecieProcesso_SelectedIndexChanged);
            this.cboEspecieProcesso.Leave += new System.EventHandler(this.cboEspecieProcesso_Leave);
            this.cboEspecieProcesso.Validated += new System.EventHandler(this.cboEspecieProcesso_Validated);
            // 
            // lblParteContrariaProcessoJudicial
            // 
            this.lblParteContrariaProcessoJudicial.AutoSize = true;
            this.lblParteContrariaProcessoJudicial.Location = new System.Drawing.Point(484, 8);
            this.lblParteContrariaProcessoJudicial.Name = "lblParteContrariaProcessoJudicial";
            this.lblParteContrariaProcessoJudicial.Size = new System.Drawing.Size(195, 15);
            this.lblParteContrariaProcessoJudicial.TabIndex = 145;
            this.lblParteContrariaProcessoJudicial.Tag = "12";
            this.lblParteContrariaProcessoJudicial.Text = "PARTE_CONTRARIA_NO_PROCESSO";
            // 
            // cboParteContrariaProcessoJudicial
            // 
            this.cboParteContrariaProcessoJudicial.FormattingEnabled = true;
            this.cboParteContrariaProcessoJudicial.ItemHeight = 19;
            this.cboParteContrariaProcessoJudicial.Location = new System.Drawing.Point(487, 25);
            this.cboParteContrariaProcessoJudicial.Name = "cboParteContrariaProcessoJudicial";
            this.cboParteContrariaProcessoJudicial.Size = new System.Drawing.Size(211, 25);
            this.cboParteContrariaProcessoJudicial.TabIndex = 3;
            this.cboParteContrariaProcessoJudicial.UseSelectable = true;
            this.cboParteContrariaProcessoJudicial.SelectedIndexChanged += new System.EventHandler(this.cboParteContrariaProcessoJudicial_SelectedIndexChanged);
            this.cboParteContrariaProcessoJudicial.Leave += new System.EventHandler(this.cboParteContrariaProcessoJudicial_Leave);
            this.cboParteContrariaProcessoJudicial.Validated += new System.EventHandler(this.cboParteContrariaProcessoJudicial_Validated);
            // 
            // FormularioProcessoJudicialParteContrariaAdministra
            // 
            this.Caption = "PROCESSO_JUDICIAL_PARTE_CONTRARIA_ADMINISTRADOR";
            this.ClientSize = new System.Drawing.Size(726, 750);
            this.Controls.Add(this.lblParteContrariaProcessoJudicial);
            this.Controls.Add(this.cboParteContrariaProcessoJudicial);
            this.Controls.Add(this.lblTipoProcesso);
            this.Controls.Add(this.cboTipoProcesso);
            this.Controls.Add(this.lblParteProcessoJudicial);
            this.Controls.Add(this.cboParteProcessoJudicial);
            this.Controls.Add(this.lblEspecieProcesso);
            this.Controls.Add(this.cboEspecieProcesso);
            this.Controls.Add(this.mtxtValorProvisionado);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.dtgProcessosJudiciaisParteContrariaAdministrador);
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
            this.Name = "FormularioProcessoJudicialParteContrariaAdministra";
            this.Load += new System.EventHandler(this.FormularioProcessoJudicialParteContrariaAdministrador_Load);
            this.Shown += new System.EventHandler(this.FormularioProcessoJudicialParteContrariaAdministrador_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
