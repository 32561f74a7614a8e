namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRENovo
    {
        private void InitializeComponent()
        {
            this.tvwMenu = new System.Windows.Forms.TreeView();
            this.tvwMenu2 = new System.Windows.Forms.TreeView();
            this.grpDetalhamentoClasseAcao = new System.Windows.Forms.GroupBox();
            this.dtgListaAcoes = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.mtxtPercentualAcoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblEscalaQuantidadeAcoes = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidadeAcoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.cboClasseAcao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblPercentualAcoes = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcoes = new MetroFramework.Controls.MetroLabel();
            this.lblClasseAcao = new MetroFramework.Controls.MetroLabel();
            this.grpDetalhamentoAcoes = new System.Windows.Forms.GroupBox();
            this.mtxtPercentualTotalAcoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtPercentualAcoesPreferenciais = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtPercentualAcoesOrdinarias = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblPercentualTotalAcoes = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeTotalAcoes = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidadeTotalAcoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblPercentualAcoesPreferenciais = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeAcoesPreferenciais = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidadeAcoesPreferenciais = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblPercentualAcoesOrdinarias = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeAcoesOrdinarias = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidadeAcoesOrdinarias = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblQuantidadeTotalAcoes = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcoesPreferenciais = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcoesOrdinarias = new MetroFramework.Controls.MetroLabel();
            this.grpbAcionista = new System.Windows.Forms.GroupBox();
            this.txtNomeAcionista = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblDataUltimaAlteracao = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataUltimaAlteracao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataComposicaoCapitalSocial = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataComposicaoCapitalSocial = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.cboControlador = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblAcionistaEControlador = new MetroFramework.Controls.MetroLabel();
            this.cboParticipante = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblParticipaAcordo = new MetroFramework.Controls.MetroLabel();
            this.txtNacionalidade = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtUF = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblUF = new MetroFramework.Controls.MetroLabel();
            this.grpTipoPessoa = new System.Windows.Forms.GroupBox();
            this.rdbPessoaFisica = new MetroFramework.Controls.MetroRadioButton();
            this.rdbPessoaJuridica = new MetroFramework.Controls.MetroRadioButton();
            this.mtxtCpfCnpj = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj();
            this.lblNomeAcionista = new MetroFramework.Controls.MetroLabel();
            this.lblNacionalidade = new MetroFramework.Controls.MetroLabel();
            this.lblCpfCnpjAcionista = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlFormulario = new MetroFramework.Controls.MetroPanel();
            this.dtgListaAcionistas = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpDetalhamentoClasseAcao.SuspendLayout();
            this.grpDetalhamentoAcoes.SuspendLayout();
            this.grpbAcionista.SuspendLayout();
            this.grpTipoPessoa.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlFormulario.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvwMenu
            // 
            this.tvwMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvwMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMenu.HideSelection = false;
            this.tvwMenu.Location = new System.Drawing.Point(0, 0);
            this.tvwMenu.Name = "tvwMenu";
            this.tvwMenu.Size = new System.Drawing.Size(199, 700);
            this.tvwMenu.TabIndex = 6;
            this.tvwMenu.Visible = false;
            this.tvwMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwMenu_AfterSelect);
            // 
            // tvwMenu2
            // 
            this.tvwMenu2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvwMenu2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMenu2.HideSelection = false;
            this.tvwMenu2.Location = new System.Drawing.Point(0, 0);
            this.tvwMenu2.Name = "tvwMenu2";
            this.tvwMenu2.Size = new System.Drawing.Size(199, 700);
            this.tvwMenu2.TabIndex = 6;
            this.tvwMenu2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwMenu_AfterSelect);
            // 
            // grpDetalhamentoClasseAcao
            // 
            this.grpDetalhamentoClasseAcao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpDetalhamentoClasseAcao.Controls.Add(this.dtgListaAcoes);
            this.grpDetalhamentoClasseAcao.Controls.Add(this.mtxtPercentualAcoes);
            this.grpDetalhamentoClasseAcao.Controls.Add(this.lblEscalaQuantidadeAcoes);
            this.grpDetalhamentoClasseAcao.Controls.Add(this.mtxtQuantidadeAcoes);
            this.grpDetalhamentoClasseAcao.Controls.Add(this.cboClasseAcao);
            this.grpDetalhamentoClasseAcao.Controls.Add(this.lblPercentualAcoes);
            this.grpDetalhamentoClasseAcao.Controls.Add(this.lblQuantidadeAcoes);
            this.grpDetalhamentoClasseAcao.Controls.Add(this.lblClasseAcao);
            this.grpDetalhamentoClasseAcao.Location = new System.Drawing.Point(3, 472);
            this.grpDetalhamentoClasseAcao.Name = "grpDetalhamentoClasseAcao";
            this.grpDetalhamentoClasseAcao.Size = new System.Drawing.Size(695, 241);
            this.grpDetalhamentoClasseAcao.TabIndex = 3;
            this.grpDetalhamentoClasseAcao.TabStop = false;
            this.grpDetalhamentoClasseAcao.Tag = "20";
            this.grpDetalhamentoClasseAcao.Text = "DETALHAMENTO_POR_CLASSE_ACOES";
            // 
            // dtgListaAcoes
            // 
            this.dtgListaAcoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtgListaAcoes.BackColor = System.Drawing.Color.Transparent;
            this.dtgListaAcoes.DataGridDataSource = null;
            this.dtgListaAcoes.EstaCarregando = false;
            this.dtgListaAcoes.Location = new System.Drawing.Point(9, 60);
            this.dtgListaAcoes.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgListaAcoes.Name = "dtgListaAcoes";
            this.dtgListaAcoes.Size = new System.Drawing.Size(680, 172);
            this.dtgListaAcoes.TabIndex = 206;
            this.dtgListaAcoes.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dtgListaAcoes.UseSelectable = true;
            this.dtgListaAcoes.BotaoIncluirClick += new System.EventHandler(this.dtgListaAcoes_BotaoIncluirClick);
            this.dtgListaAcoes.BotaoExcluirClick += new System.EventHandler(this.dtgListaAcoes_BotaoExcluirClick);
            this.dtgListaAcoes.BotaoSalvarClick += new System.EventHandler(this.dtgListaAcoes_BotaoSalvarClick);
            this.dtgListaAcoes.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgListaAcoes_DataGridCellClick);
            this.dtgListaAcoes.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dtgListaAcoes_DataGridRowSelected);
            // 
            // mtxtPercentualAcoes
            // 
            this.mtxtPercentualAcoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.mtxtPercentualAcoes.CasasDecimais = 6;
            // 
            // 
            // 
            this.mtxtPercentualAcoes.CustomButton.Image = null;
            this.mtxtPercentualAcoes.CustomButton.Location = new System.Drawing.Point(140, 2);
            this.mtxtPercentualAcoes.CustomButton.Name = "";
            this.mtxtPercentualAcoes.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtPercentualAcoes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtPercentualAcoes.CustomButton.TabIndex = 1;
            this.mtxtPercentualAcoes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtPercentualAcoes.CustomButton.UseSelectable = true;
            this.mtxtPercentualAcoes.CustomButton.Visible = false;
            this.mtxtPercentualAcoes.Lines = new string[] {
        "0,000000"};
            this.mtxtPercentualAcoes.Location = new System.Drawing.Point(529, 36);
            this.mtxtPercentualAcoes.MaxLength = 16;
            this.mtxtPercentualAcoes.Name = "mtxtPercentualAcoes";
            this.mtxtPercentualAcoes.PasswordChar = '\0';
            this.mtxtPercentualAcoes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPercentualAcoes.SelectedText = "";
            this.mtxtPercentualAcoes.SelectionLength = 0;
            this.mtxtPercentualAcoes.SelectionStart = 0;
            this.mtxtPercentualAcoes.ShortcutsEnabled = true;
            this.mtxtPercentualAcoes.Size = new System.Drawing.Size(158, 20);
            this.mtxtPercentualAcoes.TabIndex = 2;
            this.mtxtPercentualAcoes.Text = "0,000000";
            this.mtxtPercentualAcoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualAcoes.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Percentual;
            this.mtxtPercentualAcoes.UseSelectable = true;
            this.mtxtPercentualAcoes.ValorMaximo = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mtxtPercentualAcoes.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtPercentualAcoes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtPercentualAcoes.Leave += new System.EventHandler(this.mtxtPercentualAcoes_Leave);
            // 
            // lblEscalaQuantidadeAcoes
            // 
            this.lblEscalaQuantidadeAcoes.AutoSize = true;
            this.lblEscalaQuantidadeAcoes.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcoes.Location = new System.Drawing.Point(371, 40);
            this.lblEscalaQuantidadeAcoes.Name = "lblEscalaQuantidadeAcoes";
            this.lblEscalaQuantidadeAcoes.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeAcoes.TabIndex = 202;
            this.lblEscalaQuantidadeAcoes.Text = "(MIL) ou (UNIDADES)";
            // 
            // mtxtQuantidadeAcoes
            // 
            // 
            // 
            // 
            this.mtxtQuantidadeAcoes.CustomButton.Image = null;
            this.mtxtQuantidadeAcoes.CustomButton.Location = new System.Drawing.Point(125, 2);
            this.mtxtQuantidadeAcoes.CustomButton.Name = "";
            this.mtxtQuantidadeAcoes.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeAcoes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeAcoes.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeAcoes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeAcoes.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeAcoes.CustomButton.Visible = false;
            this.mtxtQuantidadeAcoes.Lines = new string[] {
        "0"};
            this.mtxtQuantidadeAcoes.Location = new System.Drawing.Point(218, 36);
            this.mtxtQuantidadeAcoes.MaxLength = 19;
            this.mtxtQuantidadeAcoes.Name = "mtxtQuantidadeAcoes";
            this.mtxtQuantidadeAcoes.PasswordChar = '\0';
            this.mtxtQuantidadeAcoes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeAcoes.SelectedText = "";
            this.mtxtQuantidadeAcoes.SelectionLength = 0;
            this.mtxtQuantidadeAcoes.SelectionStart = 0;
            this.mtxtQuantidadeAcoes.ShortcutsEnabled = true;
            this.mtxtQuantidadeAcoes.Size = new System.Drawing.Size(143, 20);
            this.mtxtQuantidadeAcoes.TabIndex = 1;
            this.mtxtQuantidadeAcoes.Text = "0";
            this.mtxtQuantidadeAcoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeAcoes.UseSelectable = true;
            this.mtxtQuantidadeAcoes.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeAcoes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeAcoes.Leave += new System.EventHandler(this.mtxtQuantidadeAcoes_Leave);
            // 
            // cboClasseAcao
            // 
            this.cboClasseAcao.FormattingEnabled = true;
            this.cboClasseAcao.ItemHeight = 19;
            this.cboClasseAcao.Location = new System.Drawing.Point(8, 36);
            this.cboClasseAcao.Name = "cboClasseAcao";
            this.cboClasseAcao.Size = new System.Drawing.Size(179, 25);
            this.cboClasseAcao.TabIndex = 0;
            this.cboClasseAcao.UseSelectable = true;
            this.cboClasseAcao.Leave += new System.EventHandler(this.cboClasseAcao_Leave);
            // 
            // lblPercentualAcoes
            // 
            this.lblPercentualAcoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblPercentualAcoes.AutoSize = true;
            this.lblPercentualAcoes.Location = new System.Drawing.Point(471, 20);
            this.lblPercentualAcoes.Name = "lblPercentualAcoes";
            this.lblPercentualAcoes.Size = new System.Drawing.Size(117, 15);
            this.lblPercentualAcoes.TabIndex = 204;
            this.lblPercentualAcoes.Tag = "23";
            this.lblPercentualAcoes.Text = "PERCENTUAL_ACOES";
            this.lblPercentualAcoes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblQuantidadeAcoes
            // 
            this.lblQuantidadeAcoes.AutoSize = true;
            this.lblQuantidadeAcoes.Location = new System.Drawing.Point(215, 20);
            this.lblQuantidadeAcoes.Name = "lblQuantidadeAcoes";
            this.lblQuantidadeAcoes.Size = new System.Drawing.Size(121, 15);
            this.lblQuantidadeAcoes.TabIndex = 201;
            this.lblQuantidadeAcoes.Tag = "22";
            this.lblQuantidadeAcoes.Text = "QUANTIDADE_ACOES";
            this.lblQuantidadeAcoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClasseAcao
            // 
            this.lblClasseAcao.AutoSize = true;
            this.lblClasseAcao.Location = new System.Drawing.Point(6, 20);
            this.lblClasseAcao.Name = "lblClasseAcao";
            this.lblClasseAcao.Size = new System.Drawing.Size(82, 15);
            this.lblClasseAcao.TabIndex = 160;
            this.lblClasseAcao.Tag = "21";
            this.lblClasseAcao.Text = "CLASSE_ACAO";
            this.lblClasseAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpDetalhamentoAcoes
            // 
            this.grpDetalhamentoAcoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpDetalhamentoAcoes.Controls.Add(this.mtxtPercentualTotalAcoes);
            this.grpDetalhamentoAcoes.Controls.Add(this.mtxtPercentualAcoesPreferenciais);
            this.grpDetalhamentoAcoes.Controls.Add(this.mtxtPercentualAcoesOrdinarias);
            this.grpDetalhamentoAcoes.Controls.Add(this.lblPercentualTotalAcoes);
            this.grpDetalhamentoAcoes.Controls.Add(this.lblEscalaQuantidadeTotalAcoes);
            this.grpDetalhamentoAcoes.Controls.Add(this.mtxtQuantidadeTotalAcoes);
            this.grpDetalhamentoAcoes.Controls.Add(this.lblPercentualAcoesPreferenciais);
            this.grpDetalhamentoAcoes.Controls.Add(this.lblEscalaQuantidadeAcoesPreferenciais);
            this.grpDetalhamentoAcoes.Controls.Add(this.mtxtQuantidadeAcoesPreferenciais);
            this.grpDetalhamentoAcoes.Controls.Add(this.lblPercentualAcoesOrdinarias);
            this.grpDetalhamentoAcoes.Controls.Add(this.lblEscalaQuantidadeAcoesOrdinarias);
            this.grpDetalhamentoAcoes.Controls.Add(this.mtxtQuantidadeAcoesOrdinarias);
            this.grpDetalhamentoAcoes.Controls.Add(this.lblQuantidadeTotalAcoes);
            this.grpDetalhamentoAcoes.Controls.Add(this.lblQuantidadeAcoesPreferenciais);
            this.grpDetalhamentoAcoes.Controls.Add(this.lblQuantidadeAcoesOrdinarias);
            this.grpDetalhamentoAcoes.Location = new System.Drawing.Point(0, 156);
            this.grpDetalhamentoAcoes.Name = "grpDetalhamentoAcoes";
            this.grpDetalhamentoAcoes.Size = new System.Drawing.Size(695, 142);
            this.grpDetalhamentoAcoes.TabIndex = 1;
            this.grpDetalhamentoAcoes.TabStop = false;
            this.grpDetalhamentoAcoes.Tag = "13";
            this.grpDetalhamentoAcoes.Text = "DETALHAMENTO_DE_ACOES";
            // 
            // mtxtPercentualTotalAcoes
            // 
            this.mtxtPercentualTotalAcoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.mtxtPercentualTotalAcoes.CasasDecimais = 6;
            // 
            // 
            // 
            this.mtxtPercentualTotalAcoes.CustomButton.Image = null;
            this.mtxtPercentualTotalAcoes.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtPercentualTotalAcoes.CustomButton.Name = "";
            this.mtxtPercentualTotalAcoes.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtPercentualTotalAcoes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtPercentualTotalAcoes.CustomButton.TabIndex = 1;
            this.mtxtPercentualTotalAcoes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtPercentualTotalAcoes.CustomButton.UseSelectable = true;
            this.mtxtPercentualTotalAcoes.CustomButton.Visible = false;
            this.mtxtPercentualTotalAcoes.Lines = new string[] {
        "0,000000"};
            this.mtxtPercentualTotalAcoes.Location = new System.Drawing.Point(527, 114);
            this.mtxtPercentualTotalAcoes.MaxLength = 20;
            this.mtxtPercentualTotalAcoes.Name = "mtxtPercentualTotalAcoes";
            this.mtxtPercentualTotalAcoes.PasswordChar = '\0';
            this.mtxtPercentualTotalAcoes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPercentualTotalAcoes.SelectedText = "";
            this.mtxtPercentualTotalAcoes.SelectionLength = 0;
            this.mtxtPercentualTotalAcoes.SelectionStart = 0;
            this.mtxtPercentualTotalAcoes.ShortcutsEnabled = true;
            this.mtxtPercentualTotalAcoes.Size = new System.Drawing.Size(159, 20);
            this.mtxtPercentualTotalAcoes.TabIndex = 5;
            this.mtxtPercentualTotalAcoes.Text = "0,000000";
            this.mtxtPercentualTotalAcoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualTotalAcoes.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Percentual;
            this.mtxtPercentualTotalAcoes.UseSelectable = true;
            this.mtxtPercentualTotalAcoes.ValorMaximo = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mtxtPercentualTotalAcoes.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtPercentualTotalAcoes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtPercentualTotalAcoes.Leave += new System.EventHandler(this.mtxtPercentualTotalAcoes_Leave);
            // 
            // mtxtPercentualAcoesPreferenciais
            // 
            this.mtxtPercentualAcoesPreferenciais.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.mtxtPercentualAcoesPreferenciais.CasasDecimais = 6;
            // 
            // 
            // 
            this.mtxtPercentualAcoesPreferenciais.CustomButton.Image = null;
            this.mtxtPercentualAcoesPreferenciais.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtPercentualAcoesPreferenciais.CustomButton.Name = "";
            this.mtxtPercentualAcoesPreferenciais.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtPercentualAcoesPreferenciais.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtPercentualAcoesPreferenciais.CustomButton.TabIndex = 1;
            this.mtxtPercentualAcoesPreferenciais.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtPercentualAcoesPreferenciais.CustomButton.UseSelectable = true;
            this.mtxtPercentualAcoesPreferenciais.CustomButton.Visible = false;
            this.mtxtPercentualAcoesPreferenciais.Lines = new string[] {
        "0,000000"};
            this.mtxtPercentualAcoesPreferenciais.Location = new System.Drawing.Point(527, 75);
            this.mtxtPercentualAcoesPreferenciais.MaxLength = 20;
            this.mtxtPercentualAcoesPreferenciais.Name = "mtxtPercentualAcoesPreferenciais";
            this.mtxtPercentualAcoesPreferenciais.PasswordChar = '\0';
            this.mtxtPercentualAcoesPreferenciais.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPercentualAcoesPreferenciais.SelectedText = "";
            this.mtxtPercentualAcoesPreferenciais.SelectionLength = 0;
            this.mtxtPercentualAcoesPreferenciais.SelectionStart = 0;
            this.mtxtPercentualAcoesPreferenciais.ShortcutsEnabled = true;
            this.mtxtPercentualAcoesPreferenciais.Size = new System.Drawing.Size(159, 20);
            this.mtxtPercentualAcoesPreferenciais.TabIndex = 3;
            this.mtxtPercentualAcoesPreferenciais.Text = "0,000000";
            this.mtxtPercentualAcoesPreferenciais.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualAcoesPreferenciais.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Percentual;
            this.mtxtPercentualAcoesPreferenciais.UseSelectable = true;
            this.mtxtPercentualAcoesPreferenciais.ValorMaximo = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mtxtPercentualAcoesPreferenciais.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtPercentualAcoesPreferenciais.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtPercentualAcoesPreferenciais.Leave += new System.EventHandler(this.mtxtPercentualAcoesPreferenciais_Leave);
            // 
            // mtxtPercentualAcoesOrdinarias
            // 
            this.mtxtPercentualAcoesOrdinarias.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.mtxtPercentualAcoesOrdinarias.CasasDecimais = 6;
            // 
            // 
            // 
            this.mtxtPercentualAcoesOrdinarias.CustomButton.Image = null;
            this.mtxtPercentualAcoesOrdinarias.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtPercentualAcoesOrdinarias.CustomButton.Name = "";
            this.mtxtPercentualAcoesOrdinarias.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtPercentualAcoesOrdinarias.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtPercentualAcoesOrdinarias.CustomButton.TabIndex = 1;
            this.mtxtPercentualAcoesOrdinarias.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtPercentualAcoesOrdinarias.CustomButton.UseSelectable = true;
            this.mtxtPercentualAcoesOrdinarias.CustomButton.Visible = false;
            this.mtxtPercentualAcoesOrdinarias.Lines = new string[] {
        "0,000000"};
            this.mtxtPercentualAcoesOrdinarias.Location = new System.Drawing.Point(527, 36);
            this.mtxtPercentualAcoesOrdinarias.MaxLength = 20;
            this.mtxtPercentualAcoesOrdinarias.Name = "mtxtPercentualAcoesOrdinarias";
            this.mtxtPercentualAcoesOrdinarias.PasswordChar = '\0';
            this.mtxtPercentualAcoesOrdinarias.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPercentualAcoesOrdinarias.SelectedText = "";
            this.mtxtPercentualAcoesOrdinarias.SelectionLength = 0;
            this.mtxtPercentualAcoesOrdinarias.SelectionStart = 0;
            this.mtxtPercentualAcoesOrdinarias.ShortcutsEnabled = true;
            this.mtxtPercentualAcoesOrdinarias.Size = new System.Drawing.Size(159, 20);
            this.mtxtPercentualAcoesOrdinarias.TabIndex = 1;
            this.mtxtPercentualAcoesOrdinarias.Text = "0,000000";
            this.mtxtPercentualAcoesOrdinarias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualAcoesOrdinarias.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Percentual;
            this.mtxtPercentualAcoesOrdinarias.UseSelectable = true;
            this.mtxtPercentualAcoesOrdinarias.ValorMaximo = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mtxtPercentualAcoesOrdinarias.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtPercentualAcoesOrdinarias.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtPercentualAcoesOrdinarias.Leave += new System.EventHandler(this.mtxtPercentualAcoesOrdinarias_Leave);
            // 
            // lblPercentualTotalAcoes
            // 
            this.lblPercentualTotalAcoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblPercentualTotalAcoes.AutoSize = true;
            this.lblPercentualTotalAcoes.BackColor = System.Drawing.SystemColors.Control;
            this.lblPercentualTotalAcoes.Location = new System.Drawing.Point(524, 98);
            this.lblPercentualTotalAcoes.Name = "lblPercentualTotalAcoes";
            this.lblPercentualTotalAcoes.Size = new System.Drawing.Size(156, 15);
            this.lblPercentualTotalAcoes.TabIndex = 209;
            this.lblPercentualTotalAcoes.Tag = "19";
            this.lblPercentualTotalAcoes.Text = "PERCENTUAL_TOTAL_ACOES";
            this.lblPercentualTotalAcoes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEscalaQuantidadeTotalAcoes
            // 
            this.lblEscalaQuantidadeTotalAcoes.AutoSize = true;
            this.lblEscalaQuantidadeTotalAcoes.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeTotalAcoes.Location = new System.Drawing.Point(172, 117);
            this.lblEscalaQuantidadeTotalAcoes.Name = "lblEscalaQuantidadeTotalAcoes";
            this.lblEscalaQuantidadeTotalAcoes.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeTotalAcoes.TabIndex = 207;
            this.lblEscalaQuantidadeTotalAcoes.Text = "(MIL) ou (UNIDADES)";
            // 
            // mtxtQuantidadeTotalAcoes
            // 
            // 
            // 
            // 
            this.mtxtQuantidadeTotalAcoes.CustomButton.Image = null;
            this.mtxtQuantidadeTotalAcoes.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtQuantidadeTotalAcoes.CustomButton.Name = "";
            this.mtxtQuantidadeTotalAcoes.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeTotalAcoes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeTotalAcoes.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeTotalAcoes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeTotalAcoes.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeTotalAcoes.CustomButton.Visible = false;
            this.mtxtQuantidadeTotalAcoes.Lines = new string[] {
        "0"};
            this.mtxtQuantidadeTotalAcoes.Location = new System.Drawing.Point(7, 114);
            this.mtxtQuantidadeTotalAcoes.MaxLength = 19;
            this.mtxtQuantidadeTotalAcoes.Name = "mtxtQuantidadeTotalAcoes";
            this.mtxtQuantidadeTotalAcoes.PasswordChar = '\0';
            this.mtxtQuantidadeTotalAcoes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeTotalAcoes.SelectedText = "";
            this.mtxtQuantidadeTotalAcoes.SelectionLength = 0;
            this.mtxtQuantidadeTotalAcoes.SelectionStart = 0;
            this.mtxtQuantidadeTotalAcoes.ShortcutsEnabled = true;
            this.mtxtQuantidadeTotalAcoes.Size = new System.Drawing.Size(159, 20);
            this.mtxtQuantidadeTotalAcoes.TabIndex = 4;
            this.mtxtQuantidadeTotalAcoes.Text = "0";
            this.mtxtQuantidadeTotalAcoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeTotalAcoes.UseSelectable = true;
            this.mtxtQuantidadeTotalAcoes.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeTotalAcoes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeTotalAcoes.Leave += new System.EventHandler(this.mtxtQuantidadeTotalAcoes_Leave);
            // 
            // lblPercentualAcoesPreferenciais
            // 
            this.lblPercentualAcoesPreferenciais.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblPercentualAcoesPreferenciais.AutoSize = true;
            this.lblPercentualAcoesPreferenciais.BackColor = System.Drawing.SystemColors.Control;
            this.lblPercentualAcoesPreferenciais.Location = new System.Drawing.Point(474, 59);
            this.lblPercentualAcoesPreferenciais.Name = "lblPercentualAcoesPreferenciais";
            this.lblPercentualAcoesPreferenciais.Size = new System.Drawing.Size(203, 15);
            this.lblPercentualAcoesPreferenciais.TabIndex = 204;
            this.lblPercentualAcoesPreferenciais.Tag = "17";
            this.lblPercentualAcoesPreferenciais.Text = "PERCENTUAL_ACOES_PREFERENCIAIS";
            this.lblPercentualAcoesPreferenciais.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEscalaQuantidadeAcoesPreferenciais
            // 
            this.lblEscalaQuantidadeAcoesPreferenciais.AutoSize = true;
            this.lblEscalaQuantidadeAcoesPreferenciais.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcoesPreferenciais.Location = new System.Drawing.Point(172, 82);
            this.lblEscalaQuantidadeAcoesPreferenciais.Name = "lblEscalaQuantidadeAcoesPreferenciais";
            this.lblEscalaQuantidadeAcoesPreferenciais.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeAcoesPreferenciais.TabIndex = 202;
            this.lblEscalaQuantidadeAcoesPreferenciais.Text = "(MIL) ou (UNIDADES)";
            // 
            // mtxtQuantidadeAcoesPreferenciais
            // 
            // 
            // 
            // 
            this.mtxtQuantidadeAcoesPreferenciais.CustomButton.Image = null;
            this.mtxtQuantidadeAcoesPreferenciais.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtQuantidadeAcoesPreferenciais.CustomButton.Name = "";
            this.mtxtQuantidadeAcoesPreferenciais.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeAcoesPreferenciais.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeAcoesPreferenciais.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeAcoesPreferenciais.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeAcoesPreferenciais.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeAcoesPreferenciais.CustomButton.Visible = false;
            this.mtxtQuantidadeAcoesPreferenciais.Lines = new string[] {
        "0"};
            this.mtxtQuantidadeAcoesPreferenciais.Location = new System.Drawing.Point(7, 75);
            this.mtxtQuantidadeAcoesPreferenciais.MaxLength = 19;
            this.mtxtQuantidadeAcoesPreferenciais.Name = "mtxtQuantidadeAcoesPreferenciais";
            this.mtxtQuantidadeAcoesPreferenciais.PasswordChar = '\0';
            this.mtxtQuantidadeAcoesPreferenciais.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeAcoesPreferenciais.SelectedText = "";
            this.mtxtQuantidadeAcoesPreferenciais.SelectionLength = 0;
            this.mtxtQuantidadeAcoesPreferenciais.SelectionStart = 0;
            this.mtxtQuantidadeAcoesPreferenciais.ShortcutsEnabled = true;
            this.mtxtQuantidadeAcoesPreferenciais.Size = new System.Drawing.Size(159, 20);
            this.mtxtQuantidadeAcoesPreferenciais.TabIndex = 2;
            this.mtxtQuantidadeAcoesPreferenciais.Text = "0";
            this.mtxtQuantidadeAcoesPreferenciais.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeAcoesPreferenciais.UseSelectable = true;
            this.mtxtQuantidadeAcoesPreferenciais.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeAcoesPreferenciais.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeAcoesPreferenciais.Leave += new System.EventHandler(this.mtxtQuantidadeAcoesPreferenciais_Leave);
            // 
            // lblPercentualAcoesOrdinarias
            // 
            this.lblPercentualAcoesOrdinarias.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblPercentualAcoesOrdinarias.AutoSize = true;
            this.lblPercentualAcoesOrdinarias.BackColor = System.Drawing.SystemColors.Control;
            this.lblPercentualAcoesOrdinarias.Location = new System.Drawing.Point(492, 20);
            this.lblPercentualAcoesOrdinarias.Name = "lblPercentualAcoesOrdinarias";
            this.lblPercentualAcoesOrdinarias.Size = new System.Drawing.Size(190, 15);
            this.lblPercentualAcoesOrdinarias.TabIndex = 199;
            this.lblPercentualAcoesOrdinarias.Tag = "15";
            this.lblPercentualAcoesOrdinarias.Text = "PERCENTUAL_ACOES_ORDINARIAS";
            this.lblPercentualAcoesOrdinarias.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEscalaQuantidadeAcoesOrdinarias
            // 
            this.lblEscalaQuantidadeAcoesOrdinarias.AutoSize = true;
            this.lblEscalaQuantidadeAcoesOrdinarias.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcoesOrdinarias.Location = new System.Drawing.Point(172, 39);
            this.lblEscalaQuantidadeAcoesOrdinarias.Name = "lblEscalaQuantidadeAcoesOrdinarias";
            this.lblEscalaQuantidadeAcoesOrdinarias.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeAcoesOrdinarias.TabIndex = 197;
            this.lblEscalaQuantidadeAcoesOrdinarias.Text = "(MIL) ou (UNIDADES)";
            // 
            // mtxtQuantidadeAcoesOrdinarias
            // 
            // 
            // 
            // 
            this.mtxtQuantidadeAcoesOrdinarias.CustomButton.Image = null;
            this.mtxtQuantidadeAcoesOrdinarias.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtQuantidadeAcoesOrdinarias.CustomButton.Name = "";
            this.mtxtQuantidadeAcoesOrdinarias.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeAcoesOrdinarias.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeAcoesOrdinarias.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeAcoesOrdinarias.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeAcoesOrdinarias.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeAcoesOrdinarias.CustomButton.Visible = false;
            this.mtxtQuantidadeAcoesOrdinarias.Lines = new string[] {
        "0"};
            this.mtxtQuantidadeAcoesOrdinarias.Location = new System.Drawing.Point(7, 36);
            this.mtxtQuantidadeAcoesOrdinarias.MaxLength = 19;
            this.mtxtQuantidadeAcoesOrdinarias.Name = "mtxtQuantidadeAcoesOrdinarias";
            this.mtxtQuantidadeAcoesOrdinarias.PasswordChar = '\0';
            this.mtxtQuantidadeAcoesOrdinarias.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeAcoesOrdinarias.SelectedText = "";
            this.mtxtQuantidadeAcoesOrdinarias.SelectionLength = 0;
            this.mtxtQuantidadeAcoesOrdinarias.SelectionStart = 0;
            this.mtxtQuantidadeAcoesOrdinarias.ShortcutsEnabled = true;
            this.mtxtQuantidadeAcoesOrdinarias.Size = new System.Drawing.Size(159, 20);
            this.mtxtQuantidadeAcoesOrdinarias.TabIndex = 0;
            this.mtxtQuantidadeAcoesOrdinarias.Text = "0";
            this.mtxtQuantidadeAcoesOrdinarias.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeAcoesOrdinarias.UseSelectable = true;
            this.mtxtQuantidadeAcoesOrdinarias.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeAcoesOrdinarias.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeAcoesOrdinarias.Leave += new System.EventHandler(this.mtxtQuantidadeAcoesOrdinarias_Leave);
            // 
            // lblQuantidadeTotalAcoes
            // 
            this.lblQuantidadeTotalAcoes.AutoSize = true;
            this.lblQuantidadeTotalAcoes.Location = new System.Drawing.Point(4, 98);
            this.lblQuantidadeTotalAcoes.Name = "lblQuantidadeTotalAcoes";
            this.lblQuantidadeTotalAcoes.Size = new System.Drawing.Size(160, 15);
            this.lblQuantidadeTotalAcoes.TabIndex = 206;
            this.lblQuantidadeTotalAcoes.Tag = "18";
            this.lblQuantidadeTotalAcoes.Text = "QUANTIDADE_TOTAL_ACOES";
            this.lblQuantidadeTotalAcoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeAcoesPreferenciais
            // 
            this.lblQuantidadeAcoesPreferenciais.AutoSize = true;
            this.lblQuantidadeAcoesPreferenciais.Location = new System.Drawing.Point(4, 59);
            this.lblQuantidadeAcoesPreferenciais.Name = "lblQuantidadeAcoesPreferenciais";
            this.lblQuantidadeAcoesPreferenciais.Size = new System.Drawing.Size(207, 15);
            this.lblQuantidadeAcoesPreferenciais.TabIndex = 201;
            this.lblQuantidadeAcoesPreferenciais.Tag = "16";
            this.lblQuantidadeAcoesPreferenciais.Text = "QUANTIDADE_ACOES_PREFERENCIAIS";
            this.lblQuantidadeAcoesPreferenciais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeAcoesOrdinarias
            // 
            this.lblQuantidadeAcoesOrdinarias.AutoSize = true;
            this.lblQuantidadeAcoesOrdinarias.Location = new System.Drawing.Point(4, 20);
            this.lblQuantidadeAcoesOrdinarias.Name = "lblQuantidadeAcoesOrdinarias";
            this.lblQuantidadeAcoesOrdinarias.Size = new System.Drawing.Size(194, 15);
            this.lblQuantidadeAcoesOrdinarias.TabIndex = 196;
            this.lblQuantidadeAcoesOrdinarias.Tag = "14";
            this.lblQuantidadeAcoesOrdinarias.Text = "QUANTIDADE_ACOES_ORDINARIAS";
            this.lblQuantidadeAcoesOrdinarias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpbAcionista
            // 
            this.grpbAcionista.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpbAcionista.Controls.Add(this.txtNomeAcionista);
            this.grpbAcionista.Controls.Add(this.lblDataUltimaAlteracao);
            this.grpbAcionista.Controls.Add(this.mtxtDataUltimaAlteracao);
            this.grpbAcionista.Controls.Add(this.lblDataComposicaoCapitalSocial);
            this.grpbAcionista.Controls.Add(this.mtxtDataComposicaoCapitalSocial);
            this.grpbAcionista.Controls.Add(this.cboControlador);
            this.grpbAcionista.Controls.Add(this.lblAcionistaEControlador);
            this.grpbAcionista.Controls.Add(this.cboParticipante);
            this.grpbAcionista.Controls.Add(this.lblParticipaAcordo);
            this.grpbAcionista.Controls.Add(this.txtNacionalidade);
            this.grpbAcionista.Controls.Add(this.txtUF);
            this.grpbAcionista.Controls.Add(this.lblUF);
            this.grpbAcionista.Controls.Add(this.grpTipoPessoa);
            this.grpbAcionista.Controls.Add(this.mtxtCpfCnpj);
            this.grpbAcionista.Controls.Add(this.lblNomeAcionista);
            this.grpbAcionista.Controls.Add(this.lblNacionalidade);
            this.grpbAcionista.Controls.Add(this.lblCpfCnpjAcionista);
            this.grpbAcionista.Location = new System.Drawing.Point(0, 0);
            this.grpbAcionista.Name = "grpbAcionista";
            this.grpbAcionista.Size = new System.Drawing.Size(695, 157);
            this.grpbAcionista.TabIndex = 0;
            this.grpbAcionista.TabStop = false;
            this.grpbAcionista.Tag = "1";
            this.grpbAcionista.Text = "ACIONISTA";
            // 
            // txtNomeAcionista
            // 
            this.txtNomeAcionista.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeAcionista.ColunasAutoComplete = null;
            this.txtNomeAcionista.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeAcionista.DataSourceAutoComplete = null;
            this.txtNomeAcionista.ExibeCabecalhoAutoComplete = true;
            this.txtNomeAcionista.IndexAutoComplete = 0;
            this.txtNomeAcionista.Location = new System.Drawing.Point(9, 31);
            this.txtNomeAcionista.MaximumSize = new System.Drawing.Size(714, 24);
            this.txtNomeAcionista.MaxLength = 0;
            this.txtNomeAcionista.MinimumSize = new System.Drawing.Size(714, 24);
            this.txtNomeAcionista.Name = "txtNomeAcionista";
            this.txtNomeAcionista.Size = new System.Drawing.Size(714, 24);
            this.txtNomeAcionista.TabIndex = 0;
            this.txtNomeAcionista.TamanhoMaximoAutoComplete = 0;
            this.txtNomeAcionista.TitulosCabecalhoAutoComplete = null;
            this.txtNomeAcionista.AutoCompleteSelecionado += new System.EventHandler(this.txtNomeAcionista_AutoCompleteSelecionado);
            this.txtNomeAcionista.Leave += new System.EventHandler(this.txtNomeAcionista_Leave);
            // 
            // lblDataUltimaAlteracao
            // 
            this.lblDataUltimaAlteracao.AutoSize = true;
            this.lblDataUltimaAlteracao.BackColor = System.Drawing.Color.Transparent;
            this.lblDataUltimaAlteracao.Location = new System.Drawing.Point(428, 103);
            this.lblDataUltimaAlteracao.Name = "lblDataUltimaAlteracao";
            this.lblDataUltimaAlteracao.Size = new System.Drawing.Size(116, 15);
            this.lblDataUltimaAlteracao.TabIndex = 218;
            this.lblDataUltimaAlteracao.Tag = "12";
            this.lblDataUltimaAlteracao.Text = "ULTIMA_ALTERACAO";
            this.lblDataUltimaAlteracao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mtxtDataUltimaAlteracao
            // 
            this.mtxtDataUltimaAlteracao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataUltimaAlteracao.Location = new System.Drawing.Point(429, 121);
            this.mtxtDataUltimaAlteracao.Mask = "00/00/0000";
            this.mtxtDataUltimaAlteracao.Name = "mtxtDataUltimaAlteracao";
            this.mtxtDataUltimaAlteracao.Size = new System.Drawing.Size(96, 22);
            this.mtxtDataUltimaAlteracao.TabIndex = 8;
            this.mtxtDataUltimaAlteracao.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtxtDataUltimaAlteracao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataUltimaAlteracao.Leave += new System.EventHandler(this.mtxtDataUltimaAlteracao_Leave);
            // 
            // lblDataComposicaoCapitalSocial
            // 
            this.lblDataComposicaoCapitalSocial.AutoSize = true;
            this.lblDataComposicaoCapitalSocial.BackColor = System.Drawing.Color.Transparent;
            this.lblDataComposicaoCapitalSocial.Location = new System.Drawing.Point(558, 104);
            this.lblDataComposicaoCapitalSocial.Name = "lblDataComposicaoCapitalSocial";
            this.lblDataComposicaoCapitalSocial.Size = new System.Drawing.Size(174, 15);
            this.lblDataComposicaoCapitalSocial.TabIndex = 216;
            this.lblDataComposicaoCapitalSocial.Tag = "11";
            this.lblDataComposicaoCapitalSocial.Text = "COMPOSICAO_CAPITAL_SOCIAL";
            this.lblDataComposicaoCapitalSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDataComposicaoCapitalSocial.Visible = false;
            // 
            // mtxtDataComposicaoCapitalSocial
            // 
            this.mtxtDataComposicaoCapitalSocial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataComposicaoCapitalSocial.Location = new System.Drawing.Point(560, 121);
            this.mtxtDataComposicaoCapitalSocial.Mask = "00/00/0000";
            this.mtxtDataComposicaoCapitalSocial.Name = "mtxtDataComposicaoCapitalSocial";
            this.mtxtDataComposicaoCapitalSocial.Size = new System.Drawing.Size(98, 22);
            this.mtxtDataComposicaoCapitalSocial.TabIndex = 7;
            this.mtxtDataComposicaoCapitalSocial.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtxtDataComposicaoCapitalSocial.ValidatingType = typeof(System.DateTime);
            this.mtxtDataComposicaoCapitalSocial.Visible = false;
            this.mtxtDataComposicaoCapitalSocial.Leave += new System.EventHandler(this.mtxtDataComposicaoCapitalSocial_Leave);
            // 
            // cboControlador
            // 
            this.cboControlador.FormattingEnabled = true;
            this.cboControlador.ItemHeight = 19;
            this.cboControlador.Location = new System.Drawing.Point(238, 120);
            this.cboControlador.Name = "cboControlador";
            this.cboControlador.Size = new System.Drawing.Size(165, 25);
            this.cboControlador.TabIndex = 6;
            this.cboControlador.UseSelectable = true;
            this.cboControlador.Leave += new System.EventHandler(this.cboControlador_Leave);
            // 
            // lblAcionistaEControlador
            // 
            this.lblAcionistaEControlador.AutoSize = true;
            this.lblAcionistaEControlador.BackColor = System.Drawing.Color.Transparent;
            this.lblAcionistaEControlador.Location = new System.Drawing.Point(235, 103);
            this.lblAcionistaEControlador.Name = "lblAcionistaEControlador";
            this.lblAcionistaEControlador.Size = new System.Drawing.Size(166, 15);
            this.lblAcionistaEControlador.TabIndex = 213;
            this.lblAcionistaEControlador.Tag = "10";
            this.lblAcionistaEControlador.Text = "ACIONISTA_E_CONTROLADOR";
            this.lblAcionistaEControlador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboParticipante
            // 
            this.cboParticipante.FormattingEnabled = true;
            this.cboParticipante.ItemHeight = 19;
            this.cboParticipante.Location = new System.Drawing.Point(9, 121);
            this.cboParticipante.Name = "cboParticipante";
            this.cboParticipante.Size = new System.Drawing.Size(213, 25);
            this.cboParticipante.TabIndex = 5;
            this.cboParticipante.UseSelectable = true;
            this.cboParticipante.Leave += new System.EventHandler(this.cboParticipante_Leave);
            // 
            // lblParticipaAcordo
            // 
            this.lblParticipaAcordo.AutoSize = true;
            this.lblParticipaAcordo.BackColor = System.Drawing.Color.Transparent;
            this.lblParticipaAcordo.Location = new System.Drawing.Point(6, 103);
            this.lblParticipaAcordo.Name = "lblParticipaAcordo";
            this.lblParticipaAcordo.Size = new System.Drawing.Size(223, 15);
            this.lblParticipaAcordo.TabIndex = 211;
            this.lblParticipaAcordo.Tag = "9";
            this.lblParticipaAcordo.Text = "PARTICIPANTE_DO_ACORDO_ACIONISTA";
            this.lblParticipaAcordo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNacionalidade
            // 
            this.txtNacionalidade.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // 
            // 
            this.txtNacionalidade.CustomButton.Image = null;
            this.txtNacionalidade.CustomButton.Location = new System.Drawing.Point(160, 2);
            this.txtNacionalidade.CustomButton.Name = "";
            this.txtNacionalidade.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtNacionalidade.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtNacionalidade.CustomButton.TabIndex = 1;
            this.txtNacionalidade.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtNacionalidade.CustomButton.UseSelectable = true;
            this.txtNacionalidade.CustomButton.Visible = false;
            this.txtNacionalidade.Lines = new string[0];
            this.txtNacionalidade.Location = new System.Drawing.Point(429, 74);
            this.txtNacionalidade.MaxLength = 100;
            this.txtNacionalidade.Multiline = true;
            this.txtNacionalidade.Name = "txtNacionalidade";
            this.txtNacionalidade.PasswordChar = '\0';
            this.txtNacionalidade.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNacionalidade.SelectedText = "";
            this.txtNacionalidade.SelectionLength = 0;
            this.txtNacionalidade.SelectionStart = 0;
            this.txtNacionalidade.ShortcutsEnabled = true;
            this.txtNacionalidade.Size = new System.Drawing.Size(178, 20);
            this.txtNacionalidade.TabIndex = 3;
            this.txtNacionalidade.UseSelectable = true;
            this.txtNacionalidade.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtNacionalidade.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtNacionalidade.Leave += new System.EventHandler(this.txtNacionalidade_Leave);
            // 
            // txtUF
            // 
            this.txtUF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtUF.BackColor = System.Drawing.Color.Transparent;
            this.txtUF.ColunasAutoComplete = null;
            this.txtUF.ConfiguracaoColunasAutoComplete = null;
            this.txtUF.DataSourceAutoComplete = null;
            this.txtUF.ExibeCabecalhoAutoComplete = true;
            this.txtUF.IndexAutoComplete = 0;
            this.txtUF.Location = new System.Drawing.Point(613, 74);
            this.txtUF.MaxLength = 2;
            this.txtUF.Name = "txtUF";
            this.txtUF.Size = new System.Drawing.Size(57, 20);
            this.txtUF.TabIndex = 4;
            this.txtUF.TamanhoMaximoAutoComplete = 2;
            this.txtUF.TitulosCabecalhoAutoComplete = null;
            this.txtUF.AutoCompleteSelecionado += new System.EventHandler(this.txtUF_AutoCompleteSelecionado);
            this.txtUF.Leave += new System.EventHandler(this.txtUF_Leave);
            // 
            // lblUF
            // 
            this.lblUF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblUF.AutoSize = true;
            this.lblUF.Location = new System.Drawing.Point(610, 58);
            this.lblUF.Name = "lblUF";
            this.lblUF.Size = new System.Drawing.Size(21, 15);
            this.lblUF.TabIndex = 206;
            this.lblUF.Tag = "8";
            this.lblUF.Text = "UF";
            this.lblUF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpTipoPessoa
            // 
            this.grpTipoPessoa.Controls.Add(this.rdbPessoaFisica);
            this.grpTipoPessoa.Controls.Add(this.rdbPessoaJuridica);
            this.grpTipoPessoa.Location = new System.Drawing.Point(9, 59);
            this.grpTipoPessoa.Name = "grpTipoPessoa";
            this.grpTipoPessoa.Size = new System.Drawing.Size(277, 37);
            this.grpTipoPessoa.TabIndex = 1;
            this.grpTipoPessoa.TabStop = false;
            this.grpTipoPessoa.Tag = "3";
            this.grpTipoPessoa.Text = "TIPO_PESSOA";
            // 
            // rdbPessoaFisica
            // 
            this.rdbPessoaFisica.Checked = true;
            this.rdbPessoaFisica.Location = new System.Drawing.Point(7, 14);
            this.rdbPessoaFisica.Name = "rdbPessoaFisica";
            this.rdbPessoaFisica.Size = new System.Drawing.Size(131, 19);
            this.rdbPessoaFisica.TabIndex = 2;
            this.rdbPessoaFisica.TabStop = true;
            this.rdbPessoaFisica.Tag = "4";
            this.rdbPessoaFisica.Text = "PESSOA_FISICA";
            this.rdbPessoaFisica.UseSelectable = true;
            this.rdbPessoaFisica.CheckedChanged += new System.EventHandler(this.rdbPessoaFisica_CheckedChanged);
            // 
            // rdbPessoaJuridica
            // 
            this.rdbPessoaJuridica.Location = new System.Drawing.Point(149, 14);
            this.rdbPessoaJuridica.Name = "rdbPessoaJuridica";
            this.rdbPessoaJuridica.Size = new System.Drawing.Size(124, 19);
            this.rdbPessoaJuridica.TabIndex = 3;
            this.rdbPessoaJuridica.Tag = "5";
            this.rdbPessoaJuridica.Text = "PESSOA_JURIDICA";
            this.rdbPessoaJuridica.UseSelectable = true;
            this.rdbPessoaJuridica.CheckedChanged += new System.EventHandler(this.rdbPessoaJuridica_CheckedChanged);
            // 
            // mtxtCpfCnpj
            // 
            this.mtxtCpfCnpj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCpfCnpj.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpfCnpj.Location = new System.Drawing.Point(295, 74);
            this.mtxtCpfCnpj.Mask = "000.000.000-00";
            this.mtxtCpfCnpj.Name = "mtxtCpfCnpj";
            this.mtxtCpfCnpj.Size = new System.Drawing.Size(125, 22);
            this.mtxtCpfCnpj.TabIndex = 2;
            this.mtxtCpfCnpj.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCpfCnpj.Leave += new System.EventHandler(this.mtxtCpfCnpj_Leave);
            // 
            // lblNomeAcionista
            // 
            this.lblNomeAcionista.AutoSize = true;
            this.lblNomeAcionista.BackColor = System.Drawing.Color.Transparent;
            this.lblNomeAcionista.Location = new System.Drawing.Point(6, 14);
            this.lblNomeAcionista.Name = "lblNomeAcionista";
            this.lblNomeAcionista.Size = new System.Drawing.Size(105, 15);
            this.lblNomeAcionista.TabIndex = 204;
            this.lblNomeAcionista.Tag = "2";
            this.lblNomeAcionista.Text = "NOME_ACIONISTA";
            this.lblNomeAcionista.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNacionalidade
            // 
            this.lblNacionalidade.AutoSize = true;
            this.lblNacionalidade.BackColor = System.Drawing.Color.Transparent;
            this.lblNacionalidade.Location = new System.Drawing.Point(426, 57);
            this.lblNacionalidade.Name = "lblNacionalidade";
            this.lblNacionalidade.Size = new System.Drawing.Size(98, 15);
            this.lblNacionalidade.TabIndex = 209;
            this.lblNacionalidade.Tag = "7";
            this.lblNacionalidade.Text = "NACIONALIDADE";
            this.lblNacionalidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCpfCnpjAcionista
            // 
            this.lblCpfCnpjAcionista.AutoSize = true;
            this.lblCpfCnpjAcionista.BackColor = System.Drawing.Color.Transparent;
            this.lblCpfCnpjAcionista.Location = new System.Drawing.Point(292, 58);
            this.lblCpfCnpjAcionista.Name = "lblCpfCnpjAcionista";
            this.lblCpfCnpjAcionista.Size = new System.Drawing.Size(123, 15);
            this.lblCpfCnpjAcionista.TabIndex = 205;
            this.lblCpfCnpjAcionista.Tag = "6";
            this.lblCpfCnpjAcionista.Text = "CPF_CNPJ_ACIONISTA";
            this.lblCpfCnpjAcionista.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(704, 658);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 20;
            this.btnSalvar.Tag = "24";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(20, 30);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvwMenu);
            this.splitContainer1.Panel1.Controls.Add(this.tvwMenu2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.pnlFormulario);
            this.splitContainer1.Panel2.Controls.Add(this.btnSalvar);
            this.splitContainer1.Size = new System.Drawing.Size(988, 700);
            this.splitContainer1.SplitterDistance = 199;
            this.splitContainer1.TabIndex = 223;
            // 
            // pnlFormulario
            // 
            this.pnlFormulario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlFormulario.AutoScroll = true;
            this.pnlFormulario.Controls.Add(this.grpbAcionista);
            this.pnlFormulario.Controls.Add(this.grpDetalhamentoAcoes);
            this.pnlFormulario.Controls.Add(this.grpDetalhamentoClasseAcao);
            this.pnlFormulario.Controls.Add(this.dtgListaAcionistas);
            this.pnlFormulario.HorizontalScrollbar = true;
            this.pnlFormulario.HorizontalScrollbarBarColor = true;
            this.pnlFormulario.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlFormulario.HorizontalScrollbarSize = 10;
            this.pnlFormulario.Location = new System.Drawing.Point(3, 0);
            this.pnlFormulario.Name = "pnlFormulario";
            this.pnlFormulario.Size = new System.Drawing.Size(779, 652);
            this.pnlFormulario.TabIndex = 223;
            this.pnlFormulario.VerticalScrollbar = true;
            this.pnlFormulario.VerticalScrollbarBarColor = true;
            this.pnlFormulario.VerticalScrollbarHighlightOnWheel = false;
            this.pnlFormulario.VerticalScrollbarSize = 10;
            // 
            // dtgListaAcionistas
            // 
            this.dtgListaAcionistas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtgListaAcionistas.BackColor = System.Drawing.Color.Transparent;
            this.dtgListaAcionistas.DataGridDataSource = null;
            this.dtgListaAcionistas.EstaCarregando = false;
            this.dtgListaAcionistas.Location = new System.Drawing.Point(3, 299);
            this.dtgListaAcionistas.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgListaAcionistas.Name = "dtgListaAcionistas";
            this.dtgListaAcionistas.Size = new System.Drawing.Size(695, 166);
            this.dtgListaAcionistas.TabIndex = 2;
            this.dtgListaAcionistas.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dtgListaAcionistas.UseSelectable = true;
            this.dtgListaAcionistas.OnBeforeDelete += new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado.OnBeforeDeleteHandler(this.dtgListaAcionistas_OnBeforeDelete);
            this.dtgListaAcionistas.BotaoIncluirClick += new System.EventHandler(this.dtgListaAcionistas_BotaoIncluirClick);
            this.dtgListaAcionistas.BotaoExcluirClick += new System.EventHandler(this.dtgListaAcionistas_BotaoExcluirClick);
            this.dtgListaAcionistas.BotaoSalvarClick += new System.EventHandler(this.dtgListaAcionistas_BotaoSalvarClick);
            this.dtgListaAcionistas.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dtgListaAcionistas_DataGridRowSelected);
            // 
            // FormularioControleAcionarioFRENovo
            // 
            this.Caption = "CONTROLE_ACIONARIO";
            this.ClientSize = new System.Drawing.Size(1028, 750);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormularioControleAcionarioFRENovo";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_Paint);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpDetalhamentoClasseAcao.ResumeLayout(false);
            this.grpDetalhamentoClasseAcao.PerformLayout();
            this.grpDetalhamentoAcoes.ResumeLayout(false);
            this.grpDetalhamentoAcoes.PerformLayout();
            this.grpbAcionista.ResumeLayout(false);
            this.grpbAcionista.PerformLayout();
            this.grpTipoPessoa.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlFormulario.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
