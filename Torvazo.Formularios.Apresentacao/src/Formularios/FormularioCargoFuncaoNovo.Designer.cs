namespace Torvazo.Formularios.Apresentacao.Formularios
{
	partial class FormularioCargoFuncaoNovo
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
			this.grpCargoAdministracao = new System.Windows.Forms.GroupBox();
			this.lblPercentualParticipacao = new MetroFramework.Controls.MetroLabel();
			this.lblNumeroMandato = new MetroFramework.Controls.MetroLabel();
			this.label1 = new MetroFramework.Controls.MetroLabel();
			this.mtxtPercParticipacaoReuniao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
			this.mtxtNumeroMandato = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
			this.lblOutrosCargosFuncoesExercidas = new MetroFramework.Controls.MetroLabel();
			this.txtOutrosCargos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
			this.lblPrazoMandato = new MetroFramework.Controls.MetroLabel();
			this.lblEleitoPeloControlador = new MetroFramework.Controls.MetroLabel();
			this.cmbCargoEletivo = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
			this.txtPrazoMandato = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
			this.mtxtDataPosse = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
			this.mtxtDataEleicao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
			this.lblDataPosse = new MetroFramework.Controls.MetroLabel();
			this.lblDataEleicao = new MetroFramework.Controls.MetroLabel();
			this.lblCargoEletivoOcupado = new MetroFramework.Controls.MetroLabel();
			this.cmbEleitoPelo = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
			this.lblOrgaoAdministracao = new MetroFramework.Controls.MetroLabel();
			this.cmbOrgaoAdministrativo = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
			this.txtCargoFuncao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
			this.lblCargoFuncao = new MetroFramework.Controls.MetroLabel();
			this.grpAdministrador = new System.Windows.Forms.GroupBox();
			this.mtxtDataNascimento = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
			this.lblIdadeMembro = new MetroFramework.Controls.MetroLabel();
			this.txtNomeAuditor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
			this.txtProfissaoMembro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
			this.lblProfissaoMembro = new MetroFramework.Controls.MetroLabel();
			this.mtxtCpf = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
			this.lblCpfMembro = new MetroFramework.Controls.MetroLabel();
			this.lblNomeMembro = new MetroFramework.Controls.MetroLabel();
			this.grpCv = new System.Windows.Forms.GroupBox();
			this.txtCurriculo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
			this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
			this.gvAdministrador = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
			((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
			this.grpCargoAdministracao.SuspendLayout();
			this.grpAdministrador.SuspendLayout();
			this.grpCv.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpCargoAdministracao
			// 
			this.grpCargoAdministracao.Controls.Add(this.lblPercentualParticipacao);
			this.grpCargoAdministracao.Controls.Add(this.lblNumeroMandato);
			this.grpCargoAdministracao.Controls.Add(this.label1);
			this.grpCargoAdministracao.Controls.Add(this.mtxtPercParticipacaoReuniao);
			this.grpCargoAdministracao.Controls.Add(this.mtxtNumeroMandato);
			this.grpCargoAdministracao.Controls.Add(this.lblOutrosCargosFuncoesExercidas);
			this.grpCargoAdministracao.Controls.Add(this.txtOutrosCargos);
			this.grpCargoAdministracao.Controls.Add(this.lblPrazoMandato);
			this.grpCargoAdministracao.Controls.Add(this.lblEleitoPeloControlador);
			this.grpCargoAdministracao.Controls.Add(this.cmbCargoEletivo);
			this.grpCargoAdministracao.Controls.Add(this.txtPrazoMandato);
			this.grpCargoAdministracao.Controls.Add(this.mtxtDataPosse);
			this.grpCargoAdministracao.Controls.Add(this.mtxtDataEleicao);
			this.grpCargoAdministracao.Controls.Add(this.lblDataPosse);
			this.grpCargoAdministracao.Controls.Add(this.lblDataEleicao);
			this.grpCargoAdministracao.Controls.Add(this.lblCargoEletivoOcupado);
			this.grpCargoAdministracao.Controls.Add(this.cmbEleitoPelo);
			this.grpCargoAdministracao.Controls.Add(this.lblOrgaoAdministracao);
			this.grpCargoAdministracao.Controls.Add(this.cmbOrgaoAdministrativo);
			this.grpCargoAdministracao.Controls.Add(this.txtCargoFuncao);
			this.grpCargoAdministracao.Controls.Add(this.lblCargoFuncao);
			this.grpCargoAdministracao.Location = new System.Drawing.Point(12, 137);
			this.grpCargoAdministracao.Name = "grpCargoAdministracao";
			this.grpCargoAdministracao.Size = new System.Drawing.Size(726, 279);
			this.grpCargoAdministracao.TabIndex = 1;
			this.grpCargoAdministracao.TabStop = false;
			this.grpCargoAdministracao.Text = "CARGO_NA_ADMINISTRACAO";
			// 
			// lblPercentualParticipacao
			// 
			this.lblPercentualParticipacao.AutoSize = true;
			this.lblPercentualParticipacao.Location = new System.Drawing.Point(217, 168);
			this.lblPercentualParticipacao.Name = "lblPercentualParticipacao";
			this.lblPercentualParticipacao.Size = new System.Drawing.Size(178, 15);
			this.lblPercentualParticipacao.TabIndex = 430;
			this.lblPercentualParticipacao.Tag = "8";
			this.lblPercentualParticipacao.Text = "PERC_PARTICIPACAO_REUNIOES";
			this.lblPercentualParticipacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNumeroMandato
			// 
			this.lblNumeroMandato.AutoSize = true;
			this.lblNumeroMandato.Location = new System.Drawing.Point(5, 168);
			this.lblNumeroMandato.Name = "lblNumeroMandato";
			this.lblNumeroMandato.Size = new System.Drawing.Size(133, 15);
			this.lblNumeroMandato.TabIndex = 429;
			this.lblNumeroMandato.Tag = "8";
			this.lblNumeroMandato.Text = "NUM_MANDATO_CONS";
			this.lblNumeroMandato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(415, 167);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(22, 15);
			this.label1.TabIndex = 428;
			this.label1.Tag = "";
			this.label1.Text = "(%)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mtxtPercParticipacaoReuniao
			// 
			this.mtxtPercParticipacaoReuniao.CasasDecimais = 2;
			this.mtxtPercParticipacaoReuniao.CustomButton.Image = null;
			this.mtxtPercParticipacaoReuniao.CustomButton.Location = new System.Drawing.Point(204, 2);
			this.mtxtPercParticipacaoReuniao.CustomButton.Name = "";
			this.mtxtPercParticipacaoReuniao.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.mtxtPercParticipacaoReuniao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.mtxtPercParticipacaoReuniao.CustomButton.TabIndex = 1;
			this.mtxtPercParticipacaoReuniao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.mtxtPercParticipacaoReuniao.CustomButton.UseSelectable = true;
			this.mtxtPercParticipacaoReuniao.CustomButton.Visible = false;
			this.mtxtPercParticipacaoReuniao.Enabled = false;
			this.mtxtPercParticipacaoReuniao.Lines = new string[] {
        "0,00"};
			this.mtxtPercParticipacaoReuniao.Location = new System.Drawing.Point(218, 185);
			this.mtxtPercParticipacaoReuniao.MaxLength = 6;
			this.mtxtPercParticipacaoReuniao.Name = "mtxtPercParticipacaoReuniao";
			this.mtxtPercParticipacaoReuniao.PasswordChar = '\0';
			this.mtxtPercParticipacaoReuniao.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.mtxtPercParticipacaoReuniao.SelectedText = "";
			this.mtxtPercParticipacaoReuniao.SelectionLength = 0;
			this.mtxtPercParticipacaoReuniao.SelectionStart = 0;
			this.mtxtPercParticipacaoReuniao.ShortcutsEnabled = true;
			this.mtxtPercParticipacaoReuniao.Size = new System.Drawing.Size(222, 20);
			this.mtxtPercParticipacaoReuniao.TabIndex = 8;
			this.mtxtPercParticipacaoReuniao.Text = "0,00";
			this.mtxtPercParticipacaoReuniao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.mtxtPercParticipacaoReuniao.TextBoxValorModo = default(Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo);
			this.mtxtPercParticipacaoReuniao.UseSelectable = true;
			this.mtxtPercParticipacaoReuniao.ValorMaximo = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.mtxtPercParticipacaoReuniao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.mtxtPercParticipacaoReuniao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.mtxtPercParticipacaoReuniao.Leave += new System.EventHandler(this.OnTextBoxPercentualPartReunioesLeave);
			this.mtxtPercParticipacaoReuniao.Validated += new System.EventHandler(this.OnTextBoxPercentualPartReunioesValidated);
			// 
			// mtxtNumeroMandato
			// 
			this.mtxtNumeroMandato.CustomButton.Image = null;
			this.mtxtNumeroMandato.CustomButton.Location = new System.Drawing.Point(77, 2);
			this.mtxtNumeroMandato.CustomButton.Name = "";
			this.mtxtNumeroMandato.CustomButton.Size = new System.Drawing.Size(15, 15);
			this.mtxtNumeroMandato.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.mtxtNumeroMandato.CustomButton.TabIndex = 1;
			this.mtxtNumeroMandato.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.mtxtNumeroMandato.CustomButton.UseSelectable = true;
			this.mtxtNumeroMandato.CustomButton.Visible = false;
			this.mtxtNumeroMandato.Lines = new string[0];
			this.mtxtNumeroMandato.Location = new System.Drawing.Point(8, 185);
			this.mtxtNumeroMandato.MaxLength = 3;
			this.mtxtNumeroMandato.Name = "mtxtNumeroMandato";
			this.mtxtNumeroMandato.PasswordChar = '\0';
			this.mtxtNumeroMandato.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.mtxtNumeroMandato.SelectedText = "";
			this.mtxtNumeroMandato.SelectionLength = 0;
			this.mtxtNumeroMandato.SelectionStart = 0;
			this.mtxtNumeroMandato.ShortcutsEnabled = true;
			this.mtxtNumeroMandato.Size = new System.Drawing.Size(95, 20);
			this.mtxtNumeroMandato.TabIndex = 7;
			this.mtxtNumeroMandato.UseSelectable = true;
			this.mtxtNumeroMandato.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.mtxtNumeroMandato.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.mtxtNumeroMandato.Leave += new System.EventHandler(this.OnTextBoxNumeroMandatosLeave);
			this.mtxtNumeroMandato.Validated += new System.EventHandler(this.OnTextBoxNumeroMandatosValidated);
			// 
			// lblOutrosCargosFuncoesExercidas
			// 
			this.lblOutrosCargosFuncoesExercidas.AutoSize = true;
			this.lblOutrosCargosFuncoesExercidas.Location = new System.Drawing.Point(7, 213);
			this.lblOutrosCargosFuncoesExercidas.Name = "lblOutrosCargosFuncoesExercidas";
			this.lblOutrosCargosFuncoesExercidas.Size = new System.Drawing.Size(221, 15);
			this.lblOutrosCargosFuncoesExercidas.TabIndex = 96;
			this.lblOutrosCargosFuncoesExercidas.Tag = "";
			this.lblOutrosCargosFuncoesExercidas.Text = "OUTROS_CARGOS_FUNCOES_EXERCIDAS";
			this.lblOutrosCargosFuncoesExercidas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtOutrosCargos
			// 
			this.txtOutrosCargos.CustomButton.Image = null;
			this.txtOutrosCargos.CustomButton.Location = new System.Drawing.Point(672, 2);
			this.txtOutrosCargos.CustomButton.Name = "";
			this.txtOutrosCargos.CustomButton.Size = new System.Drawing.Size(35, 35);
			this.txtOutrosCargos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.txtOutrosCargos.CustomButton.TabIndex = 1;
			this.txtOutrosCargos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.txtOutrosCargos.CustomButton.UseSelectable = true;
			this.txtOutrosCargos.CustomButton.Visible = false;
			this.txtOutrosCargos.Lines = new string[0];
			this.txtOutrosCargos.Location = new System.Drawing.Point(9, 231);
			this.txtOutrosCargos.MaxLength = 1000;
			this.txtOutrosCargos.Multiline = true;
			this.txtOutrosCargos.Name = "txtOutrosCargos";
			this.txtOutrosCargos.PasswordChar = '\0';
			this.txtOutrosCargos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtOutrosCargos.SelectedText = "";
			this.txtOutrosCargos.SelectionLength = 0;
			this.txtOutrosCargos.SelectionStart = 0;
			this.txtOutrosCargos.ShortcutsEnabled = true;
			this.txtOutrosCargos.Size = new System.Drawing.Size(710, 40);
			this.txtOutrosCargos.TabIndex = 9;
			this.txtOutrosCargos.UseSelectable = true;
			this.txtOutrosCargos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.txtOutrosCargos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.txtOutrosCargos.Leave += new System.EventHandler(this.OnTextBoxOutrosCargosLeave);
			this.txtOutrosCargos.Validated += new System.EventHandler(this.OnTextBoxOutrosCargosValidated);
			// 
			// lblPrazoMandato
			// 
			this.lblPrazoMandato.AutoSize = true;
			this.lblPrazoMandato.Location = new System.Drawing.Point(217, 120);
			this.lblPrazoMandato.Name = "lblPrazoMandato";
			this.lblPrazoMandato.Size = new System.Drawing.Size(108, 15);
			this.lblPrazoMandato.TabIndex = 92;
			this.lblPrazoMandato.Tag = "";
			this.lblPrazoMandato.Text = "PRAZO_MANDATO";
			this.lblPrazoMandato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEleitoPeloControlador
			// 
			this.lblEleitoPeloControlador.AutoSize = true;
			this.lblEleitoPeloControlador.Location = new System.Drawing.Point(534, 119);
			this.lblEleitoPeloControlador.Name = "lblEleitoPeloControlador";
			this.lblEleitoPeloControlador.Size = new System.Drawing.Size(186, 15);
			this.lblEleitoPeloControlador.TabIndex = 93;
			this.lblEleitoPeloControlador.Text = "FOI_ELEITO_PELO_CONTROLADOR";
			// 
			// cmbCargoEletivo
			// 
			this.cmbCargoEletivo.FormattingEnabled = true;
			this.cmbCargoEletivo.ItemHeight = 19;
			this.cmbCargoEletivo.Location = new System.Drawing.Point(218, 38);
			this.cmbCargoEletivo.Name = "cmbCargoEletivo";
			this.cmbCargoEletivo.Size = new System.Drawing.Size(500, 25);
			this.cmbCargoEletivo.TabIndex = 1;
			this.cmbCargoEletivo.UseSelectable = true;
			this.cmbCargoEletivo.SelectedIndexChanged += new System.EventHandler(this.OnComboCargoSelectedIndexChanged);
			this.cmbCargoEletivo.Leave += new System.EventHandler(this.OnComboCargoEletivoLeave);
			this.cmbCargoEletivo.Validated += new System.EventHandler(this.OnComboCargoEletivoValidated);
			// 
			// txtPrazoMandato
			// 
			this.txtPrazoMandato.CustomButton.Image = null;
			this.txtPrazoMandato.CustomButton.Location = new System.Drawing.Point(293, 1);
			this.txtPrazoMandato.CustomButton.Name = "";
			this.txtPrazoMandato.CustomButton.Size = new System.Drawing.Size(21, 21);
			this.txtPrazoMandato.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.txtPrazoMandato.CustomButton.TabIndex = 1;
			this.txtPrazoMandato.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.txtPrazoMandato.CustomButton.UseSelectable = true;
			this.txtPrazoMandato.CustomButton.Visible = false;
			this.txtPrazoMandato.Lines = new string[0];
			this.txtPrazoMandato.Location = new System.Drawing.Point(218, 138);
			this.txtPrazoMandato.MaxLength = 100;
			this.txtPrazoMandato.Multiline = true;
			this.txtPrazoMandato.Name = "txtPrazoMandato";
			this.txtPrazoMandato.PasswordChar = '\0';
			this.txtPrazoMandato.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtPrazoMandato.SelectedText = "";
			this.txtPrazoMandato.SelectionLength = 0;
			this.txtPrazoMandato.SelectionStart = 0;
			this.txtPrazoMandato.ShortcutsEnabled = true;
			this.txtPrazoMandato.Size = new System.Drawing.Size(315, 23);
			this.txtPrazoMandato.TabIndex = 5;
			this.txtPrazoMandato.UseSelectable = true;
			this.txtPrazoMandato.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.txtPrazoMandato.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.txtPrazoMandato.Leave += new System.EventHandler(this.OnTextBoxPrazoMandatoLeave);
			this.txtPrazoMandato.Validated += new System.EventHandler(this.OnTextBoxPrazoMandatoValidated);
			// 
			// mtxtDataPosse
			// 
			this.mtxtDataPosse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtxtDataPosse.Location = new System.Drawing.Point(110, 137);
			this.mtxtDataPosse.Mask = "00/00/0000";
			this.mtxtDataPosse.Name = "mtxtDataPosse";
			this.mtxtDataPosse.Size = new System.Drawing.Size(95, 22);
			this.mtxtDataPosse.TabIndex = 4;
			this.mtxtDataPosse.ValidatingType = typeof(System.DateTime);
			this.mtxtDataPosse.Leave += new System.EventHandler(this.OnTextBoxDataPosseLeave);
			this.mtxtDataPosse.Validated += new System.EventHandler(this.OnTextBoxDataPosseValidated);
			// 
			// mtxtDataEleicao
			// 
			this.mtxtDataEleicao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtxtDataEleicao.Location = new System.Drawing.Point(8, 138);
			this.mtxtDataEleicao.Mask = "00/00/0000";
			this.mtxtDataEleicao.Name = "mtxtDataEleicao";
			this.mtxtDataEleicao.Size = new System.Drawing.Size(95, 22);
			this.mtxtDataEleicao.TabIndex = 3;
			this.mtxtDataEleicao.ValidatingType = typeof(System.DateTime);
			this.mtxtDataEleicao.Leave += new System.EventHandler(this.OnTextBoxDataEleicaoLeave);
			this.mtxtDataEleicao.Validated += new System.EventHandler(this.OnTextBoxDataEleicaoValidated);
			// 
			// lblDataPosse
			// 
			this.lblDataPosse.AutoSize = true;
			this.lblDataPosse.Location = new System.Drawing.Point(110, 118);
			this.lblDataPosse.Name = "lblDataPosse";
			this.lblDataPosse.Size = new System.Drawing.Size(76, 15);
			this.lblDataPosse.TabIndex = 87;
			this.lblDataPosse.Tag = "8";
			this.lblDataPosse.Text = "DATA_POSSE";
			this.lblDataPosse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDataEleicao
			// 
			this.lblDataEleicao.AutoSize = true;
			this.lblDataEleicao.Location = new System.Drawing.Point(6, 119);
			this.lblDataEleicao.Name = "lblDataEleicao";
			this.lblDataEleicao.Size = new System.Drawing.Size(86, 15);
			this.lblDataEleicao.TabIndex = 86;
			this.lblDataEleicao.Tag = "8";
			this.lblDataEleicao.Text = "DATA_ELEICAO";
			this.lblDataEleicao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCargoEletivoOcupado
			// 
			this.lblCargoEletivoOcupado.AutoSize = true;
			this.lblCargoEletivoOcupado.Location = new System.Drawing.Point(216, 20);
			this.lblCargoEletivoOcupado.Name = "lblCargoEletivoOcupado";
			this.lblCargoEletivoOcupado.Size = new System.Drawing.Size(154, 15);
			this.lblCargoEletivoOcupado.TabIndex = 85;
			this.lblCargoEletivoOcupado.Tag = "";
			this.lblCargoEletivoOcupado.Text = "CARGO_ELETIVO_OCUPADO";
			this.lblCargoEletivoOcupado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbEleitoPelo
			// 
			this.cmbEleitoPelo.FormattingEnabled = true;
			this.cmbEleitoPelo.ItemHeight = 19;
			this.cmbEleitoPelo.Location = new System.Drawing.Point(538, 137);
			this.cmbEleitoPelo.Name = "cmbEleitoPelo";
			this.cmbEleitoPelo.Size = new System.Drawing.Size(182, 25);
			this.cmbEleitoPelo.TabIndex = 6;
			this.cmbEleitoPelo.UseSelectable = true;
			this.cmbEleitoPelo.Leave += new System.EventHandler(this.OnComboEleitoPeloLeave);
			this.cmbEleitoPelo.Validated += new System.EventHandler(this.OnComboEleitoPeloValidated);
			// 
			// lblOrgaoAdministracao
			// 
			this.lblOrgaoAdministracao.AutoSize = true;
			this.lblOrgaoAdministracao.Location = new System.Drawing.Point(7, 20);
			this.lblOrgaoAdministracao.Name = "lblOrgaoAdministracao";
			this.lblOrgaoAdministracao.Size = new System.Drawing.Size(145, 15);
			this.lblOrgaoAdministracao.TabIndex = 83;
			this.lblOrgaoAdministracao.Tag = "";
			this.lblOrgaoAdministracao.Text = "ORGAO_ADMINISTRACAO";
			this.lblOrgaoAdministracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbOrgaoAdministrativo
			// 
			this.cmbOrgaoAdministrativo.FormattingEnabled = true;
			this.cmbOrgaoAdministrativo.ItemHeight = 19;
			this.cmbOrgaoAdministrativo.Location = new System.Drawing.Point(8, 38);
			this.cmbOrgaoAdministrativo.Name = "cmbOrgaoAdministrativo";
			this.cmbOrgaoAdministrativo.Size = new System.Drawing.Size(187, 25);
			this.cmbOrgaoAdministrativo.TabIndex = 0;
			this.cmbOrgaoAdministrativo.UseSelectable = true;
			this.cmbOrgaoAdministrativo.SelectedIndexChanged += new System.EventHandler(this.OnComboOrgaoAdministrativoSelectedIndexChanged);
			this.cmbOrgaoAdministrativo.Leave += new System.EventHandler(this.OnComboOrgaoAdministrativoLeave);
			this.cmbOrgaoAdministrativo.Validated += new System.EventHandler(this.OnComboOrgaoAdministrativoValidated);
			// 
			// txtCargoFuncao
			// 
			this.txtCargoFuncao.CustomButton.Image = null;
			this.txtCargoFuncao.CustomButton.Location = new System.Drawing.Point(693, 1);
			this.txtCargoFuncao.CustomButton.Name = "";
			this.txtCargoFuncao.CustomButton.Size = new System.Drawing.Size(21, 21);
			this.txtCargoFuncao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.txtCargoFuncao.CustomButton.TabIndex = 1;
			this.txtCargoFuncao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.txtCargoFuncao.CustomButton.UseSelectable = true;
			this.txtCargoFuncao.CustomButton.Visible = false;
			this.txtCargoFuncao.Lines = new string[0];
			this.txtCargoFuncao.Location = new System.Drawing.Point(7, 90);
			this.txtCargoFuncao.MaxLength = 100;
			this.txtCargoFuncao.Name = "txtCargoFuncao";
			this.txtCargoFuncao.PasswordChar = '\0';
			this.txtCargoFuncao.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtCargoFuncao.SelectedText = "";
			this.txtCargoFuncao.SelectionLength = 0;
			this.txtCargoFuncao.SelectionStart = 0;
			this.txtCargoFuncao.ShortcutsEnabled = true;
			this.txtCargoFuncao.Size = new System.Drawing.Size(715, 23);
			this.txtCargoFuncao.TabIndex = 2;
			this.txtCargoFuncao.UseSelectable = true;
			this.txtCargoFuncao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.txtCargoFuncao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.txtCargoFuncao.Leave += new System.EventHandler(this.OnTextBoxCargoFuncaoLeave);
			this.txtCargoFuncao.Validated += new System.EventHandler(this.OnTextBoxCargoFuncaoValidated);
			// 
			// lblCargoFuncao
			// 
			this.lblCargoFuncao.AutoSize = true;
			this.lblCargoFuncao.Location = new System.Drawing.Point(4, 72);
			this.lblCargoFuncao.Name = "lblCargoFuncao";
			this.lblCargoFuncao.Size = new System.Drawing.Size(270, 15);
			this.lblCargoFuncao.TabIndex = 81;
			this.lblCargoFuncao.Tag = "";
			this.lblCargoFuncao.Text = "DESCRICAO_OUTROS_CARGO_ELETIVO_OCUPADO";
			this.lblCargoFuncao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpAdministrador
			// 
			this.grpAdministrador.Controls.Add(this.mtxtDataNascimento);
			this.grpAdministrador.Controls.Add(this.lblIdadeMembro);
			this.grpAdministrador.Controls.Add(this.txtNomeAuditor);
			this.grpAdministrador.Controls.Add(this.txtProfissaoMembro);
			this.grpAdministrador.Controls.Add(this.lblProfissaoMembro);
			this.grpAdministrador.Controls.Add(this.mtxtCpf);
			this.grpAdministrador.Controls.Add(this.lblCpfMembro);
			this.grpAdministrador.Controls.Add(this.lblNomeMembro);
			this.grpAdministrador.Location = new System.Drawing.Point(12, 12);
			this.grpAdministrador.Name = "grpAdministrador";
			this.grpAdministrador.Size = new System.Drawing.Size(726, 119);
			this.grpAdministrador.TabIndex = 0;
			this.grpAdministrador.TabStop = false;
			this.grpAdministrador.Text = "ADMINISTRADOR";
			// 
			// mtxtDataNascimento
			// 
			this.mtxtDataNascimento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtxtDataNascimento.Location = new System.Drawing.Point(112, 84);
			this.mtxtDataNascimento.Mask = "00/00/0000";
			this.mtxtDataNascimento.Name = "mtxtDataNascimento";
			this.mtxtDataNascimento.Size = new System.Drawing.Size(95, 22);
			this.mtxtDataNascimento.TabIndex = 2;
			this.mtxtDataNascimento.Tag = "2";
			this.mtxtDataNascimento.ValidatingType = typeof(System.DateTime);
			this.mtxtDataNascimento.Leave += new System.EventHandler(this.OnTextBoxDataNascimentoLeave);
			this.mtxtDataNascimento.Validated += new System.EventHandler(this.OnTextBoxDataNascimentoValidated);
			// 
			// lblIdadeMembro
			// 
			this.lblIdadeMembro.AutoSize = true;
			this.lblIdadeMembro.Location = new System.Drawing.Point(109, 66);
			this.lblIdadeMembro.Name = "lblIdadeMembro";
			this.lblIdadeMembro.Size = new System.Drawing.Size(94, 15);
			this.lblIdadeMembro.TabIndex = 71;
			this.lblIdadeMembro.Tag = "7";
			this.lblIdadeMembro.Text = "IDADE_MEMBRO";
			this.lblIdadeMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNomeAuditor
			// 
			this.txtNomeAuditor.BackColor = System.Drawing.Color.Transparent;
			this.txtNomeAuditor.ColunasAutoComplete = null;
			this.txtNomeAuditor.ConfiguracaoColunasAutoComplete = null;
			this.txtNomeAuditor.DataSourceAutoComplete = null;
			this.txtNomeAuditor.ExibeCabecalhoAutoComplete = true;
			this.txtNomeAuditor.IndexAutoComplete = 0;
			this.txtNomeAuditor.Location = new System.Drawing.Point(9, 38);
			this.txtNomeAuditor.MaxLength = 100;
			this.txtNomeAuditor.Name = "txtNomeAuditor";
			this.txtNomeAuditor.Size = new System.Drawing.Size(710, 20);
			this.txtNomeAuditor.TabIndex = 0;
			this.txtNomeAuditor.TamanhoMaximoAutoComplete = 0;
			this.txtNomeAuditor.TitulosCabecalhoAutoComplete = null;
			this.txtNomeAuditor.AutoCompleteSelecionado += new System.EventHandler(this.txtNomeAuditor_AutoCompleteSelecionado);
			this.txtNomeAuditor.Leave += new System.EventHandler(this.OnTextBoxNomeAuditorLeave);
			this.txtNomeAuditor.Validated += new System.EventHandler(this.OnTextBoxNomeAuditorValidated);
			// 
			// txtProfissaoMembro
			// 
			this.txtProfissaoMembro.CustomButton.Image = null;
			this.txtProfissaoMembro.CustomButton.Location = new System.Drawing.Point(478, 1);
			this.txtProfissaoMembro.CustomButton.Name = "";
			this.txtProfissaoMembro.CustomButton.Size = new System.Drawing.Size(21, 21);
			this.txtProfissaoMembro.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.txtProfissaoMembro.CustomButton.TabIndex = 1;
			this.txtProfissaoMembro.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.txtProfissaoMembro.CustomButton.UseSelectable = true;
			this.txtProfissaoMembro.CustomButton.Visible = false;
			this.txtProfissaoMembro.Lines = new string[0];
			this.txtProfissaoMembro.Location = new System.Drawing.Point(218, 84);
			this.txtProfissaoMembro.MaxLength = 100;
			this.txtProfissaoMembro.Multiline = true;
			this.txtProfissaoMembro.Name = "txtProfissaoMembro";
			this.txtProfissaoMembro.PasswordChar = '\0';
			this.txtProfissaoMembro.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtProfissaoMembro.SelectedText = "";
			this.txtProfissaoMembro.SelectionLength = 0;
			this.txtProfissaoMembro.SelectionStart = 0;
			this.txtProfissaoMembro.ShortcutsEnabled = true;
			this.txtProfissaoMembro.Size = new System.Drawing.Size(500, 23);
			this.txtProfissaoMembro.TabIndex = 3;
			this.txtProfissaoMembro.UseSelectable = true;
			this.txtProfissaoMembro.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.txtProfissaoMembro.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.txtProfissaoMembro.Leave += new System.EventHandler(this.OnTextBoxProfissaoMembroLeave);
			this.txtProfissaoMembro.Validated += new System.EventHandler(this.OnTextBoxProfissaoMembroValidated);
			// 
			// lblProfissaoMembro
			// 
			this.lblProfissaoMembro.AutoSize = true;
			this.lblProfissaoMembro.Location = new System.Drawing.Point(214, 67);
			this.lblProfissaoMembro.Name = "lblProfissaoMembro";
			this.lblProfissaoMembro.Size = new System.Drawing.Size(122, 15);
			this.lblProfissaoMembro.TabIndex = 68;
			this.lblProfissaoMembro.Tag = "1_1_1_21";
			this.lblProfissaoMembro.Text = "PROFISSAO_MEMBRO";
			this.lblProfissaoMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mtxtCpf
			// 
			this.mtxtCpf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtxtCpf.Culture = new System.Globalization.CultureInfo("");
			this.mtxtCpf.Location = new System.Drawing.Point(9, 83);
			this.mtxtCpf.Mask = "000.000.000-00";
			this.mtxtCpf.Name = "mtxtCpf";
			this.mtxtCpf.Size = new System.Drawing.Size(95, 22);
			this.mtxtCpf.TabIndex = 1;
			this.mtxtCpf.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.mtxtCpf.Leave += new System.EventHandler(this.OnTextBoxCpfLeave);
			this.mtxtCpf.Validated += new System.EventHandler(this.OnTextBoxCpfValidated);
			// 
			// lblCpfMembro
			// 
			this.lblCpfMembro.AutoSize = true;
			this.lblCpfMembro.Location = new System.Drawing.Point(6, 64);
			this.lblCpfMembro.Name = "lblCpfMembro";
			this.lblCpfMembro.Size = new System.Drawing.Size(81, 15);
			this.lblCpfMembro.TabIndex = 65;
			this.lblCpfMembro.Tag = "4";
			this.lblCpfMembro.Text = "CPF_MEMBRO";
			this.lblCpfMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNomeMembro
			// 
			this.lblNomeMembro.AutoSize = true;
			this.lblNomeMembro.Location = new System.Drawing.Point(6, 21);
			this.lblNomeMembro.Name = "lblNomeMembro";
			this.lblNomeMembro.Size = new System.Drawing.Size(95, 15);
			this.lblNomeMembro.TabIndex = 64;
			this.lblNomeMembro.Tag = "2";
			this.lblNomeMembro.Text = "NOME_MEMBRO";
			this.lblNomeMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpCv
			// 
			this.grpCv.Controls.Add(this.txtCurriculo);
			this.grpCv.Location = new System.Drawing.Point(12, 423);
			this.grpCv.Name = "grpCv";
			this.grpCv.Size = new System.Drawing.Size(726, 165);
			this.grpCv.TabIndex = 2;
			this.grpCv.TabStop = false;
			this.grpCv.Text = "CURRICULO_MEMBRO";
			// 
			// txtCurriculo
			// 
			this.txtCurriculo.CustomButton.Image = null;
			this.txtCurriculo.CustomButton.Location = new System.Drawing.Point(579, 1);
			this.txtCurriculo.CustomButton.Name = "";
			this.txtCurriculo.CustomButton.Size = new System.Drawing.Size(131, 131);
			this.txtCurriculo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
			this.txtCurriculo.CustomButton.TabIndex = 1;
			this.txtCurriculo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
			this.txtCurriculo.CustomButton.UseSelectable = true;
			this.txtCurriculo.CustomButton.Visible = false;
			this.txtCurriculo.Lines = new string[0];
			this.txtCurriculo.Location = new System.Drawing.Point(9, 19);
			this.txtCurriculo.MaxLength = 4000;
			this.txtCurriculo.Multiline = true;
			this.txtCurriculo.Name = "txtCurriculo";
			this.txtCurriculo.PasswordChar = '\0';
			this.txtCurriculo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCurriculo.SelectedText = "";
			this.txtCurriculo.SelectionLength = 0;
			this.txtCurriculo.SelectionStart = 0;
			this.txtCurriculo.ShortcutsEnabled = true;
			this.txtCurriculo.Size = new System.Drawing.Size(711, 133);
			this.txtCurriculo.TabIndex = 0;
			this.txtCurriculo.UseSelectable = true;
			this.txtCurriculo.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.txtCurriculo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			this.txtCurriculo.Leave += new System.EventHandler(this.OnTextBoxCurriculoLeave);
			this.txtCurriculo.Validated += new System.EventHandler(this.OnTextBoxCurriculoValidated);
			// 
			// bttSalvar
			// 
			this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
			this.bttSalvar.ForeColor = System.Drawing.Color.White;
			this.bttSalvar.Location = new System.Drawing.Point(661, 764);
			this.bttSalvar.Name = "bttSalvar";
			this.bttSalvar.Size = new System.Drawing.Size(73, 23);
			this.bttSalvar.TabIndex = 4;
			this.bttSalvar.Tag = "1_1_6_10";
			this.bttSalvar.Text = "SALVAR";
			this.bttSalvar.UseCustomBackColor = true;
			this.bttSalvar.UseCustomForeColor = true;
			this.bttSalvar.UseSelectable = true;
			this.bttSalvar.Click += new System.EventHandler(this.OnBttSalvarClick);
			// 
			// gvAdministrador
			// 
			this.gvAdministrador.BackColor = System.Drawing.Color.Transparent;
			this.gvAdministrador.DataGridDataSource = null;
			this.gvAdministrador.EstaCarregando = false;
			this.gvAdministrador.Location = new System.Drawing.Point(12, 596);
			this.gvAdministrador.MensagemErro = "CERTEZA_EXCLUIR";
			this.gvAdministrador.Name = "gvAdministrador";
			this.gvAdministrador.Size = new System.Drawing.Size(719, 164);
			this.gvAdministrador.TabIndex = 3;
			this.gvAdministrador.TituloMensagemErro = "EXCLUIR_ITEM";
			this.gvAdministrador.UseSelectable = true;
			// 
			// FormularioCargoFuncaoNovo
			// 
			this.Caption = "ADMINISTRADOR_E_MEMBROS_CONSELHO_FISCAL";
			this.ClientSize = new System.Drawing.Size(764, 750);
			this.Controls.Add(this.bttSalvar);
			this.Controls.Add(this.gvAdministrador);
			this.Controls.Add(this.grpCv);
			this.Controls.Add(this.grpAdministrador);
			this.Controls.Add(this.grpCargoAdministracao);
			this.Name = "FormularioCargoFuncaoNovo";
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.Shown += new System.EventHandler(this.FormularioCargoFuncao_Shown);
			((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
			this.grpCargoAdministracao.ResumeLayout(false);
			this.grpCargoAdministracao.PerformLayout();
			this.grpAdministrador.ResumeLayout(false);
			this.grpAdministrador.PerformLayout();
			this.grpCv.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpCargoAdministracao;
		private MetroFramework.Controls.MetroLabel lblCargoEletivoOcupado;
		private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbEleitoPelo;
		private MetroFramework.Controls.MetroLabel lblOrgaoAdministracao;
		private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbOrgaoAdministrativo;
		private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCargoFuncao;
		private MetroFramework.Controls.MetroLabel lblCargoFuncao;
		private MetroFramework.Controls.MetroLabel lblPrazoMandato;
		private MetroFramework.Controls.MetroLabel lblEleitoPeloControlador;
		private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbCargoEletivo;
		private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtPrazoMandato;
		private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataPosse;
		private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataEleicao;
		private MetroFramework.Controls.MetroLabel lblDataPosse;
		private MetroFramework.Controls.MetroLabel lblDataEleicao;
		private System.Windows.Forms.GroupBox grpAdministrador;
		private MetroFramework.Controls.MetroLabel lblIdadeMembro;
		private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtNomeAuditor;
		private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtProfissaoMembro;
		private MetroFramework.Controls.MetroLabel lblProfissaoMembro;
		private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf mtxtCpf;
		private MetroFramework.Controls.MetroLabel lblCpfMembro;
		private MetroFramework.Controls.MetroLabel lblNomeMembro;
		private MetroFramework.Controls.MetroLabel lblOutrosCargosFuncoesExercidas;
		private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtOutrosCargos;
		private System.Windows.Forms.GroupBox grpCv;
		private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCurriculo;
		private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
		private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvAdministrador;
		private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataNascimento;
		private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtNumeroMandato;
		private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPercParticipacaoReuniao;
		private MetroFramework.Controls.MetroLabel label1;
		private MetroFramework.Controls.MetroLabel lblPercentualParticipacao;
		private MetroFramework.Controls.MetroLabel lblNumeroMandato;
	}
}
