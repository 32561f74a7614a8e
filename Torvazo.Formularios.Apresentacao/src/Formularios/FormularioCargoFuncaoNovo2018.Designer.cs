using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioCargoFuncaoNovo2018 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            grpCargoAdministracao = new System.Windows.Forms.GroupBox();
            lblPercentualParticipacao = new MetroFramework.Controls.MetroLabel();
            lblNumeroMandato = new MetroFramework.Controls.MetroLabel();
            label1 = new MetroFramework.Controls.MetroLabel();
            mtxtPercParticipacaoReuniao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            mtxtNumeroMandato = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            lblOutrosCargosFuncoesExercidas = new MetroFramework.Controls.MetroLabel();
            txtOutrosCargos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            lblPrazoMandato = new MetroFramework.Controls.MetroLabel();
            lblEleitoPeloControlador = new MetroFramework.Controls.MetroLabel();
            cmbCargoEletivo = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            txtPrazoMandato = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            mtxtDataPosse = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            mtxtDataEleicao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            lblDataPosse = new MetroFramework.Controls.MetroLabel();
            lblDataEleicao = new MetroFramework.Controls.MetroLabel();
            lblCargoEletivoOcupado = new MetroFramework.Controls.MetroLabel();
            cmbEleitoPelo = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            lblOrgaoAdministracao = new MetroFramework.Controls.MetroLabel();
            cmbOrgaoAdministrativo = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            txtCargoFuncao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            lblCargoFuncao = new MetroFramework.Controls.MetroLabel();
            grpAdministrador = new System.Windows.Forms.GroupBox();
            mtxtDataNascimento = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            lblIdadeMembro = new MetroFramework.Controls.MetroLabel();
            txtNomeAuditor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            txtProfissaoMembro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            lblProfissaoMembro = new MetroFramework.Controls.MetroLabel();
            mtxtCpf = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            lblCpfMembro = new MetroFramework.Controls.MetroLabel();
            lblNomeMembro = new MetroFramework.Controls.MetroLabel();
            bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            gvAdministrador = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            groupBox1 = new System.Windows.Forms.GroupBox();
            gridCondenacoes = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            cbmCondenacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            lblTipoCondenacao = new System.Windows.Forms.Label();
            lblDescricaoCondenacao = new System.Windows.Forms.Label();
            txtDscCondenacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            grpCv = new System.Windows.Forms.GroupBox();
            txtCurriculo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)ProvedorErro).BeginInit();
            grpCargoAdministracao.SuspendLayout();
            grpAdministrador.SuspendLayout();
            groupBox1.SuspendLayout();
            grpCv.SuspendLayout();
            SuspendLayout();
            // 
            // grpCargoAdministracao
            // 
            grpCargoAdministracao.Controls.Add(lblPercentualParticipacao);
            grpCargoAdministracao.Controls.Add(lblNumeroMandato);
            grpCargoAdministracao.Controls.Add(label1);
            grpCargoAdministracao.Controls.Add(mtxtPercParticipacaoReuniao);
            grpCargoAdministracao.Controls.Add(mtxtNumeroMandato);
            grpCargoAdministracao.Controls.Add(lblOutrosCargosFuncoesExercidas);
            grpCargoAdministracao.Controls.Add(txtOutrosCargos);
            grpCargoAdministracao.Controls.Add(lblPrazoMandato);
            grpCargoAdministracao.Controls.Add(lblEleitoPeloControlador);
            grpCargoAdministracao.Controls.Add(cmbCargoEletivo);
            grpCargoAdministracao.Controls.Add(txtPrazoMandato);
            grpCargoAdministracao.Controls.Add(mtxtDataPosse);
            grpCargoAdministracao.Controls.Add(mtxtDataEleicao);
            grpCargoAdministracao.Controls.Add(lblDataPosse);
            grpCargoAdministracao.Controls.Add(lblDataEleicao);
            grpCargoAdministracao.Controls.Add(lblCargoEletivoOcupado);
            grpCargoAdministracao.Controls.Add(cmbEleitoPelo);
            grpCargoAdministracao.Controls.Add(lblOrgaoAdministracao);
            grpCargoAdministracao.Controls.Add(cmbOrgaoAdministrativo);
            grpCargoAdministracao.Controls.Add(txtCargoFuncao);
            grpCargoAdministracao.Controls.Add(lblCargoFuncao);
            grpCargoAdministracao.Location = new System.Drawing.Point(12, 137);
            grpCargoAdministracao.Name = "grpCargoAdministracao";
            grpCargoAdministracao.Size = new System.Drawing.Size(740, 279);
            grpCargoAdministracao.TabIndex = 1;
            grpCargoAdministracao.TabStop = false;
            grpCargoAdministracao.Text = "CARGO_NA_ADMINISTRACAO";
            // 
            // lblPercentualParticipacao
            // 
            lblPercentualParticipacao.AutoSize = true;
            lblPercentualParticipacao.Location = new System.Drawing.Point(217, 168);
            lblPercentualParticipacao.Name = "lblPercentualParticipacao";
            lblPercentualParticipacao.Size = new System.Drawing.Size(178, 15);
            lblPercentualParticipacao.TabIndex = 430;
            lblPercentualParticipacao.Tag = "8";
            lblPercentualParticipacao.Text = "PERC_PARTICIPACAO_REUNIOES";
            lblPercentualParticipacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNumeroMandato
            // 
            lblNumeroMandato.AutoSize = true;
            lblNumeroMandato.Location = new System.Drawing.Point(5, 168);
            lblNumeroMandato.Name = "lblNumeroMandato";
            lblNumeroMandato.Size = new System.Drawing.Size(133, 15);
            lblNumeroMandato.TabIndex = 429;
            lblNumeroMandato.Tag = "8";
            lblNumeroMandato.Text = "NUM_MANDATO_CONS";
            lblNumeroMandato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Location = new System.Drawing.Point(415, 167);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(22, 15);
            label1.TabIndex = 428;
            label1.Tag = "";
            label1.Text = "(%)";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mtxtPercParticipacaoReuniao
            // 
            mtxtPercParticipacaoReuniao.CasasDecimais = 2;
            // 
            // 
            // 
            mtxtPercParticipacaoReuniao.CustomButton.Image = null;
            mtxtPercParticipacaoReuniao.CustomButton.Location = new System.Drawing.Point(204, 2);
            mtxtPercParticipacaoReuniao.CustomButton.Name = "";
            mtxtPercParticipacaoReuniao.CustomButton.Size = new System.Drawing.Size(15, 15);
            mtxtPercParticipacaoReuniao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            mtxtPercParticipacaoReuniao.CustomButton.TabIndex = 1;
            mtxtPercParticipacaoReuniao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            mtxtPercParticipacaoReuniao.CustomButton.UseSelectable = true;
            mtxtPercParticipacaoReuniao.CustomButton.Visible = false;
            mtxtPercParticipacaoReuniao.Enabled = false;
            mtxtPercParticipacaoReuniao.Lines = new string[] { "0,00" };
            mtxtPercParticipacaoReuniao.Location = new System.Drawing.Point(218, 185);
            mtxtPercParticipacaoReuniao.MaxLength = 6;
            mtxtPercParticipacaoReuniao.Name = "mtxtPercParticipacaoReuniao";
            mtxtPercParticipacaoReuniao.PasswordChar = '\0';
            mtxtPercParticipacaoReuniao.ScrollBars = ScrollBars.None;
            mtxtPercParticipacaoReuniao.SelectedText = "";
            mtxtPercParticipacaoReuniao.SelectionLength = 0;
            mtxtPercParticipacaoReuniao.SelectionStart = 0;
            mtxtPercParticipacaoReuniao.ShortcutsEnabled = true;
            mtxtPercParticipacaoReuniao.Size = new System.Drawing.Size(222, 20);
            mtxtPercParticipacaoReuniao.TabIndex = 8;
            mtxtPercParticipacaoReuniao.Text = "0,00";
            mtxtPercParticipacaoReuniao.TextAlign = HorizontalAlignment.Right;
            mtxtPercParticipacaoReuniao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Monetario;
            mtxtPercParticipacaoReuniao.UseSelectable = true;
            mtxtPercParticipacaoReuniao.ValorMaximo = new decimal(new int[] { 99999, 0, 0, 0 });
            mtxtPercParticipacaoReuniao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            mtxtPercParticipacaoReuniao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            mtxtPercParticipacaoReuniao.Leave += OnTextBoxPercentualPartReunioesLeave;
            mtxtPercParticipacaoReuniao.Validated += OnTextBoxPercentualPartReunioesValidated;
            // 
            // mtxtNumeroMandato
            // 
            // 
            // 
            // 
            mtxtNumeroMandato.CustomButton.Image = null;
            mtxtNumeroMandato.CustomButton.Location = new System.Drawing.Point(77, 2);
            mtxtNumeroMandato.CustomButton.Name = "";
            mtxtNumeroMandato.CustomButton.Size = new System.Drawing.Size(15, 15);
            mtxtNumeroMandato.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            mtxtNumeroMandato.CustomButton.TabIndex = 1;
            mtxtNumeroMandato.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            mtxtNumeroMandato.CustomButton.UseSelectable = true;
            mtxtNumeroMandato.CustomButton.Visible = false;
            mtxtNumeroMandato.Lines = new string[0];
            mtxtNumeroMandato.Location = new System.Drawing.Point(8, 185);
            mtxtNumeroMandato.MaxLength = 3;
            mtxtNumeroMandato.Name = "mtxtNumeroMandato";
            mtxtNumeroMandato.PasswordChar = '\0';
            mtxtNumeroMandato.ScrollBars = ScrollBars.None;
            mtxtNumeroMandato.SelectedText = "";
            mtxtNumeroMandato.SelectionLength = 0;
            mtxtNumeroMandato.SelectionStart = 0;
            mtxtNumeroMandato.ShortcutsEnabled = true;
            mtxtNumeroMandato.Size = new System.Drawing.Size(95, 20);
            mtxtNumeroMandato.TabIndex = 7;
            mtxtNumeroMandato.UseSelectable = true;
            mtxtNumeroMandato.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            mtxtNumeroMandato.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            mtxtNumeroMandato.Leave += OnTextBoxNumeroMandatosLeave;
            mtxtNumeroMandato.Validated += OnTextBoxNumeroMandatosValidated;
            // 
            // lblOutrosCargosFuncoesExercidas
            // 
            lblOutrosCargosFuncoesExercidas.AutoSize = true;
            lblOutrosCargosFuncoesExercidas.Location = new System.Drawing.Point(7, 213);
            lblOutrosCargosFuncoesExercidas.Name = "lblOutrosCargosFuncoesExercidas";
            lblOutrosCargosFuncoesExercidas.Size = new System.Drawing.Size(221, 15);
            lblOutrosCargosFuncoesExercidas.TabIndex = 96;
            lblOutrosCargosFuncoesExercidas.Tag = "";
            lblOutrosCargosFuncoesExercidas.Text = "OUTROS_CARGOS_FUNCOES_EXERCIDAS";
            lblOutrosCargosFuncoesExercidas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOutrosCargos
            // 
            // 
            // 
            // 
            txtOutrosCargos.CustomButton.Image = null;
            txtOutrosCargos.CustomButton.Location = new System.Drawing.Point(672, 2);
            txtOutrosCargos.CustomButton.Name = "";
            txtOutrosCargos.CustomButton.Size = new System.Drawing.Size(35, 35);
            txtOutrosCargos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            txtOutrosCargos.CustomButton.TabIndex = 1;
            txtOutrosCargos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            txtOutrosCargos.CustomButton.UseSelectable = true;
            txtOutrosCargos.CustomButton.Visible = false;
            txtOutrosCargos.Lines = new string[0];
            txtOutrosCargos.Location = new System.Drawing.Point(9, 231);
            txtOutrosCargos.MaxLength = 1000;
            txtOutrosCargos.Multiline = true;
            txtOutrosCargos.Name = "txtOutrosCargos";
            txtOutrosCargos.PasswordChar = '\0';
            txtOutrosCargos.ScrollBars = ScrollBars.Vertical;
            txtOutrosCargos.SelectedText = "";
            txtOutrosCargos.SelectionLength = 0;
            txtOutrosCargos.SelectionStart = 0;
            txtOutrosCargos.ShortcutsEnabled = true;
            txtOutrosCargos.Size = new System.Drawing.Size(710, 40);
            txtOutrosCargos.TabIndex = 9;
            txtOutrosCargos.UseSelectable = true;
            txtOutrosCargos.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            txtOutrosCargos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            txtOutrosCargos.Leave += OnTextBoxOutrosCargosLeave;
            txtOutrosCargos.Validated += OnTextBoxOutrosCargosValidated;
            // 
            // lblPrazoMandato
            // 
            lblPrazoMandato.AutoSize = true;
            lblPrazoMandato.Location = new System.Drawing.Point(217, 120);
            lblPrazoMandato.Name = "lblPrazoMandato";
            lblPrazoMandato.Size = new System.Drawing.Size(108, 15);
            lblPrazoMandato.TabIndex = 92;
            lblPrazoMandato.Tag = "";
            lblPrazoMandato.Text = "PRAZO_MANDATO";
            lblPrazoMandato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEleitoPeloControlador
            // 
            lblEleitoPeloControlador.AutoSize = true;
            lblEleitoPeloControlador.Location = new System.Drawing.Point(534, 119);
            lblEleitoPeloControlador.Name = "lblEleitoPeloControlador";
            lblEleitoPeloControlador.Size = new System.Drawing.Size(186, 15);
            lblEleitoPeloControlador.TabIndex = 93;
            lblEleitoPeloControlador.Text = "FOI_ELEITO_PELO_CONTROLADOR";
            // 
            // cmbCargoEletivo
            // 
            cmbCargoEletivo.FormattingEnabled = true;
            cmbCargoEletivo.ItemHeight = 19;
            cmbCargoEletivo.Location = new System.Drawing.Point(218, 38);
            cmbCargoEletivo.Name = "cmbCargoEletivo";
            cmbCargoEletivo.Size = new System.Drawing.Size(500, 25);
            cmbCargoEletivo.TabIndex = 1;
            cmbCargoEletivo.UseSelectable = true;
            cmbCargoEletivo.SelectedIndexChanged += OnComboCargoSelectedIndexChanged;
            cmbCargoEletivo.Leave += OnComboCargoEletivoLeave;
            cmbCargoEletivo.Validated += OnComboCargoEletivoValidated;
            // 
            // txtPrazoMandato
            // 
            // 
            // 
            // 
            txtPrazoMandato.CustomButton.Image = null;
            txtPrazoMandato.CustomButton.Location = new System.Drawing.Point(293, 1);
            txtPrazoMandato.CustomButton.Name = "";
            txtPrazoMandato.CustomButton.Size = new System.Drawing.Size(21, 21);
            txtPrazoMandato.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            txtPrazoMandato.CustomButton.TabIndex = 1;
            txtPrazoMandato.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            txtPrazoMandato.CustomButton.UseSelectable = true;
            txtPrazoMandato.CustomButton.Visible = false;
            txtPrazoMandato.Lines = new string[0];
            txtPrazoMandato.Location = new System.Drawing.Point(218, 138);
            txtPrazoMandato.MaxLength = 100;
            txtPrazoMandato.Multiline = true;
            txtPrazoMandato.Name = "txtPrazoMandato";
            txtPrazoMandato.PasswordChar = '\0';
            txtPrazoMandato.ScrollBars = ScrollBars.None;
            txtPrazoMandato.SelectedText = "";
            txtPrazoMandato.SelectionLength = 0;
            txtPrazoMandato.SelectionStart = 0;
            txtPrazoMandato.ShortcutsEnabled = true;
            txtPrazoMandato.Size = new System.Drawing.Size(315, 23);
            txtPrazoMandato.TabIndex = 5;
            txtPrazoMandato.UseSelectable = true;
            txtPrazoMandato.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            txtPrazoMandato.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            txtPrazoMandato.Leave += OnTextBoxPrazoMandatoLeave;
            txtPrazoMandato.Validated += OnTextBoxPrazoMandatoValidated;
            // 
            // mtxtDataPosse
            // 
            mtxtDataPosse.BorderStyle = BorderStyle.FixedSingle;
            mtxtDataPosse.Location = new System.Drawing.Point(110, 137);
            mtxtDataPosse.Mask = "00/00/0000";
            mtxtDataPosse.Name = "mtxtDataPosse";
            mtxtDataPosse.Size = new System.Drawing.Size(95, 22);
            mtxtDataPosse.TabIndex = 4;
            mtxtDataPosse.ValidatingType = typeof(System.DateTime);
            mtxtDataPosse.Leave += OnTextBoxDataPosseLeave;
            mtxtDataPosse.Validated += OnTextBoxDataPosseValidated;
            // 
            // mtxtDataEleicao
            // 
            mtxtDataEleicao.BorderStyle = BorderStyle.FixedSingle;
            mtxtDataEleicao.Location = new System.Drawing.Point(8, 138);
            mtxtDataEleicao.Mask = "00/00/0000";
            mtxtDataEleicao.Name = "mtxtDataEleicao";
            mtxtDataEleicao.Size = new System.Drawing.Size(95, 22);
            mtxtDataEleicao.TabIndex = 3;
            mtxtDataEleicao.ValidatingType = typeof(System.DateTime);
            mtxtDataEleicao.Leave += OnTextBoxDataEleicaoLeave;
            mtxtDataEleicao.Validated += OnTextBoxDataEleicaoValidated;
            // 
            // lblDataPosse
            // 
            lblDataPosse.AutoSize = true;
            lblDataPosse.Location = new System.Drawing.Point(110, 118);
            lblDataPosse.Name = "lblDataPosse";
            lblDataPosse.Size = new System.Drawing.Size(76, 15);
            lblDataPosse.TabIndex = 87;
            lblDataPosse.Tag = "8";
            lblDataPosse.Text = "DATA_POSSE";
            lblDataPosse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataEleicao
            // 
            lblDataEleicao.AutoSize = true;
            lblDataEleicao.Location = new System.Drawing.Point(6, 119);
            lblDataEleicao.Name = "lblDataEleicao";
            lblDataEleicao.Size = new System.Drawing.Size(86, 15);
            lblDataEleicao.TabIndex = 86;
            lblDataEleicao.Tag = "8";
            lblDataEleicao.Text = "DATA_ELEICAO";
            lblDataEleicao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCargoEletivoOcupado
            // 
            lblCargoEletivoOcupado.AutoSize = true;
            lblCargoEletivoOcupado.Location = new System.Drawing.Point(216, 20);
            lblCargoEletivoOcupado.Name = "lblCargoEletivoOcupado";
            lblCargoEletivoOcupado.Size = new System.Drawing.Size(154, 15);
            lblCargoEletivoOcupado.TabIndex = 85;
            lblCargoEletivoOcupado.Tag = "";
            lblCargoEletivoOcupado.Text = "CARGO_ELETIVO_OCUPADO";
            lblCargoEletivoOcupado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbEleitoPelo
            // 
            cmbEleitoPelo.FormattingEnabled = true;
            cmbEleitoPelo.ItemHeight = 19;
            cmbEleitoPelo.Location = new System.Drawing.Point(538, 137);
            cmbEleitoPelo.Name = "cmbEleitoPelo";
            cmbEleitoPelo.Size = new System.Drawing.Size(182, 25);
            cmbEleitoPelo.TabIndex = 6;
            cmbEleitoPelo.UseSelectable = true;
            cmbEleitoPelo.Leave += OnComboEleitoPeloLeave;
            cmbEleitoPelo.Validated += OnComboEleitoPeloValidated;
            // 
            // lblOrgaoAdministracao
            // 
            lblOrgaoAdministracao.AutoSize = true;
            lblOrgaoAdministracao.Location = new System.Drawing.Point(7, 20);
            lblOrgaoAdministracao.Name = "lblOrgaoAdministracao";
            lblOrgaoAdministracao.Size = new System.Drawing.Size(145, 15);
            lblOrgaoAdministracao.TabIndex = 83;
            lblOrgaoAdministracao.Tag = "";
            lblOrgaoAdministracao.Text = "ORGAO_ADMINISTRACAO";
            lblOrgaoAdministracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbOrgaoAdministrativo
            // 
            cmbOrgaoAdministrativo.FormattingEnabled = true;
            cmbOrgaoAdministrativo.ItemHeight = 19;
            cmbOrgaoAdministrativo.Location = new System.Drawing.Point(8, 38);
            cmbOrgaoAdministrativo.Name = "cmbOrgaoAdministrativo";
            cmbOrgaoAdministrativo.Size = new System.Drawing.Size(187, 25);
            cmbOrgaoAdministrativo.TabIndex = 0;
            cmbOrgaoAdministrativo.UseSelectable = true;
            cmbOrgaoAdministrativo.SelectedIndexChanged += OnComboOrgaoAdministrativoSelectedIndexChanged;
            cmbOrgaoAdministrativo.Leave += OnComboOrgaoAdministrativoLeave;
            cmbOrgaoAdministrativo.Validated += OnComboOrgaoAdministrativoValidated;
            // 
            // txtCargoFuncao
            // 
            // 
            // 
            // 
            txtCargoFuncao.CustomButton.Image = null;
            txtCargoFuncao.CustomButton.Location = new System.Drawing.Point(693, 1);
            txtCargoFuncao.CustomButton.Name = "";
            txtCargoFuncao.CustomButton.Size = new System.Drawing.Size(21, 21);
            txtCargoFuncao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            txtCargoFuncao.CustomButton.TabIndex = 1;
            txtCargoFuncao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            txtCargoFuncao.CustomButton.UseSelectable = true;
            txtCargoFuncao.CustomButton.Visible = false;
            txtCargoFuncao.Lines = new string[0];
            txtCargoFuncao.Location = new System.Drawing.Point(7, 90);
            txtCargoFuncao.MaxLength = 100;
            txtCargoFuncao.Name = "txtCargoFuncao";
            txtCargoFuncao.PasswordChar = '\0';
            txtCargoFuncao.ScrollBars = ScrollBars.None;
            txtCargoFuncao.SelectedText = "";
            txtCargoFuncao.SelectionLength = 0;
            txtCargoFuncao.SelectionStart = 0;
            txtCargoFuncao.ShortcutsEnabled = true;
            txtCargoFuncao.Size = new System.Drawing.Size(715, 23);
            txtCargoFuncao.TabIndex = 2;
            txtCargoFuncao.UseSelectable = true;
            txtCargoFuncao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            txtCargoFuncao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            txtCargoFuncao.Leave += OnTextBoxCargoFuncaoLeave;
            txtCargoFuncao.Validated += OnTextBoxCargoFuncaoValidated;
            // 
            // lblCargoFuncao
            // 
            lblCargoFuncao.AutoSize = true;
            lblCargoFuncao.Location = new System.Drawing.Point(4, 72);
            lblCargoFuncao.Name = "lblCargoFuncao";
            lblCargoFuncao.Size = new System.Drawing.Size(270, 15);
            lblCargoFuncao.TabIndex = 81;
            lblCargoFuncao.Tag = "";
            lblCargoFuncao.Text = "DESCRICAO_OUTROS_CARGO_ELETIVO_OCUPADO";
            lblCargoFuncao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpAdministrador
            // 
            grpAdministrador.Controls.Add(mtxtDataNascimento);
            grpAdministrador.Controls.Add(lblIdadeMembro);
            grpAdministrador.Controls.Add(txtNomeAuditor);
            grpAdministrador.Controls.Add(txtProfissaoMembro);
            grpAdministrador.Controls.Add(lblProfissaoMembro);
            grpAdministrador.Controls.Add(mtxtCpf);
            grpAdministrador.Controls.Add(lblCpfMembro);
            grpAdministrador.Controls.Add(lblNomeMembro);
            grpAdministrador.Location = new System.Drawing.Point(12, 12);
            grpAdministrador.Name = "grpAdministrador";
            grpAdministrador.Size = new System.Drawing.Size(740, 119);
            grpAdministrador.TabIndex = 0;
            grpAdministrador.TabStop = false;
            grpAdministrador.Text = "ADMINISTRADOR";
            // 
            // mtxtDataNascimento
            // 
            mtxtDataNascimento.BorderStyle = BorderStyle.FixedSingle;
            mtxtDataNascimento.Location = new System.Drawing.Point(112, 84);
            mtxtDataNascimento.Mask = "00/00/0000";
            mtxtDataNascimento.Name = "mtxtDataNascimento";
            mtxtDataNascimento.Size = new System.Drawing.Size(95, 22);
            mtxtDataNascimento.TabIndex = 2;
            mtxtDataNascimento.Tag = "2";
            mtxtDataNascimento.ValidatingType = typeof(System.DateTime);
            mtxtDataNascimento.Leave += OnTextBoxDataNascimentoLeave;
            mtxtDataNascimento.Validated += OnTextBoxDataNascimentoValidated;
            // 
            // lblIdadeMembro
            // 
            lblIdadeMembro.AutoSize = true;
            lblIdadeMembro.Location = new System.Drawing.Point(109, 66);
            lblIdadeMembro.Name = "lblIdadeMembro";
            lblIdadeMembro.Size = new System.Drawing.Size(94, 15);
            lblIdadeMembro.TabIndex = 71;
            lblIdadeMembro.Tag = "7";
            lblIdadeMembro.Text = "IDADE_MEMBRO";
            lblIdadeMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNomeAuditor
            // 
            txtNomeAuditor.BackColor = System.Drawing.Color.Transparent;
            txtNomeAuditor.ColunasAutoComplete = null;
            txtNomeAuditor.ConfiguracaoColunasAutoComplete = null;
            txtNomeAuditor.DataSourceAutoComplete = null;
            txtNomeAuditor.ExibeCabecalhoAutoComplete = true;
            txtNomeAuditor.IndexAutoComplete = 0;
            txtNomeAuditor.Location = new System.Drawing.Point(9, 38);
            txtNomeAuditor.MaxLength = 100;
            txtNomeAuditor.Name = "txtNomeAuditor";
            txtNomeAuditor.Size = new System.Drawing.Size(710, 20);
            txtNomeAuditor.TabIndex = 0;
            txtNomeAuditor.TamanhoMaximoAutoComplete = 100;
            txtNomeAuditor.TitulosCabecalhoAutoComplete = null;
            txtNomeAuditor.AutoCompleteSelecionado += txtNomeAuditor_AutoCompleteSelecionado;
            txtNomeAuditor.Leave += OnTextBoxNomeAuditorLeave;
            txtNomeAuditor.Validated += OnTextBoxNomeAuditorValidated;
            // 
            // txtProfissaoMembro
            // 
            // 
            // 
            // 
            txtProfissaoMembro.CustomButton.Image = null;
            txtProfissaoMembro.CustomButton.Location = new System.Drawing.Point(478, 1);
            txtProfissaoMembro.CustomButton.Name = "";
            txtProfissaoMembro.CustomButton.Size = new System.Drawing.Size(21, 21);
            txtProfissaoMembro.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            txtProfissaoMembro.CustomButton.TabIndex = 1;
            txtProfissaoMembro.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            txtProfissaoMembro.CustomButton.UseSelectable = true;
            txtProfissaoMembro.CustomButton.Visible = false;
            txtProfissaoMembro.Lines = new string[0];
            txtProfissaoMembro.Location = new System.Drawing.Point(218, 84);
            txtProfissaoMembro.MaxLength = 100;
            txtProfissaoMembro.Multiline = true;
            txtProfissaoMembro.Name = "txtProfissaoMembro";
            txtProfissaoMembro.PasswordChar = '\0';
            txtProfissaoMembro.ScrollBars = ScrollBars.None;
            txtProfissaoMembro.SelectedText = "";
            txtProfissaoMembro.SelectionLength = 0;
            txtProfissaoMembro.SelectionStart = 0;
            txtProfissaoMembro.ShortcutsEnabled = true;
            txtProfissaoMembro.Size = new System.Drawing.Size(500, 23);
            txtProfissaoMembro.TabIndex = 3;
            txtProfissaoMembro.UseSelectable = true;
            txtProfissaoMembro.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            txtProfissaoMembro.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            txtProfissaoMembro.Leave += OnTextBoxProfissaoMembroLeave;
            txtProfissaoMembro.Validated += OnTextBoxProfissaoMembroValidated;
            // 
            // lblProfissaoMembro
            // 
            lblProfissaoMembro.AutoSize = true;
            lblProfissaoMembro.Location = new System.Drawing.Point(214, 67);
            lblProfissaoMembro.Name = "lblProfissaoMembro";
            lblProfissaoMembro.Size = new System.Drawing.Size(122, 15);
            lblProfissaoMembro.TabIndex = 68;
            lblProfissaoMembro.Tag = "1_1_1_21";
            lblProfissaoMembro.Text = "PROFISSAO_MEMBRO";
            lblProfissaoMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtCpf
            // 
            mtxtCpf.BorderStyle = BorderStyle.FixedSingle;
            mtxtCpf.Culture = new System.Globalization.CultureInfo("");
            mtxtCpf.Location = new System.Drawing.Point(9, 83);
            mtxtCpf.Mask = "000.000.000-00";
            mtxtCpf.Name = "mtxtCpf";
            mtxtCpf.Size = new System.Drawing.Size(95, 22);
            mtxtCpf.TabIndex = 1;
            mtxtCpf.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            mtxtCpf.Leave += OnTextBoxCpfLeave;
            mtxtCpf.Validated += OnTextBoxCpfValidated;
            // 
            // lblCpfMembro
            // 
            lblCpfMembro.AutoSize = true;
            lblCpfMembro.Location = new System.Drawing.Point(6, 64);
            lblCpfMembro.Name = "lblCpfMembro";
            lblCpfMembro.Size = new System.Drawing.Size(81, 15);
            lblCpfMembro.TabIndex = 65;
            lblCpfMembro.Tag = "4";
            lblCpfMembro.Text = "CPF_MEMBRO";
            lblCpfMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeMembro
            // 
            lblNomeMembro.AutoSize = true;
            lblNomeMembro.Location = new System.Drawing.Point(6, 21);
            lblNomeMembro.Name = "lblNomeMembro";
            lblNomeMembro.Size = new System.Drawing.Size(95, 15);
            lblNomeMembro.TabIndex = 64;
            lblNomeMembro.Tag = "2";
            lblNomeMembro.Text = "NOME_MEMBRO";
            lblNomeMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bttSalvar
            // 
            bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            bttSalvar.ForeColor = System.Drawing.Color.White;
            bttSalvar.Location = new System.Drawing.Point(665, 1077);
            bttSalvar.Name = "bttSalvar";
            bttSalvar.Size = new System.Drawing.Size(73, 23);
            bttSalvar.TabIndex = 4;
            bttSalvar.Tag = "1_1_6_10";
            bttSalvar.Text = "SALVAR";
            bttSalvar.UseCustomBackColor = true;
            bttSalvar.UseCustomForeColor = true;
            bttSalvar.UseSelectable = true;
            bttSalvar.Click += OnBttSalvarClick;
            // 
            // gvAdministrador
            // 
            gvAdministrador.BackColor = System.Drawing.Color.Transparent;
            gvAdministrador.DataGridDataSource = null;
            gvAdministrador.EstaCarregando = false;
            gvAdministrador.Location = new System.Drawing.Point(12, 849);
            gvAdministrador.MensagemErro = "CERTEZA_EXCLUIR";
            gvAdministrador.Name = "gvAdministrador";
            gvAdministrador.Size = new System.Drawing.Size(740, 222);
            gvAdministrador.TabIndex = 3;
            gvAdministrador.TituloMensagemErro = "EXCLUIR_ITEM";
            gvAdministrador.UseSelectable = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(gridCondenacoes);
            groupBox1.Controls.Add(cbmCondenacao);
            groupBox1.Controls.Add(lblTipoCondenacao);
            groupBox1.Controls.Add(lblDescricaoCondenacao);
            groupBox1.Controls.Add(txtDscCondenacao);
            groupBox1.Location = new System.Drawing.Point(12, 579);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(740, 264);
            groupBox1.TabIndex = 7;
            groupBox1.TabStop = false;
            groupBox1.Text = "Condenações";
            // 
            // gridCondenacoes
            // 
            gridCondenacoes.BackColor = System.Drawing.Color.Transparent;
            gridCondenacoes.DataGridDataSource = null;
            gridCondenacoes.EstaCarregando = false;
            gridCondenacoes.Location = new System.Drawing.Point(11, 112);
            gridCondenacoes.MensagemErro = "CERTEZA_EXCLUIR";
            gridCondenacoes.Name = "gridCondenacoes";
            gridCondenacoes.Size = new System.Drawing.Size(703, 135);
            gridCondenacoes.TabIndex = 16;
            gridCondenacoes.TituloMensagemErro = "EXCLUIR_ITEM";
            gridCondenacoes.UseSelectable = true;
            // 
            // cbmCondenacao
            // 
            cbmCondenacao.FormattingEnabled = true;
            cbmCondenacao.ItemHeight = 19;
            cbmCondenacao.Location = new System.Drawing.Point(11, 34);
            cbmCondenacao.Name = "cbmCondenacao";
            cbmCondenacao.Size = new System.Drawing.Size(197, 25);
            cbmCondenacao.TabIndex = 15;
            cbmCondenacao.UseSelectable = true;
            // 
            // lblTipoCondenacao
            // 
            lblTipoCondenacao.AutoSize = true;
            lblTipoCondenacao.Location = new System.Drawing.Point(11, 18);
            lblTipoCondenacao.Name = "lblTipoCondenacao";
            lblTipoCondenacao.Size = new System.Drawing.Size(113, 13);
            lblTipoCondenacao.TabIndex = 14;
            lblTipoCondenacao.Text = "Tipo de Condenação";
            // 
            // lblDescricaoCondenacao
            // 
            lblDescricaoCondenacao.AutoSize = true;
            lblDescricaoCondenacao.Location = new System.Drawing.Point(231, 18);
            lblDescricaoCondenacao.Name = "lblDescricaoCondenacao";
            lblDescricaoCondenacao.Size = new System.Drawing.Size(140, 13);
            lblDescricaoCondenacao.TabIndex = 13;
            lblDescricaoCondenacao.Text = "Descrição da Condenação";
            // 
            // txtDscCondenacao
            // 
            // 
            // 
            // 
            txtDscCondenacao.CustomButton.Image = null;
            txtDscCondenacao.CustomButton.Location = new System.Drawing.Point(416, 1);
            txtDscCondenacao.CustomButton.Name = "";
            txtDscCondenacao.CustomButton.Size = new System.Drawing.Size(67, 67);
            txtDscCondenacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            txtDscCondenacao.CustomButton.TabIndex = 1;
            txtDscCondenacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            txtDscCondenacao.CustomButton.UseSelectable = true;
            txtDscCondenacao.CustomButton.Visible = false;
            txtDscCondenacao.Lines = new string[0];
            txtDscCondenacao.Location = new System.Drawing.Point(230, 34);
            txtDscCondenacao.MaxLength = 1000;
            txtDscCondenacao.Multiline = true;
            txtDscCondenacao.Name = "txtDscCondenacao";
            txtDscCondenacao.PasswordChar = '\0';
            txtDscCondenacao.ScrollBars = ScrollBars.Vertical;
            txtDscCondenacao.SelectedText = "";
            txtDscCondenacao.SelectionLength = 0;
            txtDscCondenacao.SelectionStart = 0;
            txtDscCondenacao.ShortcutsEnabled = true;
            txtDscCondenacao.Size = new System.Drawing.Size(484, 69);
            txtDscCondenacao.TabIndex = 1;
            txtDscCondenacao.UseSelectable = true;
            txtDscCondenacao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            txtDscCondenacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // grpCv
            // 
            grpCv.Controls.Add(txtCurriculo);
            grpCv.Location = new System.Drawing.Point(12, 422);
            grpCv.Name = "grpCv";
            grpCv.Size = new System.Drawing.Size(740, 151);
            grpCv.TabIndex = 18;
            grpCv.TabStop = false;
            grpCv.Text = "CURRICULO_MEMBRO";
            // 
            // txtCurriculo
            // 
            // 
            // 
            // 
            txtCurriculo.CustomButton.Image = null;
            txtCurriculo.CustomButton.Location = new System.Drawing.Point(595, 2);
            txtCurriculo.CustomButton.Name = "";
            txtCurriculo.CustomButton.Size = new System.Drawing.Size(113, 113);
            txtCurriculo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            txtCurriculo.CustomButton.TabIndex = 1;
            txtCurriculo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            txtCurriculo.CustomButton.UseSelectable = true;
            txtCurriculo.CustomButton.Visible = false;
            txtCurriculo.Lines = new string[0];
            txtCurriculo.Location = new System.Drawing.Point(9, 19);
            txtCurriculo.MaxLength = 4000;
            txtCurriculo.Multiline = true;
            txtCurriculo.Name = "txtCurriculo";
            txtCurriculo.PasswordChar = '\0';
            txtCurriculo.ScrollBars = ScrollBars.Vertical;
            txtCurriculo.SelectedText = "";
            txtCurriculo.SelectionLength = 0;
            txtCurriculo.SelectionStart = 0;
            txtCurriculo.ShortcutsEnabled = true;
            txtCurriculo.Size = new System.Drawing.Size(711, 118);
            txtCurriculo.TabIndex = 0;
            txtCurriculo.UseSelectable = true;
            txtCurriculo.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            txtCurriculo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // FormularioCargoFuncaoNovo2018
            // 
            Caption = "ADMINISTRADOR_E_MEMBROS_CONSELHO_FISCAL";
            ClientSize = new System.Drawing.Size(765, 742);
            Controls.Add(grpCv);
            Controls.Add(groupBox1);
            Controls.Add(bttSalvar);
            Controls.Add(gvAdministrador);
            Controls.Add(grpAdministrador);
            Controls.Add(grpCargoAdministracao);
            Name = "FormularioCargoFuncaoNovo2018";
            Load += OnFormLoad;
            Shown += FormularioCargoFuncao_Shown;
            ((System.ComponentModel.ISupportInitialize)ProvedorErro).EndInit();
            grpCargoAdministracao.ResumeLayout(false);
            grpCargoAdministracao.PerformLayout();
            grpAdministrador.ResumeLayout(false);
            grpAdministrador.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            grpCv.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpCargoAdministracao;
        private MetroFramework.Controls.MetroLabel lblCargoEletivoOcupado;
        private Controles.ComboBoxPadrao cmbEleitoPelo;
        private MetroFramework.Controls.MetroLabel lblOrgaoAdministracao;
        private Controles.ComboBoxPadrao cmbOrgaoAdministrativo;
        private Controles.TextBoxPadrao txtCargoFuncao;
        private MetroFramework.Controls.MetroLabel lblCargoFuncao;
        private MetroFramework.Controls.MetroLabel lblPrazoMandato;
        private MetroFramework.Controls.MetroLabel lblEleitoPeloControlador;
        private Controles.ComboBoxPadrao cmbCargoEletivo;
        private Controles.TextBoxPadrao txtPrazoMandato;
        private Controles.MaskedTextBoxData mtxtDataPosse;
        private Controles.MaskedTextBoxData mtxtDataEleicao;
        private MetroFramework.Controls.MetroLabel lblDataPosse;
        private MetroFramework.Controls.MetroLabel lblDataEleicao;
        private System.Windows.Forms.GroupBox grpAdministrador;
        private MetroFramework.Controls.MetroLabel lblIdadeMembro;
        private Controles.TextBoxCustomizado txtNomeAuditor;
        private Controles.TextBoxPadrao txtProfissaoMembro;
        private MetroFramework.Controls.MetroLabel lblProfissaoMembro;
        private Controles.MaskedTextBoxCpf mtxtCpf;
        private MetroFramework.Controls.MetroLabel lblCpfMembro;
        private MetroFramework.Controls.MetroLabel lblNomeMembro;
        private MetroFramework.Controls.MetroLabel lblOutrosCargosFuncoesExercidas;
        private Controles.TextBoxPadrao txtOutrosCargos;
        private Controles.ButtonPadrao bttSalvar;
        private Controles.GridViewCustomizado gvAdministrador;
        private Controles.MaskedTextBoxData mtxtDataNascimento;
        private Controles.TextBoxNumerico mtxtNumeroMandato;
        private Controles.TextBoxValor mtxtPercParticipacaoReuniao;
        private MetroFramework.Controls.MetroLabel label1;
        private MetroFramework.Controls.MetroLabel lblPercentualParticipacao;
        private MetroFramework.Controls.MetroLabel lblNumeroMandato;
        private Controles.TextBoxPadrao txtDscCondenacao;
        private System.Windows.Forms.Label lblDescricaoCondenacao;
        private System.Windows.Forms.Label lblTipoCondenacao;
        private Controles.ComboBoxPadrao cbmCondenacao;
        private Controles.GridViewCustomizado gridCondenacoes;
        private System.Windows.Forms.GroupBox groupBox1;
        private Controles.TextBoxPadrao txtCurriculo;
        private System.Windows.Forms.GroupBox grpCv;
    }
}
