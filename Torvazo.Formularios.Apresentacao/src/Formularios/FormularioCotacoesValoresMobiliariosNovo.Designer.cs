namespace Torvazo.Formularios.Apresentacao.Formularios
{
  partial class FormularioCotacoesValoresMobiliariosNovo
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
        this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
        this.cboExercicioSocial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
        this.cboClasseAcao = new System.Windows.Forms.ComboBox();
        this.lblClasseAcao = new MetroFramework.Controls.MetroLabel();
        this.cboEspecieAcao = new System.Windows.Forms.ComboBox();
        this.lblEspecieAcao = new MetroFramework.Controls.MetroLabel();
        this.cboValorMobiliario = new System.Windows.Forms.ComboBox();
        this.lblValorMobiliario = new MetroFramework.Controls.MetroLabel();
        this.cboMercadoNegociados = new System.Windows.Forms.ComboBox();
        this.lblMercadoNegociados = new MetroFramework.Controls.MetroLabel();
        this.lblValorMenor = new MetroFramework.Controls.MetroLabel();
        this.gdvCotacoes = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
        this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
        this.cboEntidadeAdministradora = new System.Windows.Forms.ComboBox();
        this.lblEntidadeAdministradora = new MetroFramework.Controls.MetroLabel();
        this.lblDescricaoOutrosValores = new MetroFramework.Controls.MetroLabel();
        this.txtDescricaoOutrosValores = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
        this.mtxtDataTerminoTrimestre = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
        this.lblDataTerminoInforme = new MetroFramework.Controls.MetroLabel();
        this.grbValores = new System.Windows.Forms.GroupBox();
        this.txtValorMediaCotacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
        this.lblValorMedioCotacao = new MetroFramework.Controls.MetroLabel();
        this.lblEscalaCotacao = new MetroFramework.Controls.MetroLabel();
        this.cboEscalaCotacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
        this.txtValorMenorCotacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
        this.txtValorMaiorCotacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
        this.lblValorMaior = new MetroFramework.Controls.MetroLabel();
        this.lblVolume = new MetroFramework.Controls.MetroLabel();
        this.lblMilUnidades = new MetroFramework.Controls.MetroLabel();
        this.txtQuantidade = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
        ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
        this.grbValores.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblExercicioSocial
        // 
        this.lblExercicioSocial.AutoSize = true;
        this.lblExercicioSocial.Location = new System.Drawing.Point(9, 6);
        this.lblExercicioSocial.Name = "lblExercicioSocial";
        this.lblExercicioSocial.Size = new System.Drawing.Size(105, 15);
        this.lblExercicioSocial.TabIndex = 161;
        this.lblExercicioSocial.Tag = "1";
        this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
        this.lblExercicioSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cboExercicioSocial
        // 
        this.cboExercicioSocial.FormattingEnabled = true;
        this.cboExercicioSocial.ItemHeight = 19;
        this.cboExercicioSocial.Location = new System.Drawing.Point(12, 24);
        this.cboExercicioSocial.Name = "cboExercicioSocial";
        this.cboExercicioSocial.Size = new System.Drawing.Size(261, 25);
        this.cboExercicioSocial.TabIndex = 1;
        this.cboExercicioSocial.UseSelectable = true;
        this.cboExercicioSocial.SelectedIndexChanged += new System.EventHandler(this.cboExercicioSocial_SelectedIndexChanged);
        // 
        // cboClasseAcao
        // 
        this.cboClasseAcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboClasseAcao.FormattingEnabled = true;
        this.cboClasseAcao.Location = new System.Drawing.Point(282, 115);
        this.cboClasseAcao.Name = "cboClasseAcao";
        this.cboClasseAcao.Size = new System.Drawing.Size(256, 21);
        this.cboClasseAcao.TabIndex = 7;
        this.cboClasseAcao.SelectedIndexChanged += new System.EventHandler(this.cboClasseAcao_SelectedIndexChanged);
        // 
        // lblClasseAcao
        // 
        this.lblClasseAcao.AutoSize = true;
        this.lblClasseAcao.Location = new System.Drawing.Point(279, 97);
        this.lblClasseAcao.Name = "lblClasseAcao";
        this.lblClasseAcao.Size = new System.Drawing.Size(164, 15);
        this.lblClasseAcao.TabIndex = 351;
        this.lblClasseAcao.Tag = "7";
        this.lblClasseAcao.Text = "CLASSE_ACAO_PREFERENCIAL";
        // 
        // cboEspecieAcao
        // 
        this.cboEspecieAcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboEspecieAcao.FormattingEnabled = true;
        this.cboEspecieAcao.Location = new System.Drawing.Point(12, 114);
        this.cboEspecieAcao.Name = "cboEspecieAcao";
        this.cboEspecieAcao.Size = new System.Drawing.Size(261, 21);
        this.cboEspecieAcao.TabIndex = 6;
        this.cboEspecieAcao.SelectedIndexChanged += new System.EventHandler(this.cboEspecieAcao_SelectedIndexChanged);
        // 
        // lblEspecieAcao
        // 
        this.lblEspecieAcao.AutoSize = true;
        this.lblEspecieAcao.Location = new System.Drawing.Point(12, 96);
        this.lblEspecieAcao.Name = "lblEspecieAcao";
        this.lblEspecieAcao.Size = new System.Drawing.Size(85, 15);
        this.lblEspecieAcao.TabIndex = 349;
        this.lblEspecieAcao.Tag = "6";
        this.lblEspecieAcao.Text = "ESPECIE_ACAO";
        // 
        // cboValorMobiliario
        // 
        this.cboValorMobiliario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboValorMobiliario.FormattingEnabled = true;
        this.cboValorMobiliario.Location = new System.Drawing.Point(12, 71);
        this.cboValorMobiliario.Name = "cboValorMobiliario";
        this.cboValorMobiliario.Size = new System.Drawing.Size(261, 21);
        this.cboValorMobiliario.TabIndex = 3;
        this.cboValorMobiliario.SelectedIndexChanged += new System.EventHandler(this.cboValorMobiliario_SelectedIndexChanged);
        // 
        // lblValorMobiliario
        // 
        this.lblValorMobiliario.AutoSize = true;
        this.lblValorMobiliario.Location = new System.Drawing.Point(11, 53);
        this.lblValorMobiliario.Name = "lblValorMobiliario";
        this.lblValorMobiliario.Size = new System.Drawing.Size(112, 15);
        this.lblValorMobiliario.TabIndex = 347;
        this.lblValorMobiliario.Tag = "3";
        this.lblValorMobiliario.Text = "VALOR_MOBILIARIO";
        // 
        // cboMercadoNegociados
        // 
        this.cboMercadoNegociados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboMercadoNegociados.FormattingEnabled = true;
        this.cboMercadoNegociados.Location = new System.Drawing.Point(280, 70);
        this.cboMercadoNegociados.Name = "cboMercadoNegociados";
        this.cboMercadoNegociados.Size = new System.Drawing.Size(258, 21);
        this.cboMercadoNegociados.TabIndex = 4;
        this.cboMercadoNegociados.SelectedIndexChanged += new System.EventHandler(this.cboMercadoNegociados_SelectedIndexChanged);
        // 
        // lblMercadoNegociados
        // 
        this.lblMercadoNegociados.AutoSize = true;
        this.lblMercadoNegociados.Location = new System.Drawing.Point(277, 53);
        this.lblMercadoNegociados.Name = "lblMercadoNegociados";
        this.lblMercadoNegociados.Size = new System.Drawing.Size(172, 15);
        this.lblMercadoNegociados.TabIndex = 353;
        this.lblMercadoNegociados.Tag = "4";
        this.lblMercadoNegociados.Text = "MERCADO_VALOR_MOBILIARIO";
        // 
        // lblValorMenor
        // 
        this.lblValorMenor.AutoSize = true;
        this.lblValorMenor.Location = new System.Drawing.Point(356, 24);
        this.lblValorMenor.Name = "lblValorMenor";
        this.lblValorMenor.Size = new System.Drawing.Size(148, 15);
        this.lblValorMenor.TabIndex = 362;
        this.lblValorMenor.Tag = "11";
        this.lblValorMenor.Text = "VALOR_MENOR_COTACAO";
        this.lblValorMenor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // gdvCotacoes
        // 
        this.gdvCotacoes.BackColor = System.Drawing.Color.Transparent;
        this.gdvCotacoes.DataGridDataSource = null;
        this.gdvCotacoes.EstaCarregando = false;
        this.gdvCotacoes.Location = new System.Drawing.Point(10, 264);
        this.gdvCotacoes.MensagemErro = "CERTEZA_EXCLUIR";
        this.gdvCotacoes.Name = "gdvCotacoes";
        this.gdvCotacoes.Size = new System.Drawing.Size(799, 295);
        this.gdvCotacoes.TabIndex = 11;
        this.gdvCotacoes.TituloMensagemErro = "EXCLUIR_ITEM";
        this.gdvCotacoes.UseSelectable = true;
        this.gdvCotacoes.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvCotacoes_DataGridRowSelected);
        // 
        // btnSalvar
        // 
        this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
        this.btnSalvar.ForeColor = System.Drawing.Color.White;
        this.btnSalvar.Location = new System.Drawing.Point(738, 565);
        this.btnSalvar.Name = "btnSalvar";
        this.btnSalvar.Size = new System.Drawing.Size(73, 23);
        this.btnSalvar.TabIndex = 12;
        this.btnSalvar.Tag = "12";
        this.btnSalvar.Text = "Salvar";
        this.btnSalvar.UseCustomBackColor = true;
        this.btnSalvar.UseCustomForeColor = true;
        this.btnSalvar.UseSelectable = true;
        this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
        // 
        // cboEntidadeAdministradora
        // 
        this.cboEntidadeAdministradora.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboEntidadeAdministradora.FormattingEnabled = true;
        this.cboEntidadeAdministradora.Location = new System.Drawing.Point(553, 69);
        this.cboEntidadeAdministradora.Name = "cboEntidadeAdministradora";
        this.cboEntidadeAdministradora.Size = new System.Drawing.Size(258, 21);
        this.cboEntidadeAdministradora.TabIndex = 5;
        this.cboEntidadeAdministradora.SelectedIndexChanged += new System.EventHandler(this.cboEntidadeAdministradora_SelectedIndexChanged);
        // 
        // lblEntidadeAdministradora
        // 
        this.lblEntidadeAdministradora.AutoSize = true;
        this.lblEntidadeAdministradora.Location = new System.Drawing.Point(550, 51);
        this.lblEntidadeAdministradora.Name = "lblEntidadeAdministradora";
        this.lblEntidadeAdministradora.Size = new System.Drawing.Size(166, 15);
        this.lblEntidadeAdministradora.TabIndex = 366;
        this.lblEntidadeAdministradora.Tag = "5";
        this.lblEntidadeAdministradora.Text = "ENTIDADE_ADMINISTRADORA";
        // 
        // lblDescricaoOutrosValores
        // 
        this.lblDescricaoOutrosValores.AutoSize = true;
        this.lblDescricaoOutrosValores.Location = new System.Drawing.Point(550, 98);
        this.lblDescricaoOutrosValores.Name = "lblDescricaoOutrosValores";
        this.lblDescricaoOutrosValores.Size = new System.Drawing.Size(246, 15);
        this.lblDescricaoOutrosValores.TabIndex = 369;
        this.lblDescricaoOutrosValores.Tag = "8";
        this.lblDescricaoOutrosValores.Text = "DESCRICAO_OUTROS_VALORES_MOBILIARIOS";
        this.lblDescricaoOutrosValores.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtDescricaoOutrosValores
        // 
        // 
        // 
        // 
        this.txtDescricaoOutrosValores.CustomButton.Image = null;
        this.txtDescricaoOutrosValores.CustomButton.Location = new System.Drawing.Point(240, 2);
        this.txtDescricaoOutrosValores.CustomButton.Name = "";
        this.txtDescricaoOutrosValores.CustomButton.Size = new System.Drawing.Size(15, 15);
        this.txtDescricaoOutrosValores.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtDescricaoOutrosValores.CustomButton.TabIndex = 1;
        this.txtDescricaoOutrosValores.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtDescricaoOutrosValores.CustomButton.UseSelectable = true;
        this.txtDescricaoOutrosValores.CustomButton.Visible = false;
        this.txtDescricaoOutrosValores.Lines = new string[0];
        this.txtDescricaoOutrosValores.Location = new System.Drawing.Point(553, 116);
        this.txtDescricaoOutrosValores.MaxLength = 100;
        this.txtDescricaoOutrosValores.Name = "txtDescricaoOutrosValores";
        this.txtDescricaoOutrosValores.PasswordChar = '\0';
        this.txtDescricaoOutrosValores.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtDescricaoOutrosValores.SelectedText = "";
        this.txtDescricaoOutrosValores.SelectionLength = 0;
        this.txtDescricaoOutrosValores.SelectionStart = 0;
        this.txtDescricaoOutrosValores.ShortcutsEnabled = true;
        this.txtDescricaoOutrosValores.Size = new System.Drawing.Size(258, 20);
        this.txtDescricaoOutrosValores.TabIndex = 8;
        this.txtDescricaoOutrosValores.UseSelectable = true;
        this.txtDescricaoOutrosValores.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtDescricaoOutrosValores.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtDescricaoOutrosValores.Leave += new System.EventHandler(this.txtDescricaoOutrosValores_Leave);
        this.txtDescricaoOutrosValores.TextChanged += new System.EventHandler(this.txtDescricaoOutrosValores_TextChanged);
        // 
        // mtxtDataTerminoTrimestre
        // 
        this.mtxtDataTerminoTrimestre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.mtxtDataTerminoTrimestre.Location = new System.Drawing.Point(282, 26);
        this.mtxtDataTerminoTrimestre.Mask = "00/00/0000";
        this.mtxtDataTerminoTrimestre.Name = "mtxtDataTerminoTrimestre";
        this.mtxtDataTerminoTrimestre.Size = new System.Drawing.Size(83, 22);
        this.mtxtDataTerminoTrimestre.TabIndex = 2;
        this.mtxtDataTerminoTrimestre.ValidatingType = typeof(System.DateTime);
        this.mtxtDataTerminoTrimestre.Leave += new System.EventHandler(this.mtxtDataTerminoTrimestre_Leave);
        // 
        // lblDataTerminoInforme
        // 
        this.lblDataTerminoInforme.AutoSize = true;
        this.lblDataTerminoInforme.Location = new System.Drawing.Point(279, 6);
        this.lblDataTerminoInforme.Name = "lblDataTerminoInforme";
        this.lblDataTerminoInforme.Size = new System.Drawing.Size(154, 15);
        this.lblDataTerminoInforme.TabIndex = 373;
        this.lblDataTerminoInforme.Tag = "2";
        this.lblDataTerminoInforme.Text = "DATA_TERMINO_TRIMESTRE";
        this.lblDataTerminoInforme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // grbValores
        // 
        this.grbValores.Controls.Add(this.txtValorMediaCotacao);
        this.grbValores.Controls.Add(this.lblValorMedioCotacao);
        this.grbValores.Controls.Add(this.lblEscalaCotacao);
        this.grbValores.Controls.Add(this.cboEscalaCotacao);
        this.grbValores.Controls.Add(this.txtValorMenorCotacao);
        this.grbValores.Controls.Add(this.txtValorMaiorCotacao);
        this.grbValores.Controls.Add(this.lblValorMaior);
        this.grbValores.Controls.Add(this.lblValorMenor);
        this.grbValores.Location = new System.Drawing.Point(12, 188);
        this.grbValores.Name = "grbValores";
        this.grbValores.Size = new System.Drawing.Size(790, 70);
        this.grbValores.TabIndex = 10;
        this.grbValores.TabStop = false;
        this.grbValores.Tag = "16";
        this.grbValores.Text = "COTACAO";
        // 
        // txtValorMediaCotacao
        // 
        this.txtValorMediaCotacao.CasasDecimais = 2;
        // 
        // 
        // 
        this.txtValorMediaCotacao.CustomButton.Image = null;
        this.txtValorMediaCotacao.CustomButton.Location = new System.Drawing.Point(140, 2);
        this.txtValorMediaCotacao.CustomButton.Name = "";
        this.txtValorMediaCotacao.CustomButton.Size = new System.Drawing.Size(15, 15);
        this.txtValorMediaCotacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtValorMediaCotacao.CustomButton.TabIndex = 1;
        this.txtValorMediaCotacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtValorMediaCotacao.CustomButton.UseSelectable = true;
        this.txtValorMediaCotacao.CustomButton.Visible = false;
        this.txtValorMediaCotacao.Lines = new string[] {
        "0,00"};
        this.txtValorMediaCotacao.Location = new System.Drawing.Point(538, 41);
        this.txtValorMediaCotacao.MaxLength = 20;
        this.txtValorMediaCotacao.Name = "txtValorMediaCotacao";
        this.txtValorMediaCotacao.PasswordChar = '\0';
        this.txtValorMediaCotacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtValorMediaCotacao.SelectedText = "";
        this.txtValorMediaCotacao.SelectionLength = 0;
        this.txtValorMediaCotacao.SelectionStart = 0;
        this.txtValorMediaCotacao.ShortcutsEnabled = true;
        this.txtValorMediaCotacao.Size = new System.Drawing.Size(158, 20);
        this.txtValorMediaCotacao.TabIndex = 3;
        this.txtValorMediaCotacao.Text = "0,00";
        this.txtValorMediaCotacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtValorMediaCotacao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComCasasDecimais;
        this.txtValorMediaCotacao.UseSelectable = true;
        this.txtValorMediaCotacao.ValorMaximo = new decimal(new int[] {
        -1,
        -1,
        -1,
        0});
        this.txtValorMediaCotacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtValorMediaCotacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtValorMediaCotacao.TextChanged += new System.EventHandler(this.txtValorMediaCotacao_TextChanged);
        this.txtValorMediaCotacao.Leave += new System.EventHandler(this.txtValorMediaCotacao_Leave);
        // 
        // lblValorMedioCotacao
        // 
        this.lblValorMedioCotacao.AutoSize = true;
        this.lblValorMedioCotacao.Location = new System.Drawing.Point(535, 24);
        this.lblValorMedioCotacao.Name = "lblValorMedioCotacao";
        this.lblValorMedioCotacao.Size = new System.Drawing.Size(143, 15);
        this.lblValorMedioCotacao.TabIndex = 372;
        this.lblValorMedioCotacao.Tag = "17";
        this.lblValorMedioCotacao.Text = "VALOR_MEDIO_COTACAO";
        this.lblValorMedioCotacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblEscalaCotacao
        // 
        this.lblEscalaCotacao.AutoSize = true;
        this.lblEscalaCotacao.Location = new System.Drawing.Point(6, 24);
        this.lblEscalaCotacao.Name = "lblEscalaCotacao";
        this.lblEscalaCotacao.Size = new System.Drawing.Size(104, 15);
        this.lblEscalaCotacao.TabIndex = 370;
        this.lblEscalaCotacao.Tag = "13";
        this.lblEscalaCotacao.Text = "ESCALA COTACAO";
        this.lblEscalaCotacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cboEscalaCotacao
        // 
        this.cboEscalaCotacao.FormattingEnabled = true;
        this.cboEscalaCotacao.ItemHeight = 19;
        this.cboEscalaCotacao.Location = new System.Drawing.Point(6, 40);
        this.cboEscalaCotacao.Name = "cboEscalaCotacao";
        this.cboEscalaCotacao.Size = new System.Drawing.Size(158, 25);
        this.cboEscalaCotacao.TabIndex = 0;
        this.cboEscalaCotacao.UseSelectable = true;
        // 
        // txtValorMenorCotacao
        // 
        this.txtValorMenorCotacao.CasasDecimais = 2;
        // 
        // 
        // 
        this.txtValorMenorCotacao.CustomButton.Image = null;
        this.txtValorMenorCotacao.CustomButton.Location = new System.Drawing.Point(140, 2);
        this.txtValorMenorCotacao.CustomButton.Name = "";
        this.txtValorMenorCotacao.CustomButton.Size = new System.Drawing.Size(15, 15);
        this.txtValorMenorCotacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtValorMenorCotacao.CustomButton.TabIndex = 1;
        this.txtValorMenorCotacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtValorMenorCotacao.CustomButton.UseSelectable = true;
        this.txtValorMenorCotacao.CustomButton.Visible = false;
        this.txtValorMenorCotacao.Lines = new string[] {
        "0,00"};
        this.txtValorMenorCotacao.Location = new System.Drawing.Point(359, 41);
        this.txtValorMenorCotacao.MaxLength = 20;
        this.txtValorMenorCotacao.Name = "txtValorMenorCotacao";
        this.txtValorMenorCotacao.PasswordChar = '\0';
        this.txtValorMenorCotacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtValorMenorCotacao.SelectedText = "";
        this.txtValorMenorCotacao.SelectionLength = 0;
        this.txtValorMenorCotacao.SelectionStart = 0;
        this.txtValorMenorCotacao.ShortcutsEnabled = true;
        this.txtValorMenorCotacao.Size = new System.Drawing.Size(158, 20);
        this.txtValorMenorCotacao.TabIndex = 2;
        this.txtValorMenorCotacao.Text = "0,00";
        this.txtValorMenorCotacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtValorMenorCotacao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComCasasDecimais;
        this.txtValorMenorCotacao.UseSelectable = true;
        this.txtValorMenorCotacao.ValorMaximo = new decimal(new int[] {
        -1,
        -1,
        -1,
        0});
        this.txtValorMenorCotacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtValorMenorCotacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtValorMenorCotacao.TextChanged += new System.EventHandler(this.txtValorMenorCotacao_TextChanged);
        this.txtValorMenorCotacao.Leave += new System.EventHandler(this.txtValorMenorCotacao_Leave);
        // 
        // txtValorMaiorCotacao
        // 
        this.txtValorMaiorCotacao.CasasDecimais = 2;
        // 
        // 
        // 
        this.txtValorMaiorCotacao.CustomButton.Image = null;
        this.txtValorMaiorCotacao.CustomButton.Location = new System.Drawing.Point(140, 2);
        this.txtValorMaiorCotacao.CustomButton.Name = "";
        this.txtValorMaiorCotacao.CustomButton.Size = new System.Drawing.Size(15, 15);
        this.txtValorMaiorCotacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtValorMaiorCotacao.CustomButton.TabIndex = 1;
        this.txtValorMaiorCotacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtValorMaiorCotacao.CustomButton.UseSelectable = true;
        this.txtValorMaiorCotacao.CustomButton.Visible = false;
        this.txtValorMaiorCotacao.Lines = new string[] {
        "0,00"};
        this.txtValorMaiorCotacao.Location = new System.Drawing.Point(183, 41);
        this.txtValorMaiorCotacao.MaxLength = 20;
        this.txtValorMaiorCotacao.Name = "txtValorMaiorCotacao";
        this.txtValorMaiorCotacao.PasswordChar = '\0';
        this.txtValorMaiorCotacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtValorMaiorCotacao.SelectedText = "";
        this.txtValorMaiorCotacao.SelectionLength = 0;
        this.txtValorMaiorCotacao.SelectionStart = 0;
        this.txtValorMaiorCotacao.ShortcutsEnabled = true;
        this.txtValorMaiorCotacao.Size = new System.Drawing.Size(158, 20);
        this.txtValorMaiorCotacao.TabIndex = 1;
        this.txtValorMaiorCotacao.Text = "0,00";
        this.txtValorMaiorCotacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtValorMaiorCotacao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComCasasDecimais;
        this.txtValorMaiorCotacao.UseSelectable = true;
        this.txtValorMaiorCotacao.ValorMaximo = new decimal(new int[] {
        -1,
        -1,
        -1,
        0});
        this.txtValorMaiorCotacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtValorMaiorCotacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtValorMaiorCotacao.TextChanged += new System.EventHandler(this.txtValorMaiorCotacao_TextChanged);
        this.txtValorMaiorCotacao.Leave += new System.EventHandler(this.txtValorMaiorCotacao_Leave);
        // 
        // lblValorMaior
        // 
        this.lblValorMaior.AutoSize = true;
        this.lblValorMaior.Location = new System.Drawing.Point(180, 24);
        this.lblValorMaior.Name = "lblValorMaior";
        this.lblValorMaior.Size = new System.Drawing.Size(144, 15);
        this.lblValorMaior.TabIndex = 368;
        this.lblValorMaior.Tag = "10";
        this.lblValorMaior.Text = "VALOR_MAIOR_COTACAO";
        this.lblValorMaior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblVolume
        // 
        this.lblVolume.AutoSize = true;
        this.lblVolume.Location = new System.Drawing.Point(11, 145);
        this.lblVolume.Name = "lblVolume";
        this.lblVolume.Size = new System.Drawing.Size(124, 15);
        this.lblVolume.TabIndex = 376;
        this.lblVolume.Tag = "9";
        this.lblVolume.Text = "VOLUME_NEGOCIADO";
        this.lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblMilUnidades
        // 
        this.lblMilUnidades.AutoSize = true;
        this.lblMilUnidades.ForeColor = System.Drawing.Color.Red;
        this.lblMilUnidades.Location = new System.Drawing.Point(159, 145);
        this.lblMilUnidades.Name = "lblMilUnidades";
        this.lblMilUnidades.Size = new System.Drawing.Size(112, 15);
        this.lblMilUnidades.TabIndex = 378;
        this.lblMilUnidades.Tag = "1_1_4_5";
        this.lblMilUnidades.Text = "(MIL) ou (UNIDADES)";
        this.lblMilUnidades.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // txtQuantidade
        // 
        this.txtQuantidade.CasasDecimais = 2;
        // 
        // 
        // 
        this.txtQuantidade.CustomButton.Image = null;
        this.txtQuantidade.CustomButton.Location = new System.Drawing.Point(243, 2);
        this.txtQuantidade.CustomButton.Name = "";
        this.txtQuantidade.CustomButton.Size = new System.Drawing.Size(15, 15);
        this.txtQuantidade.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtQuantidade.CustomButton.TabIndex = 1;
        this.txtQuantidade.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtQuantidade.CustomButton.UseSelectable = true;
        this.txtQuantidade.CustomButton.Visible = false;
        this.txtQuantidade.Lines = new string[] {
        "0"};
        this.txtQuantidade.Location = new System.Drawing.Point(10, 163);
        this.txtQuantidade.MaxLength = 20;
        this.txtQuantidade.Name = "txtQuantidade";
        this.txtQuantidade.PasswordChar = '\0';
        this.txtQuantidade.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtQuantidade.SelectedText = "";
        this.txtQuantidade.SelectionLength = 0;
        this.txtQuantidade.SelectionStart = 0;
        this.txtQuantidade.ShortcutsEnabled = true;
        this.txtQuantidade.Size = new System.Drawing.Size(261, 20);
        this.txtQuantidade.TabIndex = 9;
        this.txtQuantidade.Text = "0";
        this.txtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtQuantidade.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ComCasasDecimais;
        this.txtQuantidade.UseSelectable = true;
        this.txtQuantidade.ValorMaximo = new decimal(new int[] {
        -1,
        -1,
        -1,
        0});
        this.txtQuantidade.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtQuantidade.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtQuantidade.TextChanged += new System.EventHandler(this.txtQuantidade_TextChanged);
        this.txtQuantidade.Leave += new System.EventHandler(this.txtQuantidade_Leave);
        // 
        // FormularioCotacoesValoresMobiliariosNovo
        // 
        this.Caption = "COTACOES_VALORES_MOBILIARIOS";
        this.ClientSize = new System.Drawing.Size(823, 596);
        this.Controls.Add(this.txtQuantidade);
        this.Controls.Add(this.lblMilUnidades);
        this.Controls.Add(this.lblVolume);
        this.Controls.Add(this.grbValores);
        this.Controls.Add(this.mtxtDataTerminoTrimestre);
        this.Controls.Add(this.lblDataTerminoInforme);
        this.Controls.Add(this.lblDescricaoOutrosValores);
        this.Controls.Add(this.txtDescricaoOutrosValores);
        this.Controls.Add(this.cboEntidadeAdministradora);
        this.Controls.Add(this.lblEntidadeAdministradora);
        this.Controls.Add(this.gdvCotacoes);
        this.Controls.Add(this.btnSalvar);
        this.Controls.Add(this.cboMercadoNegociados);
        this.Controls.Add(this.lblMercadoNegociados);
        this.Controls.Add(this.cboClasseAcao);
        this.Controls.Add(this.lblClasseAcao);
        this.Controls.Add(this.cboEspecieAcao);
        this.Controls.Add(this.lblEspecieAcao);
        this.Controls.Add(this.cboValorMobiliario);
        this.Controls.Add(this.lblValorMobiliario);
        this.Controls.Add(this.lblExercicioSocial);
        this.Controls.Add(this.cboExercicioSocial);
        this.Name = "FormularioCotacoesValoresMobiliariosNovo";
        this.Load += new System.EventHandler(this.FormularioCotacoesValoresMobiliarios_Load);
        ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
        this.grbValores.ResumeLayout(false);
        this.grbValores.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private MetroFramework.Controls.MetroLabel lblExercicioSocial;
    private Controles.ComboBoxPadrao cboExercicioSocial;
    private System.Windows.Forms.ComboBox cboClasseAcao;
    private MetroFramework.Controls.MetroLabel lblClasseAcao;
    private System.Windows.Forms.ComboBox cboEspecieAcao;
    private MetroFramework.Controls.MetroLabel lblEspecieAcao;
    private System.Windows.Forms.ComboBox cboValorMobiliario;
    private MetroFramework.Controls.MetroLabel lblValorMobiliario;
    private System.Windows.Forms.ComboBox cboMercadoNegociados;
    private MetroFramework.Controls.MetroLabel lblMercadoNegociados;
    private MetroFramework.Controls.MetroLabel lblValorMenor;
    private Controles.GridViewCustomizado gdvCotacoes;
    private Controles.ButtonPadrao btnSalvar;
    private System.Windows.Forms.ComboBox cboEntidadeAdministradora;
    private MetroFramework.Controls.MetroLabel lblEntidadeAdministradora;
    private MetroFramework.Controls.MetroLabel lblDescricaoOutrosValores;
    private Controles.TextBoxPadrao txtDescricaoOutrosValores;
    private Controles.MaskedTextBoxData mtxtDataTerminoTrimestre;
    private MetroFramework.Controls.MetroLabel lblDataTerminoInforme;
    private System.Windows.Forms.GroupBox grbValores;
    private MetroFramework.Controls.MetroLabel lblValorMaior;
    private MetroFramework.Controls.MetroLabel lblVolume;
    private MetroFramework.Controls.MetroLabel lblMilUnidades;
    private Controles.TextBoxValor txtQuantidade;
    private Controles.TextBoxValor txtValorMaiorCotacao;
    private Controles.TextBoxValor txtValorMenorCotacao;
    private MetroFramework.Controls.MetroLabel lblEscalaCotacao;
    private Controles.ComboBoxPadrao cboEscalaCotacao;
    private Controles.TextBoxValor txtValorMediaCotacao;
    private MetroFramework.Controls.MetroLabel lblValorMedioCotacao;
  }
}
