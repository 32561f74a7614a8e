namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioCadastroDadosOperacao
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

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.cmbSegmentoCreditosVinculados = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.label12 = new MetroFramework.Controls.MetroLabel();
            this.label9 = new MetroFramework.Controls.MetroLabel();
            this.label8 = new MetroFramework.Controls.MetroLabel();
            this.txtTiposGarantiasCoobrigacaoTerceiros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label30 = new MetroFramework.Controls.MetroLabel();
            this.label29 = new MetroFramework.Controls.MetroLabel();
            this.cmbDurationCarteiraCreditosMes = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbDurationCarteiraCreditosAno = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.mtxtDataLoanToValue = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.txtTiposGarantias = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label6 = new MetroFramework.Controls.MetroLabel();
            this.mtxtIndiceLoanToValue = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblMotivoReapresentacao = new MetroFramework.Controls.MetroLabel();
            this.txtInstituicoesCustodiantesCreditos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label5 = new MetroFramework.Controls.MetroLabel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaMoeda = new MetroFramework.Controls.MetroLabel();
            this.label3 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorAquisicaoCreditos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtDescricaoOutrosSegmentosCreditosVinculados = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label7 = new MetroFramework.Controls.MetroLabel();
            this.panel2 = new MetroFramework.Controls.MetroPanel();
            this.txtRegimeFiduciario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label13 = new MetroFramework.Controls.MetroLabel();
            this.txtValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label28 = new MetroFramework.Controls.MetroLabel();
            this.txtEmissaoSerie = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label10 = new MetroFramework.Controls.MetroLabel();
            this.label14 = new MetroFramework.Controls.MetroLabel();
            this.txtAgenteFiduciario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label15 = new MetroFramework.Controls.MetroLabel();
            this.txtTaxasMediasIndexadoresCreditosVinculados = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtValorDevedorCoobrigado_5 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtDevedorCoobrigado_5 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtValorDevedorCoobrigado_4 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtDevedorCoobrigado_4 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtValorDevedorCoobrigado_3 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtDevedorCoobrigado_3 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtValorDevedorCoobrigado_2 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtDevedorCoobrigado_2 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblEscalaMoeda2 = new MetroFramework.Controls.MetroLabel();
            this.label24 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorDevedorCoobrigado_1 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtDevedorCoobrigado_1 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label16 = new MetroFramework.Controls.MetroLabel();
            this.label11 = new MetroFramework.Controls.MetroLabel();
            this.txtFormaCalculoDuration = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(652, 869);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 19;
            this.btnSalvar.Tag = "22";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // cmbSegmentoCreditosVinculados
            // 
            this.cmbSegmentoCreditosVinculados.FormattingEnabled = true;
            this.cmbSegmentoCreditosVinculados.ItemHeight = 19;
            this.cmbSegmentoCreditosVinculados.Location = new System.Drawing.Point(7, 233);
            this.cmbSegmentoCreditosVinculados.Name = "cmbSegmentoCreditosVinculados";
            this.cmbSegmentoCreditosVinculados.Size = new System.Drawing.Size(316, 25);
            this.cmbSegmentoCreditosVinculados.TabIndex = 3;
            this.cmbSegmentoCreditosVinculados.UseSelectable = true;
            this.cmbSegmentoCreditosVinculados.SelectedIndexChanged += new System.EventHandler(this.cmbSegmentoCreditosVinculados_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(384, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 15);
            this.label12.TabIndex = 142;
            this.label12.Tag = "18";
            this.label12.Text = "Índice";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 15);
            this.label9.TabIndex = 141;
            this.label9.Tag = "17";
            this.label9.Text = "Data";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 545);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(516, 15);
            this.label8.TabIndex = 140;
            this.label8.Tag = "15";
            this.label8.Text = "Tipos de garantias ou coobrigação de terceiros, valor ou nível de cobertura (info" +
    "rmar, se não se aplica)";
            // 
            // txtTiposGarantiasCoobrigacaoTerceiros
            // 
            this.txtTiposGarantiasCoobrigacaoTerceiros.CustomButton.Image = null;
            this.txtTiposGarantiasCoobrigacaoTerceiros.CustomButton.Location = new System.Drawing.Point(676, 2);
            this.txtTiposGarantiasCoobrigacaoTerceiros.CustomButton.Name = "";
            this.txtTiposGarantiasCoobrigacaoTerceiros.CustomButton.Size = new System.Drawing.Size(41, 41);
            this.txtTiposGarantiasCoobrigacaoTerceiros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTiposGarantiasCoobrigacaoTerceiros.CustomButton.TabIndex = 1;
            this.txtTiposGarantiasCoobrigacaoTerceiros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTiposGarantiasCoobrigacaoTerceiros.CustomButton.UseSelectable = true;
            this.txtTiposGarantiasCoobrigacaoTerceiros.CustomButton.Visible = false;
            this.txtTiposGarantiasCoobrigacaoTerceiros.Lines = new string[0];
            this.txtTiposGarantiasCoobrigacaoTerceiros.Location = new System.Drawing.Point(7, 563);
            this.txtTiposGarantiasCoobrigacaoTerceiros.MaxLength = 500;
            this.txtTiposGarantiasCoobrigacaoTerceiros.Multiline = true;
            this.txtTiposGarantiasCoobrigacaoTerceiros.Name = "txtTiposGarantiasCoobrigacaoTerceiros";
            this.txtTiposGarantiasCoobrigacaoTerceiros.PasswordChar = '\0';
            this.txtTiposGarantiasCoobrigacaoTerceiros.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTiposGarantiasCoobrigacaoTerceiros.SelectedText = "";
            this.txtTiposGarantiasCoobrigacaoTerceiros.SelectionLength = 0;
            this.txtTiposGarantiasCoobrigacaoTerceiros.SelectionStart = 0;
            this.txtTiposGarantiasCoobrigacaoTerceiros.ShortcutsEnabled = true;
            this.txtTiposGarantiasCoobrigacaoTerceiros.Size = new System.Drawing.Size(720, 46);
            this.txtTiposGarantiasCoobrigacaoTerceiros.TabIndex = 11;
            this.txtTiposGarantiasCoobrigacaoTerceiros.UseSelectable = true;
            this.txtTiposGarantiasCoobrigacaoTerceiros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTiposGarantiasCoobrigacaoTerceiros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtTiposGarantiasCoobrigacaoTerceiros.Leave += new System.EventHandler(this.txtTiposGarantiasCoobrigacaoTerceiros_Leave);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(577, 300);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(67, 15);
            this.label30.TabIndex = 138;
            this.label30.Tag = "11";
            this.label30.Text = "Mês(es) #96";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(356, 300);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(61, 15);
            this.label29.TabIndex = 137;
            this.label29.Tag = "10";
            this.label29.Text = "Ano(s) #95";
            // 
            // cmbDurationCarteiraCreditosMes
            // 
            this.cmbDurationCarteiraCreditosMes.FormattingEnabled = true;
            this.cmbDurationCarteiraCreditosMes.ItemHeight = 19;
            this.cmbDurationCarteiraCreditosMes.Location = new System.Drawing.Point(648, 295);
            this.cmbDurationCarteiraCreditosMes.Name = "cmbDurationCarteiraCreditosMes";
            this.cmbDurationCarteiraCreditosMes.Size = new System.Drawing.Size(79, 25);
            this.cmbDurationCarteiraCreditosMes.TabIndex = 7;
            this.cmbDurationCarteiraCreditosMes.UseSelectable = true;
            this.cmbDurationCarteiraCreditosMes.SelectedIndexChanged += new System.EventHandler(this.cmbDurationCarteiraCreditosMes_SelectedIndexChanged);
            // 
            // cmbDurationCarteiraCreditosAno
            // 
            this.cmbDurationCarteiraCreditosAno.FormattingEnabled = true;
            this.cmbDurationCarteiraCreditosAno.ItemHeight = 19;
            this.cmbDurationCarteiraCreditosAno.Location = new System.Drawing.Point(423, 295);
            this.cmbDurationCarteiraCreditosAno.Name = "cmbDurationCarteiraCreditosAno";
            this.cmbDurationCarteiraCreditosAno.Size = new System.Drawing.Size(79, 25);
            this.cmbDurationCarteiraCreditosAno.TabIndex = 6;
            this.cmbDurationCarteiraCreditosAno.UseSelectable = true;
            this.cmbDurationCarteiraCreditosAno.SelectedIndexChanged += new System.EventHandler(this.cmbDurationCarteiraCreditosAno_SelectedIndexChanged);
            // 
            // mtxtDataLoanToValue
            // 
            this.mtxtDataLoanToValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataLoanToValue.Location = new System.Drawing.Point(16, 35);
            this.mtxtDataLoanToValue.Mask = "00/00/0000";
            this.mtxtDataLoanToValue.Name = "mtxtDataLoanToValue";
            this.mtxtDataLoanToValue.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataLoanToValue.TabIndex = 12;
            this.mtxtDataLoanToValue.ValidatingType = typeof(System.DateTime);
            this.mtxtDataLoanToValue.Leave += new System.EventHandler(this.mtxtDataLoanToValue_Leave);
            // 
            // txtTiposGarantias
            // 
            this.txtTiposGarantias.CustomButton.Image = null;
            this.txtTiposGarantias.CustomButton.Location = new System.Drawing.Point(676, 2);
            this.txtTiposGarantias.CustomButton.Name = "";
            this.txtTiposGarantias.CustomButton.Size = new System.Drawing.Size(41, 41);
            this.txtTiposGarantias.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTiposGarantias.CustomButton.TabIndex = 1;
            this.txtTiposGarantias.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTiposGarantias.CustomButton.UseSelectable = true;
            this.txtTiposGarantias.CustomButton.Visible = false;
            this.txtTiposGarantias.Lines = new string[0];
            this.txtTiposGarantias.Location = new System.Drawing.Point(7, 489);
            this.txtTiposGarantias.MaxLength = 500;
            this.txtTiposGarantias.Multiline = true;
            this.txtTiposGarantias.Name = "txtTiposGarantias";
            this.txtTiposGarantias.PasswordChar = '\0';
            this.txtTiposGarantias.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTiposGarantias.SelectedText = "";
            this.txtTiposGarantias.SelectionLength = 0;
            this.txtTiposGarantias.SelectionStart = 0;
            this.txtTiposGarantias.ShortcutsEnabled = true;
            this.txtTiposGarantias.Size = new System.Drawing.Size(720, 46);
            this.txtTiposGarantias.TabIndex = 10;
            this.txtTiposGarantias.UseSelectable = true;
            this.txtTiposGarantias.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTiposGarantias.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtTiposGarantias.Leave += new System.EventHandler(this.txtTiposGarantias_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 470);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(601, 15);
            this.label6.TabIndex = 131;
            this.label6.Tag = "14";
            this.label6.Text = "Tipos de garantias ou coobrigação da companhia securitizadora, valor ou nível de" +
    " cobertura (informar, se não se aplica)";
            // 
            // mtxtIndiceLoanToValue
            // 
            this.mtxtIndiceLoanToValue.CustomButton.Image = null;
            this.mtxtIndiceLoanToValue.CustomButton.Location = new System.Drawing.Point(215, 2);
            this.mtxtIndiceLoanToValue.CustomButton.Name = "";
            this.mtxtIndiceLoanToValue.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtIndiceLoanToValue.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtIndiceLoanToValue.CustomButton.TabIndex = 1;
            this.mtxtIndiceLoanToValue.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtIndiceLoanToValue.CustomButton.UseSelectable = true;
            this.mtxtIndiceLoanToValue.CustomButton.Visible = false;
            this.mtxtIndiceLoanToValue.Lines = new string[0];
            this.mtxtIndiceLoanToValue.Location = new System.Drawing.Point(383, 35);
            this.mtxtIndiceLoanToValue.MaxLength = 16;
            this.mtxtIndiceLoanToValue.Name = "mtxtIndiceLoanToValue";
            this.mtxtIndiceLoanToValue.PasswordChar = '\0';
            this.mtxtIndiceLoanToValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtIndiceLoanToValue.SelectedText = "";
            this.mtxtIndiceLoanToValue.SelectionLength = 0;
            this.mtxtIndiceLoanToValue.SelectionStart = 0;
            this.mtxtIndiceLoanToValue.ShortcutsEnabled = true;
            this.mtxtIndiceLoanToValue.Size = new System.Drawing.Size(233, 20);
            this.mtxtIndiceLoanToValue.TabIndex = 13;
            this.mtxtIndiceLoanToValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtIndiceLoanToValue.UseSelectable = true;
            this.mtxtIndiceLoanToValue.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtIndiceLoanToValue.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtIndiceLoanToValue.Leave += new System.EventHandler(this.mtxtIndiceLoanToValue_Leave);
            // 
            // lblMotivoReapresentacao
            // 
            this.lblMotivoReapresentacao.AutoSize = true;
            this.lblMotivoReapresentacao.Location = new System.Drawing.Point(7, 145);
            this.lblMotivoReapresentacao.Name = "lblMotivoReapresentacao";
            this.lblMotivoReapresentacao.Size = new System.Drawing.Size(353, 15);
            this.lblMotivoReapresentacao.TabIndex = 119;
            this.lblMotivoReapresentacao.Tag = "5";
            this.lblMotivoReapresentacao.Text = "Instituição(ões) custodiante(s) dos créditos (informar, se não se aplica)";
            // 
            // txtInstituicoesCustodiantesCreditos
            // 
            this.txtInstituicoesCustodiantesCreditos.CustomButton.Image = null;
            this.txtInstituicoesCustodiantesCreditos.CustomButton.Location = new System.Drawing.Point(680, 1);
            this.txtInstituicoesCustodiantesCreditos.CustomButton.Name = "";
            this.txtInstituicoesCustodiantesCreditos.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtInstituicoesCustodiantesCreditos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtInstituicoesCustodiantesCreditos.CustomButton.TabIndex = 1;
            this.txtInstituicoesCustodiantesCreditos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtInstituicoesCustodiantesCreditos.CustomButton.UseSelectable = true;
            this.txtInstituicoesCustodiantesCreditos.CustomButton.Visible = false;
            this.txtInstituicoesCustodiantesCreditos.Lines = new string[0];
            this.txtInstituicoesCustodiantesCreditos.Location = new System.Drawing.Point(7, 163);
            this.txtInstituicoesCustodiantesCreditos.MaxLength = 500;
            this.txtInstituicoesCustodiantesCreditos.Multiline = true;
            this.txtInstituicoesCustodiantesCreditos.Name = "txtInstituicoesCustodiantesCreditos";
            this.txtInstituicoesCustodiantesCreditos.PasswordChar = '\0';
            this.txtInstituicoesCustodiantesCreditos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInstituicoesCustodiantesCreditos.SelectedText = "";
            this.txtInstituicoesCustodiantesCreditos.SelectionLength = 0;
            this.txtInstituicoesCustodiantesCreditos.SelectionStart = 0;
            this.txtInstituicoesCustodiantesCreditos.ShortcutsEnabled = true;
            this.txtInstituicoesCustodiantesCreditos.Size = new System.Drawing.Size(720, 41);
            this.txtInstituicoesCustodiantesCreditos.TabIndex = 2;
            this.txtInstituicoesCustodiantesCreditos.UseSelectable = true;
            this.txtInstituicoesCustodiantesCreditos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtInstituicoesCustodiantesCreditos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtInstituicoesCustodiantesCreditos.Leave += new System.EventHandler(this.txtInstituicoesCustodiantesCreditos_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(356, 275);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(165, 15);
            this.label5.TabIndex = 124;
            this.label5.Tag = "9";
            this.label5.Text = "Duration da carteira de créditos";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 15);
            this.label2.TabIndex = 120;
            this.label2.Tag = "6";
            this.label2.Text = "Segmento dos créditos vinculados #99";
            // 
            // lblEscalaMoeda
            // 
            this.lblEscalaMoeda.AutoSize = true;
            this.lblEscalaMoeda.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaMoeda.Location = new System.Drawing.Point(173, 275);
            this.lblEscalaMoeda.Name = "lblEscalaMoeda";
            this.lblEscalaMoeda.Size = new System.Drawing.Size(99, 15);
            this.lblEscalaMoeda.TabIndex = 123;
            this.lblEscalaMoeda.Text = "(ESCALA_MOEDA)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 275);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(163, 15);
            this.label3.TabIndex = 122;
            this.label3.Tag = "8";
            this.label3.Text = "Valor de aquisição dos créditos";
            // 
            // mtxtValorAquisicaoCreditos
            // 
            this.mtxtValorAquisicaoCreditos.CustomButton.Image = null;
            this.mtxtValorAquisicaoCreditos.CustomButton.Location = new System.Drawing.Point(298, 2);
            this.mtxtValorAquisicaoCreditos.CustomButton.Name = "";
            this.mtxtValorAquisicaoCreditos.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorAquisicaoCreditos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorAquisicaoCreditos.CustomButton.TabIndex = 1;
            this.mtxtValorAquisicaoCreditos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorAquisicaoCreditos.CustomButton.UseSelectable = true;
            this.mtxtValorAquisicaoCreditos.CustomButton.Visible = false;
            this.mtxtValorAquisicaoCreditos.Lines = new string[0];
            this.mtxtValorAquisicaoCreditos.Location = new System.Drawing.Point(7, 295);
            this.mtxtValorAquisicaoCreditos.MaxLength = 16;
            this.mtxtValorAquisicaoCreditos.Name = "mtxtValorAquisicaoCreditos";
            this.mtxtValorAquisicaoCreditos.PasswordChar = '\0';
            this.mtxtValorAquisicaoCreditos.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorAquisicaoCreditos.SelectedText = "";
            this.mtxtValorAquisicaoCreditos.SelectionLength = 0;
            this.mtxtValorAquisicaoCreditos.SelectionStart = 0;
            this.mtxtValorAquisicaoCreditos.ShortcutsEnabled = true;
            this.mtxtValorAquisicaoCreditos.Size = new System.Drawing.Size(316, 20);
            this.mtxtValorAquisicaoCreditos.TabIndex = 5;
            this.mtxtValorAquisicaoCreditos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorAquisicaoCreditos.UseSelectable = true;
            this.mtxtValorAquisicaoCreditos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorAquisicaoCreditos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorAquisicaoCreditos.Leave += new System.EventHandler(this.mtxtValorAquisicaoCreditos_Leave);
            // 
            // txtDescricaoOutrosSegmentosCreditosVinculados
            // 
            this.txtDescricaoOutrosSegmentosCreditosVinculados.CustomButton.Image = null;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.CustomButton.Location = new System.Drawing.Point(353, 2);
            this.txtDescricaoOutrosSegmentosCreditosVinculados.CustomButton.Name = "";
            this.txtDescricaoOutrosSegmentosCreditosVinculados.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDescricaoOutrosSegmentosCreditosVinculados.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.CustomButton.TabIndex = 1;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.CustomButton.UseSelectable = true;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.CustomButton.Visible = false;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.Enabled = false;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.Lines = new string[0];
            this.txtDescricaoOutrosSegmentosCreditosVinculados.Location = new System.Drawing.Point(356, 238);
            this.txtDescricaoOutrosSegmentosCreditosVinculados.MaxLength = 100;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.Name = "txtDescricaoOutrosSegmentosCreditosVinculados";
            this.txtDescricaoOutrosSegmentosCreditosVinculados.PasswordChar = '\0';
            this.txtDescricaoOutrosSegmentosCreditosVinculados.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.SelectedText = "";
            this.txtDescricaoOutrosSegmentosCreditosVinculados.SelectionLength = 0;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.SelectionStart = 0;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.ShortcutsEnabled = true;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.Size = new System.Drawing.Size(371, 20);
            this.txtDescricaoOutrosSegmentosCreditosVinculados.TabIndex = 4;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.UseSelectable = true;
            this.txtDescricaoOutrosSegmentosCreditosVinculados.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDescricaoOutrosSegmentosCreditosVinculados.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoOutrosSegmentosCreditosVinculados.Leave += new System.EventHandler(this.txtDescricaoOutrosSegmentosCreditosVinculados_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(356, 215);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(288, 15);
            this.label7.TabIndex = 146;
            this.label7.Tag = "7";
            this.label7.Text = "Descrição de Outros Segmentos dos créditos vinculados";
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
            this.panel2.Location = new System.Drawing.Point(5, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(720, 47);
            this.panel2.TabIndex = 147;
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
            this.txtRegimeFiduciario.Location = new System.Drawing.Point(623, 21);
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
            this.label13.Location = new System.Drawing.Point(8, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 15);
            this.label13.TabIndex = 172;
            this.label13.Tag = "1";
            this.label13.Text = "Valor Mobiliário";
            // 
            // txtValorMobiliario
            // 
            this.txtValorMobiliario.CustomButton.Image = null;
            this.txtValorMobiliario.CustomButton.Location = new System.Drawing.Point(146, 2);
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
            this.txtValorMobiliario.Size = new System.Drawing.Size(164, 20);
            this.txtValorMobiliario.TabIndex = 171;
            this.txtValorMobiliario.UseSelectable = true;
            this.txtValorMobiliario.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtValorMobiliario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(178, 5);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(87, 15);
            this.label28.TabIndex = 170;
            this.label28.Tag = "2";
            this.label28.Text = "Emissão/Série(s)";
            // 
            // txtEmissaoSerie
            // 
            this.txtEmissaoSerie.CustomButton.Image = null;
            this.txtEmissaoSerie.CustomButton.Location = new System.Drawing.Point(418, 2);
            this.txtEmissaoSerie.CustomButton.Name = "";
            this.txtEmissaoSerie.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissaoSerie.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissaoSerie.CustomButton.TabIndex = 1;
            this.txtEmissaoSerie.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissaoSerie.CustomButton.UseSelectable = true;
            this.txtEmissaoSerie.CustomButton.Visible = false;
            this.txtEmissaoSerie.Enabled = false;
            this.txtEmissaoSerie.Lines = new string[0];
            this.txtEmissaoSerie.Location = new System.Drawing.Point(180, 21);
            this.txtEmissaoSerie.MaxLength = 32767;
            this.txtEmissaoSerie.Name = "txtEmissaoSerie";
            this.txtEmissaoSerie.PasswordChar = '\0';
            this.txtEmissaoSerie.ReadOnly = true;
            this.txtEmissaoSerie.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissaoSerie.SelectedText = "";
            this.txtEmissaoSerie.SelectionLength = 0;
            this.txtEmissaoSerie.SelectionStart = 0;
            this.txtEmissaoSerie.ShortcutsEnabled = true;
            this.txtEmissaoSerie.Size = new System.Drawing.Size(436, 20);
            this.txtEmissaoSerie.TabIndex = 169;
            this.txtEmissaoSerie.UseSelectable = true;
            this.txtEmissaoSerie.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissaoSerie.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(619, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 15);
            this.label10.TabIndex = 168;
            this.label10.Tag = "3";
            this.label10.Text = "Regime Fiduciário";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 74);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 15);
            this.label14.TabIndex = 149;
            this.label14.Tag = "4";
            this.label14.Text = "Agente Fiduciário";
            // 
            // txtAgenteFiduciario
            // 
            this.txtAgenteFiduciario.CustomButton.Image = null;
            this.txtAgenteFiduciario.CustomButton.Location = new System.Drawing.Point(680, 1);
            this.txtAgenteFiduciario.CustomButton.Name = "";
            this.txtAgenteFiduciario.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtAgenteFiduciario.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtAgenteFiduciario.CustomButton.TabIndex = 1;
            this.txtAgenteFiduciario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtAgenteFiduciario.CustomButton.UseSelectable = true;
            this.txtAgenteFiduciario.CustomButton.Visible = false;
            this.txtAgenteFiduciario.Lines = new string[0];
            this.txtAgenteFiduciario.Location = new System.Drawing.Point(7, 92);
            this.txtAgenteFiduciario.MaxLength = 500;
            this.txtAgenteFiduciario.Multiline = true;
            this.txtAgenteFiduciario.Name = "txtAgenteFiduciario";
            this.txtAgenteFiduciario.PasswordChar = '\0';
            this.txtAgenteFiduciario.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAgenteFiduciario.SelectedText = "";
            this.txtAgenteFiduciario.SelectionLength = 0;
            this.txtAgenteFiduciario.SelectionStart = 0;
            this.txtAgenteFiduciario.ShortcutsEnabled = true;
            this.txtAgenteFiduciario.Size = new System.Drawing.Size(720, 41);
            this.txtAgenteFiduciario.TabIndex = 1;
            this.txtAgenteFiduciario.UseSelectable = true;
            this.txtAgenteFiduciario.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtAgenteFiduciario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtAgenteFiduciario.Leave += new System.EventHandler(this.txtAgenteFiduciario_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 395);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(271, 15);
            this.label15.TabIndex = 151;
            this.label15.Tag = "13";
            this.label15.Text = "Taxas Médias e Indexadores dos Créditos Vinculados";
            // 
            // txtTaxasMediasIndexadoresCreditosVinculados
            // 
            this.txtTaxasMediasIndexadoresCreditosVinculados.CustomButton.Image = null;
            this.txtTaxasMediasIndexadoresCreditosVinculados.CustomButton.Location = new System.Drawing.Point(676, 2);
            this.txtTaxasMediasIndexadoresCreditosVinculados.CustomButton.Name = "";
            this.txtTaxasMediasIndexadoresCreditosVinculados.CustomButton.Size = new System.Drawing.Size(41, 41);
            this.txtTaxasMediasIndexadoresCreditosVinculados.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTaxasMediasIndexadoresCreditosVinculados.CustomButton.TabIndex = 1;
            this.txtTaxasMediasIndexadoresCreditosVinculados.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTaxasMediasIndexadoresCreditosVinculados.CustomButton.UseSelectable = true;
            this.txtTaxasMediasIndexadoresCreditosVinculados.CustomButton.Visible = false;
            this.txtTaxasMediasIndexadoresCreditosVinculados.Lines = new string[0];
            this.txtTaxasMediasIndexadoresCreditosVinculados.Location = new System.Drawing.Point(7, 413);
            this.txtTaxasMediasIndexadoresCreditosVinculados.MaxLength = 500;
            this.txtTaxasMediasIndexadoresCreditosVinculados.Multiline = true;
            this.txtTaxasMediasIndexadoresCreditosVinculados.Name = "txtTaxasMediasIndexadoresCreditosVinculados";
            this.txtTaxasMediasIndexadoresCreditosVinculados.PasswordChar = '\0';
            this.txtTaxasMediasIndexadoresCreditosVinculados.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTaxasMediasIndexadoresCreditosVinculados.SelectedText = "";
            this.txtTaxasMediasIndexadoresCreditosVinculados.SelectionLength = 0;
            this.txtTaxasMediasIndexadoresCreditosVinculados.SelectionStart = 0;
            this.txtTaxasMediasIndexadoresCreditosVinculados.ShortcutsEnabled = true;
            this.txtTaxasMediasIndexadoresCreditosVinculados.Size = new System.Drawing.Size(720, 46);
            this.txtTaxasMediasIndexadoresCreditosVinculados.TabIndex = 9;
            this.txtTaxasMediasIndexadoresCreditosVinculados.UseSelectable = true;
            this.txtTaxasMediasIndexadoresCreditosVinculados.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTaxasMediasIndexadoresCreditosVinculados.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtTaxasMediasIndexadoresCreditosVinculados.Leave += new System.EventHandler(this.txtTaxasMediasIndexadoresCreditosVinculados_Leave);
            // 
            // mtxtValorDevedorCoobrigado_5
            // 
            this.mtxtValorDevedorCoobrigado_5.CustomButton.Image = null;
            this.mtxtValorDevedorCoobrigado_5.CustomButton.Location = new System.Drawing.Point(196, 2);
            this.mtxtValorDevedorCoobrigado_5.CustomButton.Name = "";
            this.mtxtValorDevedorCoobrigado_5.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorDevedorCoobrigado_5.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorDevedorCoobrigado_5.CustomButton.TabIndex = 1;
            this.mtxtValorDevedorCoobrigado_5.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorDevedorCoobrigado_5.CustomButton.UseSelectable = true;
            this.mtxtValorDevedorCoobrigado_5.CustomButton.Visible = false;
            this.mtxtValorDevedorCoobrigado_5.Lines = new string[0];
            this.mtxtValorDevedorCoobrigado_5.Location = new System.Drawing.Point(386, 138);
            this.mtxtValorDevedorCoobrigado_5.MaxLength = 16;
            this.mtxtValorDevedorCoobrigado_5.Name = "mtxtValorDevedorCoobrigado_5";
            this.mtxtValorDevedorCoobrigado_5.PasswordChar = '\0';
            this.mtxtValorDevedorCoobrigado_5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorDevedorCoobrigado_5.SelectedText = "";
            this.mtxtValorDevedorCoobrigado_5.SelectionLength = 0;
            this.mtxtValorDevedorCoobrigado_5.SelectionStart = 0;
            this.mtxtValorDevedorCoobrigado_5.ShortcutsEnabled = true;
            this.mtxtValorDevedorCoobrigado_5.Size = new System.Drawing.Size(214, 20);
            this.mtxtValorDevedorCoobrigado_5.TabIndex = 18;
            this.mtxtValorDevedorCoobrigado_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorDevedorCoobrigado_5.UseSelectable = true;
            this.mtxtValorDevedorCoobrigado_5.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorDevedorCoobrigado_5.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorDevedorCoobrigado_5.Leave += new System.EventHandler(this.mtxtValorDevedorCoobrigado_5_Leave);
            // 
            // txtDevedorCoobrigado_5
            // 
            this.txtDevedorCoobrigado_5.CustomButton.Image = null;
            this.txtDevedorCoobrigado_5.CustomButton.Location = new System.Drawing.Point(215, 2);
            this.txtDevedorCoobrigado_5.CustomButton.Name = "";
            this.txtDevedorCoobrigado_5.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDevedorCoobrigado_5.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDevedorCoobrigado_5.CustomButton.TabIndex = 1;
            this.txtDevedorCoobrigado_5.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDevedorCoobrigado_5.CustomButton.UseSelectable = true;
            this.txtDevedorCoobrigado_5.CustomButton.Visible = false;
            this.txtDevedorCoobrigado_5.Enabled = false;
            this.txtDevedorCoobrigado_5.Lines = new string[] {
        "Devedor ou coobrigado 5"};
            this.txtDevedorCoobrigado_5.Location = new System.Drawing.Point(9, 138);
            this.txtDevedorCoobrigado_5.MaxLength = 32767;
            this.txtDevedorCoobrigado_5.Name = "txtDevedorCoobrigado_5";
            this.txtDevedorCoobrigado_5.PasswordChar = '\0';
            this.txtDevedorCoobrigado_5.ReadOnly = true;
            this.txtDevedorCoobrigado_5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDevedorCoobrigado_5.SelectedText = "";
            this.txtDevedorCoobrigado_5.SelectionLength = 0;
            this.txtDevedorCoobrigado_5.SelectionStart = 0;
            this.txtDevedorCoobrigado_5.ShortcutsEnabled = true;
            this.txtDevedorCoobrigado_5.Size = new System.Drawing.Size(233, 20);
            this.txtDevedorCoobrigado_5.TabIndex = 163;
            this.txtDevedorCoobrigado_5.Text = "Devedor ou coobrigado 5";
            this.txtDevedorCoobrigado_5.UseSelectable = true;
            this.txtDevedorCoobrigado_5.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDevedorCoobrigado_5.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // mtxtValorDevedorCoobrigado_4
            // 
            this.mtxtValorDevedorCoobrigado_4.CustomButton.Image = null;
            this.mtxtValorDevedorCoobrigado_4.CustomButton.Location = new System.Drawing.Point(196, 2);
            this.mtxtValorDevedorCoobrigado_4.CustomButton.Name = "";
            this.mtxtValorDevedorCoobrigado_4.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorDevedorCoobrigado_4.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorDevedorCoobrigado_4.CustomButton.TabIndex = 1;
            this.mtxtValorDevedorCoobrigado_4.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorDevedorCoobrigado_4.CustomButton.UseSelectable = true;
            this.mtxtValorDevedorCoobrigado_4.CustomButton.Visible = false;
            this.mtxtValorDevedorCoobrigado_4.Lines = new string[0];
            this.mtxtValorDevedorCoobrigado_4.Location = new System.Drawing.Point(386, 112);
            this.mtxtValorDevedorCoobrigado_4.MaxLength = 16;
            this.mtxtValorDevedorCoobrigado_4.Name = "mtxtValorDevedorCoobrigado_4";
            this.mtxtValorDevedorCoobrigado_4.PasswordChar = '\0';
            this.mtxtValorDevedorCoobrigado_4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorDevedorCoobrigado_4.SelectedText = "";
            this.mtxtValorDevedorCoobrigado_4.SelectionLength = 0;
            this.mtxtValorDevedorCoobrigado_4.SelectionStart = 0;
            this.mtxtValorDevedorCoobrigado_4.ShortcutsEnabled = true;
            this.mtxtValorDevedorCoobrigado_4.Size = new System.Drawing.Size(214, 20);
            this.mtxtValorDevedorCoobrigado_4.TabIndex = 17;
            this.mtxtValorDevedorCoobrigado_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorDevedorCoobrigado_4.UseSelectable = true;
            this.mtxtValorDevedorCoobrigado_4.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorDevedorCoobrigado_4.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorDevedorCoobrigado_4.Leave += new System.EventHandler(this.mtxtValorDevedorCoobrigado_4_Leave);
            // 
            // txtDevedorCoobrigado_4
            // 
            this.txtDevedorCoobrigado_4.CustomButton.Image = null;
            this.txtDevedorCoobrigado_4.CustomButton.Location = new System.Drawing.Point(215, 2);
            this.txtDevedorCoobrigado_4.CustomButton.Name = "";
            this.txtDevedorCoobrigado_4.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDevedorCoobrigado_4.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDevedorCoobrigado_4.CustomButton.TabIndex = 1;
            this.txtDevedorCoobrigado_4.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDevedorCoobrigado_4.CustomButton.UseSelectable = true;
            this.txtDevedorCoobrigado_4.CustomButton.Visible = false;
            this.txtDevedorCoobrigado_4.Enabled = false;
            this.txtDevedorCoobrigado_4.Lines = new string[] {
        "Devedor ou coobrigado 4"};
            this.txtDevedorCoobrigado_4.Location = new System.Drawing.Point(9, 112);
            this.txtDevedorCoobrigado_4.MaxLength = 32767;
            this.txtDevedorCoobrigado_4.Name = "txtDevedorCoobrigado_4";
            this.txtDevedorCoobrigado_4.PasswordChar = '\0';
            this.txtDevedorCoobrigado_4.ReadOnly = true;
            this.txtDevedorCoobrigado_4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDevedorCoobrigado_4.SelectedText = "";
            this.txtDevedorCoobrigado_4.SelectionLength = 0;
            this.txtDevedorCoobrigado_4.SelectionStart = 0;
            this.txtDevedorCoobrigado_4.ShortcutsEnabled = true;
            this.txtDevedorCoobrigado_4.Size = new System.Drawing.Size(233, 20);
            this.txtDevedorCoobrigado_4.TabIndex = 161;
            this.txtDevedorCoobrigado_4.Text = "Devedor ou coobrigado 4";
            this.txtDevedorCoobrigado_4.UseSelectable = true;
            this.txtDevedorCoobrigado_4.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDevedorCoobrigado_4.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // mtxtValorDevedorCoobrigado_3
            // 
            this.mtxtValorDevedorCoobrigado_3.CustomButton.Image = null;
            this.mtxtValorDevedorCoobrigado_3.CustomButton.Location = new System.Drawing.Point(196, 2);
            this.mtxtValorDevedorCoobrigado_3.CustomButton.Name = "";
            this.mtxtValorDevedorCoobrigado_3.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorDevedorCoobrigado_3.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorDevedorCoobrigado_3.CustomButton.TabIndex = 1;
            this.mtxtValorDevedorCoobrigado_3.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorDevedorCoobrigado_3.CustomButton.UseSelectable = true;
            this.mtxtValorDevedorCoobrigado_3.CustomButton.Visible = false;
            this.mtxtValorDevedorCoobrigado_3.Lines = new string[0];
            this.mtxtValorDevedorCoobrigado_3.Location = new System.Drawing.Point(386, 86);
            this.mtxtValorDevedorCoobrigado_3.MaxLength = 16;
            this.mtxtValorDevedorCoobrigado_3.Name = "mtxtValorDevedorCoobrigado_3";
            this.mtxtValorDevedorCoobrigado_3.PasswordChar = '\0';
            this.mtxtValorDevedorCoobrigado_3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorDevedorCoobrigado_3.SelectedText = "";
            this.mtxtValorDevedorCoobrigado_3.SelectionLength = 0;
            this.mtxtValorDevedorCoobrigado_3.SelectionStart = 0;
            this.mtxtValorDevedorCoobrigado_3.ShortcutsEnabled = true;
            this.mtxtValorDevedorCoobrigado_3.Size = new System.Drawing.Size(214, 20);
            this.mtxtValorDevedorCoobrigado_3.TabIndex = 16;
            this.mtxtValorDevedorCoobrigado_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorDevedorCoobrigado_3.UseSelectable = true;
            this.mtxtValorDevedorCoobrigado_3.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorDevedorCoobrigado_3.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorDevedorCoobrigado_3.Leave += new System.EventHandler(this.mtxtValorDevedorCoobrigado_3_Leave);
            // 
            // txtDevedorCoobrigado_3
            // 
            this.txtDevedorCoobrigado_3.CustomButton.Image = null;
            this.txtDevedorCoobrigado_3.CustomButton.Location = new System.Drawing.Point(215, 2);
            this.txtDevedorCoobrigado_3.CustomButton.Name = "";
            this.txtDevedorCoobrigado_3.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDevedorCoobrigado_3.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDevedorCoobrigado_3.CustomButton.TabIndex = 1;
            this.txtDevedorCoobrigado_3.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDevedorCoobrigado_3.CustomButton.UseSelectable = true;
            this.txtDevedorCoobrigado_3.CustomButton.Visible = false;
            this.txtDevedorCoobrigado_3.Enabled = false;
            this.txtDevedorCoobrigado_3.Lines = new string[] {
        "Devedor ou coobrigado 3"};
            this.txtDevedorCoobrigado_3.Location = new System.Drawing.Point(9, 86);
            this.txtDevedorCoobrigado_3.MaxLength = 32767;
            this.txtDevedorCoobrigado_3.Name = "txtDevedorCoobrigado_3";
            this.txtDevedorCoobrigado_3.PasswordChar = '\0';
            this.txtDevedorCoobrigado_3.ReadOnly = true;
            this.txtDevedorCoobrigado_3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDevedorCoobrigado_3.SelectedText = "";
            this.txtDevedorCoobrigado_3.SelectionLength = 0;
            this.txtDevedorCoobrigado_3.SelectionStart = 0;
            this.txtDevedorCoobrigado_3.ShortcutsEnabled = true;
            this.txtDevedorCoobrigado_3.Size = new System.Drawing.Size(233, 20);
            this.txtDevedorCoobrigado_3.TabIndex = 159;
            this.txtDevedorCoobrigado_3.Text = "Devedor ou coobrigado 3";
            this.txtDevedorCoobrigado_3.UseSelectable = true;
            this.txtDevedorCoobrigado_3.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDevedorCoobrigado_3.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // mtxtValorDevedorCoobrigado_2
            // 
            this.mtxtValorDevedorCoobrigado_2.CustomButton.Image = null;
            this.mtxtValorDevedorCoobrigado_2.CustomButton.Location = new System.Drawing.Point(196, 2);
            this.mtxtValorDevedorCoobrigado_2.CustomButton.Name = "";
            this.mtxtValorDevedorCoobrigado_2.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorDevedorCoobrigado_2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorDevedorCoobrigado_2.CustomButton.TabIndex = 1;
            this.mtxtValorDevedorCoobrigado_2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorDevedorCoobrigado_2.CustomButton.UseSelectable = true;
            this.mtxtValorDevedorCoobrigado_2.CustomButton.Visible = false;
            this.mtxtValorDevedorCoobrigado_2.Lines = new string[0];
            this.mtxtValorDevedorCoobrigado_2.Location = new System.Drawing.Point(386, 60);
            this.mtxtValorDevedorCoobrigado_2.MaxLength = 16;
            this.mtxtValorDevedorCoobrigado_2.Name = "mtxtValorDevedorCoobrigado_2";
            this.mtxtValorDevedorCoobrigado_2.PasswordChar = '\0';
            this.mtxtValorDevedorCoobrigado_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorDevedorCoobrigado_2.SelectedText = "";
            this.mtxtValorDevedorCoobrigado_2.SelectionLength = 0;
            this.mtxtValorDevedorCoobrigado_2.SelectionStart = 0;
            this.mtxtValorDevedorCoobrigado_2.ShortcutsEnabled = true;
            this.mtxtValorDevedorCoobrigado_2.Size = new System.Drawing.Size(214, 20);
            this.mtxtValorDevedorCoobrigado_2.TabIndex = 15;
            this.mtxtValorDevedorCoobrigado_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorDevedorCoobrigado_2.UseSelectable = true;
            this.mtxtValorDevedorCoobrigado_2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorDevedorCoobrigado_2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorDevedorCoobrigado_2.Leave += new System.EventHandler(this.mtxtValorDevedorCoobrigado_2_Leave);
            // 
            // txtDevedorCoobrigado_2
            // 
            this.txtDevedorCoobrigado_2.CustomButton.Image = null;
            this.txtDevedorCoobrigado_2.CustomButton.Location = new System.Drawing.Point(215, 2);
            this.txtDevedorCoobrigado_2.CustomButton.Name = "";
            this.txtDevedorCoobrigado_2.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDevedorCoobrigado_2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDevedorCoobrigado_2.CustomButton.TabIndex = 1;
            this.txtDevedorCoobrigado_2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDevedorCoobrigado_2.CustomButton.UseSelectable = true;
            this.txtDevedorCoobrigado_2.CustomButton.Visible = false;
            this.txtDevedorCoobrigado_2.Enabled = false;
            this.txtDevedorCoobrigado_2.Lines = new string[] {
        "Devedor ou coobrigado 2"};
            this.txtDevedorCoobrigado_2.Location = new System.Drawing.Point(9, 60);
            this.txtDevedorCoobrigado_2.MaxLength = 32767;
            this.txtDevedorCoobrigado_2.Name = "txtDevedorCoobrigado_2";
            this.txtDevedorCoobrigado_2.PasswordChar = '\0';
            this.txtDevedorCoobrigado_2.ReadOnly = true;
            this.txtDevedorCoobrigado_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDevedorCoobrigado_2.SelectedText = "";
            this.txtDevedorCoobrigado_2.SelectionLength = 0;
            this.txtDevedorCoobrigado_2.SelectionStart = 0;
            this.txtDevedorCoobrigado_2.ShortcutsEnabled = true;
            this.txtDevedorCoobrigado_2.Size = new System.Drawing.Size(233, 20);
            this.txtDevedorCoobrigado_2.TabIndex = 157;
            this.txtDevedorCoobrigado_2.Text = "Devedor ou coobrigado 2";
            this.txtDevedorCoobrigado_2.UseSelectable = true;
            this.txtDevedorCoobrigado_2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDevedorCoobrigado_2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblEscalaMoeda2
            // 
            this.lblEscalaMoeda2.AutoSize = true;
            this.lblEscalaMoeda2.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaMoeda2.Location = new System.Drawing.Point(501, 18);
            this.lblEscalaMoeda2.Name = "lblEscalaMoeda2";
            this.lblEscalaMoeda2.Size = new System.Drawing.Size(99, 15);
            this.lblEscalaMoeda2.TabIndex = 156;
            this.lblEscalaMoeda2.Text = "(ESCALA_MOEDA)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(386, 18);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(33, 15);
            this.label24.TabIndex = 155;
            this.label24.Tag = "21";
            this.label24.Text = "Valor";
            // 
            // mtxtValorDevedorCoobrigado_1
            // 
            this.mtxtValorDevedorCoobrigado_1.CustomButton.Image = null;
            this.mtxtValorDevedorCoobrigado_1.CustomButton.Location = new System.Drawing.Point(196, 2);
            this.mtxtValorDevedorCoobrigado_1.CustomButton.Name = "";
            this.mtxtValorDevedorCoobrigado_1.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorDevedorCoobrigado_1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorDevedorCoobrigado_1.CustomButton.TabIndex = 1;
            this.mtxtValorDevedorCoobrigado_1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorDevedorCoobrigado_1.CustomButton.UseSelectable = true;
            this.mtxtValorDevedorCoobrigado_1.CustomButton.Visible = false;
            this.mtxtValorDevedorCoobrigado_1.Lines = new string[0];
            this.mtxtValorDevedorCoobrigado_1.Location = new System.Drawing.Point(386, 34);
            this.mtxtValorDevedorCoobrigado_1.MaxLength = 16;
            this.mtxtValorDevedorCoobrigado_1.Name = "mtxtValorDevedorCoobrigado_1";
            this.mtxtValorDevedorCoobrigado_1.PasswordChar = '\0';
            this.mtxtValorDevedorCoobrigado_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorDevedorCoobrigado_1.SelectedText = "";
            this.mtxtValorDevedorCoobrigado_1.SelectionLength = 0;
            this.mtxtValorDevedorCoobrigado_1.SelectionStart = 0;
            this.mtxtValorDevedorCoobrigado_1.ShortcutsEnabled = true;
            this.mtxtValorDevedorCoobrigado_1.Size = new System.Drawing.Size(214, 20);
            this.mtxtValorDevedorCoobrigado_1.TabIndex = 14;
            this.mtxtValorDevedorCoobrigado_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorDevedorCoobrigado_1.UseSelectable = true;
            this.mtxtValorDevedorCoobrigado_1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorDevedorCoobrigado_1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorDevedorCoobrigado_1.Leave += new System.EventHandler(this.mtxtValorDevedorCoobrigado_1_Leave);
            // 
            // txtDevedorCoobrigado_1
            // 
            this.txtDevedorCoobrigado_1.CustomButton.Image = null;
            this.txtDevedorCoobrigado_1.CustomButton.Location = new System.Drawing.Point(215, 2);
            this.txtDevedorCoobrigado_1.CustomButton.Name = "";
            this.txtDevedorCoobrigado_1.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDevedorCoobrigado_1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDevedorCoobrigado_1.CustomButton.TabIndex = 1;
            this.txtDevedorCoobrigado_1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDevedorCoobrigado_1.CustomButton.UseSelectable = true;
            this.txtDevedorCoobrigado_1.CustomButton.Visible = false;
            this.txtDevedorCoobrigado_1.Enabled = false;
            this.txtDevedorCoobrigado_1.Lines = new string[] {
        "Devedor ou coobrigado 1"};
            this.txtDevedorCoobrigado_1.Location = new System.Drawing.Point(9, 34);
            this.txtDevedorCoobrigado_1.MaxLength = 32767;
            this.txtDevedorCoobrigado_1.Name = "txtDevedorCoobrigado_1";
            this.txtDevedorCoobrigado_1.PasswordChar = '\0';
            this.txtDevedorCoobrigado_1.ReadOnly = true;
            this.txtDevedorCoobrigado_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDevedorCoobrigado_1.SelectedText = "";
            this.txtDevedorCoobrigado_1.SelectionLength = 0;
            this.txtDevedorCoobrigado_1.SelectionStart = 0;
            this.txtDevedorCoobrigado_1.ShortcutsEnabled = true;
            this.txtDevedorCoobrigado_1.Size = new System.Drawing.Size(233, 20);
            this.txtDevedorCoobrigado_1.TabIndex = 152;
            this.txtDevedorCoobrigado_1.Text = "Devedor ou coobrigado 1";
            this.txtDevedorCoobrigado_1.UseSelectable = true;
            this.txtDevedorCoobrigado_1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDevedorCoobrigado_1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.mtxtValorDevedorCoobrigado_5);
            this.groupBox1.Controls.Add(this.txtDevedorCoobrigado_5);
            this.groupBox1.Controls.Add(this.mtxtValorDevedorCoobrigado_4);
            this.groupBox1.Controls.Add(this.txtDevedorCoobrigado_4);
            this.groupBox1.Controls.Add(this.mtxtValorDevedorCoobrigado_3);
            this.groupBox1.Controls.Add(this.txtDevedorCoobrigado_3);
            this.groupBox1.Controls.Add(this.mtxtValorDevedorCoobrigado_2);
            this.groupBox1.Controls.Add(this.txtDevedorCoobrigado_2);
            this.groupBox1.Controls.Add(this.lblEscalaMoeda2);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.mtxtValorDevedorCoobrigado_1);
            this.groupBox1.Controls.Add(this.txtDevedorCoobrigado_1);
            this.groupBox1.Location = new System.Drawing.Point(7, 695);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(720, 166);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "19";
            this.groupBox1.Text = "Devedores ou coobrigados que representavam mais de 20% da carteira de créditos vi" +
    "nculados à emissão ao final do período";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 16);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(39, 15);
            this.label16.TabIndex = 164;
            this.label16.Tag = "20";
            this.label16.Text = "Nome";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 324);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(156, 15);
            this.label11.TabIndex = 167;
            this.label11.Tag = "12";
            this.label11.Text = "Forma de Cálculo da Duration";
            // 
            // txtFormaCalculoDuration
            // 
            this.txtFormaCalculoDuration.CustomButton.Image = null;
            this.txtFormaCalculoDuration.CustomButton.Location = new System.Drawing.Point(680, 1);
            this.txtFormaCalculoDuration.CustomButton.Name = "";
            this.txtFormaCalculoDuration.CustomButton.Size = new System.Drawing.Size(39, 39);
            this.txtFormaCalculoDuration.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtFormaCalculoDuration.CustomButton.TabIndex = 1;
            this.txtFormaCalculoDuration.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtFormaCalculoDuration.CustomButton.UseSelectable = true;
            this.txtFormaCalculoDuration.CustomButton.Visible = false;
            this.txtFormaCalculoDuration.Lines = new string[0];
            this.txtFormaCalculoDuration.Location = new System.Drawing.Point(7, 342);
            this.txtFormaCalculoDuration.MaxLength = 500;
            this.txtFormaCalculoDuration.Multiline = true;
            this.txtFormaCalculoDuration.Name = "txtFormaCalculoDuration";
            this.txtFormaCalculoDuration.PasswordChar = '\0';
            this.txtFormaCalculoDuration.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFormaCalculoDuration.SelectedText = "";
            this.txtFormaCalculoDuration.SelectionLength = 0;
            this.txtFormaCalculoDuration.SelectionStart = 0;
            this.txtFormaCalculoDuration.ShortcutsEnabled = true;
            this.txtFormaCalculoDuration.Size = new System.Drawing.Size(720, 41);
            this.txtFormaCalculoDuration.TabIndex = 8;
            this.txtFormaCalculoDuration.UseSelectable = true;
            this.txtFormaCalculoDuration.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtFormaCalculoDuration.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtFormaCalculoDuration.Leave += new System.EventHandler(this.txtFormaCalculoDuration_Leave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.mtxtIndiceLoanToValue);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.mtxtDataLoanToValue);
            this.groupBox2.Location = new System.Drawing.Point(7, 618);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(720, 68);
            this.groupBox2.TabIndex = 168;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Loan to value (LTV) médio da carteira";
            // 
            // FormularioCadastroDadosOperacao
            // 
            this.Caption = "Cadastro Dados da Operação";
            this.ClientSize = new System.Drawing.Size(784, 750);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtFormaCalculoDuration);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtTaxasMediasIndexadoresCreditosVinculados);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtAgenteFiduciario);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDescricaoOutrosSegmentosCreditosVinculados);
            this.Controls.Add(this.cmbSegmentoCreditosVinculados);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTiposGarantiasCoobrigacaoTerceiros);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.cmbDurationCarteiraCreditosMes);
            this.Controls.Add(this.cmbDurationCarteiraCreditosAno);
            this.Controls.Add(this.txtTiposGarantias);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblMotivoReapresentacao);
            this.Controls.Add(this.txtInstituicoesCustodiantesCreditos);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblEscalaMoeda);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mtxtValorAquisicaoCreditos);
            this.Controls.Add(this.btnSalvar);
            this.Name = "FormularioCadastroDadosOperacao";
            this.Load += new System.EventHandler(this.FormularioCadastroEspecificacoesEmissaoESerie_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Apresentacao.Controles.ComboBoxPadrao cmbSegmentoCreditosVinculados;
        private MetroFramework.Controls.MetroLabel label12;
        private MetroFramework.Controls.MetroLabel label9;
        private MetroFramework.Controls.MetroLabel label8;
        private Apresentacao.Controles.TextBoxPadrao txtTiposGarantiasCoobrigacaoTerceiros;
        private MetroFramework.Controls.MetroLabel label30;
        private MetroFramework.Controls.MetroLabel label29;
        private Apresentacao.Controles.ComboBoxPadrao cmbDurationCarteiraCreditosMes;
        private Apresentacao.Controles.ComboBoxPadrao cmbDurationCarteiraCreditosAno;
        private Apresentacao.Controles.MaskedTextBoxData mtxtDataLoanToValue;
        private Apresentacao.Controles.TextBoxPadrao txtTiposGarantias;
        private MetroFramework.Controls.MetroLabel label6;
        private Apresentacao.Controles.TextBoxValor mtxtIndiceLoanToValue;
        private MetroFramework.Controls.MetroLabel lblMotivoReapresentacao;
        private Apresentacao.Controles.TextBoxPadrao txtInstituicoesCustodiantesCreditos;
        private MetroFramework.Controls.MetroLabel label5;
        private MetroFramework.Controls.MetroLabel label2;
        private MetroFramework.Controls.MetroLabel lblEscalaMoeda;
        private MetroFramework.Controls.MetroLabel label3;
        private Apresentacao.Controles.TextBoxNumerico mtxtValorAquisicaoCreditos;
        private Apresentacao.Controles.TextBoxPadrao txtDescricaoOutrosSegmentosCreditosVinculados;
        private MetroFramework.Controls.MetroLabel label7;
        private MetroFramework.Controls.MetroPanel panel2;
        private Apresentacao.Controles.TextBoxPadrao txtRegimeFiduciario;
        private MetroFramework.Controls.MetroLabel label13;
        private Apresentacao.Controles.TextBoxPadrao txtValorMobiliario;
        private MetroFramework.Controls.MetroLabel label28;
        private Apresentacao.Controles.TextBoxPadrao txtEmissaoSerie;
        private MetroFramework.Controls.MetroLabel label10;
        private MetroFramework.Controls.MetroLabel label14;
        private Apresentacao.Controles.TextBoxPadrao txtAgenteFiduciario;
        private MetroFramework.Controls.MetroLabel label15;
        private Apresentacao.Controles.TextBoxPadrao txtTaxasMediasIndexadoresCreditosVinculados;
        private Apresentacao.Controles.TextBoxNumerico mtxtValorDevedorCoobrigado_5;
        private Apresentacao.Controles.TextBoxPadrao txtDevedorCoobrigado_5;
        private Apresentacao.Controles.TextBoxNumerico mtxtValorDevedorCoobrigado_4;
        private Apresentacao.Controles.TextBoxPadrao txtDevedorCoobrigado_4;
        private Apresentacao.Controles.TextBoxNumerico mtxtValorDevedorCoobrigado_3;
        private Apresentacao.Controles.TextBoxPadrao txtDevedorCoobrigado_3;
        private Apresentacao.Controles.TextBoxNumerico mtxtValorDevedorCoobrigado_2;
        private Apresentacao.Controles.TextBoxPadrao txtDevedorCoobrigado_2;
        private MetroFramework.Controls.MetroLabel lblEscalaMoeda2;
        private MetroFramework.Controls.MetroLabel label24;
        private Apresentacao.Controles.TextBoxNumerico mtxtValorDevedorCoobrigado_1;
        private Apresentacao.Controles.TextBoxPadrao txtDevedorCoobrigado_1;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroLabel label11;
        private Apresentacao.Controles.TextBoxPadrao txtFormaCalculoDuration;
        private MetroFramework.Controls.MetroLabel label16;
        private System.Windows.Forms.GroupBox groupBox2;

    }
}
