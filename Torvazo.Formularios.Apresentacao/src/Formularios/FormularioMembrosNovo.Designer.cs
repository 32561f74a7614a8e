namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioMembrosNovo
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
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.gvMembrosComite = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.grpParticipante = new System.Windows.Forms.GroupBox();
            this.mtxtDataNascimento = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblIdadeMembro = new MetroFramework.Controls.MetroLabel();
            this.txtNomeAuditor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtProfissaoMembro = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblProfissaoMembro = new MetroFramework.Controls.MetroLabel();
            this.mtxtCpf = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblCpfMembro = new MetroFramework.Controls.MetroLabel();
            this.lblNomeMembro = new MetroFramework.Controls.MetroLabel();
            this.grpCargoComite = new System.Windows.Forms.GroupBox();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.lblPercentualParticipacao = new MetroFramework.Controls.MetroLabel();
            this.lblNumeroMandato = new MetroFramework.Controls.MetroLabel();
            this.mtxtPercParticipacaoReuniao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtNumeroMandato = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.txtOutroComite = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblDescricaoOutrosComites = new MetroFramework.Controls.MetroLabel();
            this.lblOutrosCargos = new MetroFramework.Controls.MetroLabel();
            this.txtOutrosCargosFuncoesExercidasNoEmissor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblPrazoMandato = new MetroFramework.Controls.MetroLabel();
            this.txtPrazoMandato = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtDataPosse = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataEleicao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataPosse = new MetroFramework.Controls.MetroLabel();
            this.lblDataEleicao = new MetroFramework.Controls.MetroLabel();
            this.lblCargoOcupado = new MetroFramework.Controls.MetroLabel();
            this.cmbCargo = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblTipoComite = new MetroFramework.Controls.MetroLabel();
            this.cmbDiretoriaConselhoComite = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtDescricaoOutroCargoOcupado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCargoFuncao = new MetroFramework.Controls.MetroLabel();
            this.grpCv = new System.Windows.Forms.GroupBox();
            this.txtExperienciaProfissional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpParticipante.SuspendLayout();
            this.grpCargoComite.SuspendLayout();
            this.grpCv.SuspendLayout();
            this.SuspendLayout();
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(642, 831);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 16;
            this.bttSalvar.Tag = "7";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.OnBttSalvarClick);
            // 
            // gvMembrosComite
            // 
            this.gvMembrosComite.BackColor = System.Drawing.Color.Transparent;
            this.gvMembrosComite.DataGridDataSource = null;
            this.gvMembrosComite.EstaCarregando = false;
            this.gvMembrosComite.Location = new System.Drawing.Point(9, 592);
            this.gvMembrosComite.MensagemErro = "CERTEZA_EXCLUIR";
            this.gvMembrosComite.Name = "gvMembrosComite";
            this.gvMembrosComite.Size = new System.Drawing.Size(706, 232);
            this.gvMembrosComite.TabIndex = 2;
            this.gvMembrosComite.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gvMembrosComite.UseSelectable = true;
            // 
            // grpParticipante
            // 
            this.grpParticipante.Controls.Add(this.mtxtDataNascimento);
            this.grpParticipante.Controls.Add(this.lblIdadeMembro);
            this.grpParticipante.Controls.Add(this.txtNomeAuditor);
            this.grpParticipante.Controls.Add(this.txtProfissaoMembro);
            this.grpParticipante.Controls.Add(this.lblProfissaoMembro);
            this.grpParticipante.Controls.Add(this.mtxtCpf);
            this.grpParticipante.Controls.Add(this.lblCpfMembro);
            this.grpParticipante.Controls.Add(this.lblNomeMembro);
            this.grpParticipante.Location = new System.Drawing.Point(12, 12);
            this.grpParticipante.Name = "grpParticipante";
            this.grpParticipante.Size = new System.Drawing.Size(724, 116);
            this.grpParticipante.TabIndex = 0;
            this.grpParticipante.TabStop = false;
            this.grpParticipante.Tag = "8";
            this.grpParticipante.Text = "Participante";
            this.grpParticipante.Enter += new System.EventHandler(this.grpParticipante_Enter);
            // 
            // mtxtDataNascimento
            // 
            this.mtxtDataNascimento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataNascimento.Location = new System.Drawing.Point(123, 80);
            this.mtxtDataNascimento.Mask = "00/00/0000";
            this.mtxtDataNascimento.Name = "mtxtDataNascimento";
            this.mtxtDataNascimento.Size = new System.Drawing.Size(115, 22);
            this.mtxtDataNascimento.TabIndex = 2;
            this.mtxtDataNascimento.Tag = "2";
            this.mtxtDataNascimento.ValidatingType = typeof(System.DateTime);
            this.mtxtDataNascimento.Leave += new System.EventHandler(this.OnTextBoxDataNascimentoLeave);
            this.mtxtDataNascimento.Validated += new System.EventHandler(this.OnTextBoxDataNascimentoValidated);
            // 
            // lblIdadeMembro
            // 
            this.lblIdadeMembro.AutoSize = true;
            this.lblIdadeMembro.Location = new System.Drawing.Point(123, 63);
            this.lblIdadeMembro.Name = "lblIdadeMembro";
            this.lblIdadeMembro.Size = new System.Drawing.Size(94, 15);
            this.lblIdadeMembro.TabIndex = 71;
            this.lblIdadeMembro.Tag = "3";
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
            this.txtNomeAuditor.Location = new System.Drawing.Point(9, 37);
            this.txtNomeAuditor.MaxLength = 100;
            this.txtNomeAuditor.Name = "txtNomeAuditor";
            this.txtNomeAuditor.Size = new System.Drawing.Size(703, 20);
            this.txtNomeAuditor.TabIndex = 0;
            this.txtNomeAuditor.TamanhoMaximoAutoComplete = 100;
            this.txtNomeAuditor.TitulosCabecalhoAutoComplete = null;
            this.txtNomeAuditor.AutoCompleteSelecionado += new System.EventHandler(this.txtNomeAuditor_AutoCompleteSelecionado);
            this.txtNomeAuditor.Leave += new System.EventHandler(this.OnTextBoxNomeAuditorLeave);
            this.txtNomeAuditor.Validated += new System.EventHandler(this.OnTextBoxNomeAuditorValidated);
            // 
            // txtProfissaoMembro
            // 
            this.txtProfissaoMembro.CustomButton.Image = null;
            this.txtProfissaoMembro.CustomButton.Location = new System.Drawing.Point(421, 1);
            this.txtProfissaoMembro.CustomButton.Name = "";
            this.txtProfissaoMembro.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtProfissaoMembro.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProfissaoMembro.CustomButton.TabIndex = 1;
            this.txtProfissaoMembro.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProfissaoMembro.CustomButton.UseSelectable = true;
            this.txtProfissaoMembro.CustomButton.Visible = false;
            this.txtProfissaoMembro.Lines = new string[0];
            this.txtProfissaoMembro.Location = new System.Drawing.Point(271, 80);
            this.txtProfissaoMembro.MaxLength = 100;
            this.txtProfissaoMembro.Multiline = true;
            this.txtProfissaoMembro.Name = "txtProfissaoMembro";
            this.txtProfissaoMembro.PasswordChar = '\0';
            this.txtProfissaoMembro.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProfissaoMembro.SelectedText = "";
            this.txtProfissaoMembro.SelectionLength = 0;
            this.txtProfissaoMembro.SelectionStart = 0;
            this.txtProfissaoMembro.ShortcutsEnabled = true;
            this.txtProfissaoMembro.Size = new System.Drawing.Size(442, 23);
            this.txtProfissaoMembro.TabIndex = 3;
            this.txtProfissaoMembro.UseSelectable = true;
            this.txtProfissaoMembro.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtProfissaoMembro.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtProfissaoMembro.Leave += new System.EventHandler(this.OnTextBoxProfissaoMembroLeave);
            this.txtProfissaoMembro.Validated += new System.EventHandler(this.OnTextBoxProfissaoMembroValidated);
            // 
            // lblProfissaoMembro
            // 
            this.lblProfissaoMembro.AutoSize = true;
            this.lblProfissaoMembro.Location = new System.Drawing.Point(273, 63);
            this.lblProfissaoMembro.Name = "lblProfissaoMembro";
            this.lblProfissaoMembro.Size = new System.Drawing.Size(122, 15);
            this.lblProfissaoMembro.TabIndex = 68;
            this.lblProfissaoMembro.Tag = "4";
            this.lblProfissaoMembro.Text = "PROFISSAO_MEMBRO";
            this.lblProfissaoMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtCpf
            // 
            this.mtxtCpf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCpf.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpf.Location = new System.Drawing.Point(9, 80);
            this.mtxtCpf.Mask = "000.000.000-00";
            this.mtxtCpf.Name = "mtxtCpf";
            this.mtxtCpf.Size = new System.Drawing.Size(105, 22);
            this.mtxtCpf.TabIndex = 1;
            this.mtxtCpf.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCpf.Leave += new System.EventHandler(this.OnTextBoxCpfLeave);
            this.mtxtCpf.Validated += new System.EventHandler(this.OnTextBoxCpfValidated);
            // 
            // lblCpfMembro
            // 
            this.lblCpfMembro.AutoSize = true;
            this.lblCpfMembro.Location = new System.Drawing.Point(8, 63);
            this.lblCpfMembro.Name = "lblCpfMembro";
            this.lblCpfMembro.Size = new System.Drawing.Size(81, 15);
            this.lblCpfMembro.TabIndex = 65;
            this.lblCpfMembro.Tag = "2";
            this.lblCpfMembro.Text = "CPF_MEMBRO";
            this.lblCpfMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeMembro
            // 
            this.lblNomeMembro.AutoSize = true;
            this.lblNomeMembro.Location = new System.Drawing.Point(7, 20);
            this.lblNomeMembro.Name = "lblNomeMembro";
            this.lblNomeMembro.Size = new System.Drawing.Size(95, 15);
            this.lblNomeMembro.TabIndex = 64;
            this.lblNomeMembro.Tag = "1";
            this.lblNomeMembro.Text = "NOME_MEMBRO";
            this.lblNomeMembro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpCargoComite
            // 
            this.grpCargoComite.Controls.Add(this.label1);
            this.grpCargoComite.Controls.Add(this.lblPercentualParticipacao);
            this.grpCargoComite.Controls.Add(this.lblNumeroMandato);
            this.grpCargoComite.Controls.Add(this.mtxtPercParticipacaoReuniao);
            this.grpCargoComite.Controls.Add(this.mtxtNumeroMandato);
            this.grpCargoComite.Controls.Add(this.txtOutroComite);
            this.grpCargoComite.Controls.Add(this.lblDescricaoOutrosComites);
            this.grpCargoComite.Controls.Add(this.lblOutrosCargos);
            this.grpCargoComite.Controls.Add(this.txtOutrosCargosFuncoesExercidasNoEmissor);
            this.grpCargoComite.Controls.Add(this.lblPrazoMandato);
            this.grpCargoComite.Controls.Add(this.txtPrazoMandato);
            this.grpCargoComite.Controls.Add(this.mtxtDataPosse);
            this.grpCargoComite.Controls.Add(this.mtxtDataEleicao);
            this.grpCargoComite.Controls.Add(this.lblDataPosse);
            this.grpCargoComite.Controls.Add(this.lblDataEleicao);
            this.grpCargoComite.Controls.Add(this.lblCargoOcupado);
            this.grpCargoComite.Controls.Add(this.cmbCargo);
            this.grpCargoComite.Controls.Add(this.lblTipoComite);
            this.grpCargoComite.Controls.Add(this.cmbDiretoriaConselhoComite);
            this.grpCargoComite.Controls.Add(this.txtDescricaoOutroCargoOcupado);
            this.grpCargoComite.Controls.Add(this.lblCargoFuncao);
            this.grpCargoComite.Location = new System.Drawing.Point(12, 134);
            this.grpCargoComite.Name = "grpCargoComite";
            this.grpCargoComite.Size = new System.Drawing.Size(724, 282);
            this.grpCargoComite.TabIndex = 1;
            this.grpCargoComite.TabStop = false;
            this.grpCargoComite.Text = "Cargo no Comitê";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(452, 159);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 15);
            this.label1.TabIndex = 429;
            this.label1.Tag = "";
            this.label1.Text = "(%)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPercentualParticipacao
            // 
            this.lblPercentualParticipacao.AutoSize = true;
            this.lblPercentualParticipacao.Location = new System.Drawing.Point(272, 161);
            this.lblPercentualParticipacao.Name = "lblPercentualParticipacao";
            this.lblPercentualParticipacao.Size = new System.Drawing.Size(178, 15);
            this.lblPercentualParticipacao.TabIndex = 434;
            this.lblPercentualParticipacao.Tag = "18";
            this.lblPercentualParticipacao.Text = "PERC_PARTICIPACAO_REUNIOES";
            this.lblPercentualParticipacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNumeroMandato
            // 
            this.lblNumeroMandato.AutoSize = true;
            this.lblNumeroMandato.Location = new System.Drawing.Point(7, 162);
            this.lblNumeroMandato.Name = "lblNumeroMandato";
            this.lblNumeroMandato.Size = new System.Drawing.Size(133, 15);
            this.lblNumeroMandato.TabIndex = 433;
            this.lblNumeroMandato.Tag = "19";
            this.lblNumeroMandato.Text = "NUM_MANDATO_CONS";
            this.lblNumeroMandato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.mtxtPercParticipacaoReuniao.Lines = new string[] {
        "0,00"};
            this.mtxtPercParticipacaoReuniao.Location = new System.Drawing.Point(274, 179);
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
            this.mtxtPercParticipacaoReuniao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.mtxtPercParticipacaoReuniao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtPercParticipacaoReuniao.Leave += new System.EventHandler(this.OnTextBoxPercentualPartReunioesLeave);
            this.mtxtPercParticipacaoReuniao.Validated += new System.EventHandler(this.OnTextBoxPercentualPartReunioesValidated);
            // 
            // mtxtNumeroMandato
            // 
            this.mtxtNumeroMandato.CustomButton.Image = null;
            this.mtxtNumeroMandato.CustomButton.Location = new System.Drawing.Point(87, 2);
            this.mtxtNumeroMandato.CustomButton.Name = "";
            this.mtxtNumeroMandato.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtNumeroMandato.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtNumeroMandato.CustomButton.TabIndex = 1;
            this.mtxtNumeroMandato.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtNumeroMandato.CustomButton.UseSelectable = true;
            this.mtxtNumeroMandato.CustomButton.Visible = false;
            this.mtxtNumeroMandato.Lines = new string[0];
            this.mtxtNumeroMandato.Location = new System.Drawing.Point(9, 180);
            this.mtxtNumeroMandato.MaxLength = 3;
            this.mtxtNumeroMandato.Name = "mtxtNumeroMandato";
            this.mtxtNumeroMandato.PasswordChar = '\0';
            this.mtxtNumeroMandato.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtNumeroMandato.SelectedText = "";
            this.mtxtNumeroMandato.SelectionLength = 0;
            this.mtxtNumeroMandato.SelectionStart = 0;
            this.mtxtNumeroMandato.ShortcutsEnabled = true;
            this.mtxtNumeroMandato.Size = new System.Drawing.Size(105, 20);
            this.mtxtNumeroMandato.TabIndex = 7;
            this.mtxtNumeroMandato.UseSelectable = true;
            this.mtxtNumeroMandato.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.mtxtNumeroMandato.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtNumeroMandato.Leave += new System.EventHandler(this.OnTextBoxNumeroMandatosLeave);
            this.mtxtNumeroMandato.Validated += new System.EventHandler(this.OnTextBoxNumeroMandatosValidated);
            // 
            // txtOutroComite
            // 
            this.txtOutroComite.CustomButton.Image = null;
            this.txtOutroComite.CustomButton.Location = new System.Drawing.Point(418, 1);
            this.txtOutroComite.CustomButton.Name = "";
            this.txtOutroComite.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtOutroComite.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOutroComite.CustomButton.TabIndex = 1;
            this.txtOutroComite.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOutroComite.CustomButton.UseSelectable = true;
            this.txtOutroComite.CustomButton.Visible = false;
            this.txtOutroComite.Lines = new string[0];
            this.txtOutroComite.Location = new System.Drawing.Point(274, 36);
            this.txtOutroComite.MaxLength = 100;
            this.txtOutroComite.Multiline = true;
            this.txtOutroComite.Name = "txtOutroComite";
            this.txtOutroComite.PasswordChar = '\0';
            this.txtOutroComite.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOutroComite.SelectedText = "";
            this.txtOutroComite.SelectionLength = 0;
            this.txtOutroComite.SelectionStart = 0;
            this.txtOutroComite.ShortcutsEnabled = true;
            this.txtOutroComite.Size = new System.Drawing.Size(442, 23);
            this.txtOutroComite.TabIndex = 1;
            this.txtOutroComite.UseSelectable = true;
            this.txtOutroComite.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtOutroComite.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtOutroComite.Leave += new System.EventHandler(this.OnTextBoxOutroComiteLeave);
            this.txtOutroComite.Validated += new System.EventHandler(this.OnTextBoxOutroComiteValidated);
            // 
            // lblDescricaoOutrosComites
            // 
            this.lblDescricaoOutrosComites.AutoSize = true;
            this.lblDescricaoOutrosComites.Location = new System.Drawing.Point(271, 19);
            this.lblDescricaoOutrosComites.Name = "lblDescricaoOutrosComites";
            this.lblDescricaoOutrosComites.Size = new System.Drawing.Size(170, 15);
            this.lblDescricaoOutrosComites.TabIndex = 98;
            this.lblDescricaoOutrosComites.Tag = "11";
            this.lblDescricaoOutrosComites.Text = "DESCRICAO_OUTROS_COMITES";
            this.lblDescricaoOutrosComites.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutrosCargos
            // 
            this.lblOutrosCargos.AutoSize = true;
            this.lblOutrosCargos.Location = new System.Drawing.Point(6, 209);
            this.lblOutrosCargos.Name = "lblOutrosCargos";
            this.lblOutrosCargos.Size = new System.Drawing.Size(221, 15);
            this.lblOutrosCargos.TabIndex = 96;
            this.lblOutrosCargos.Tag = "5";
            this.lblOutrosCargos.Text = "OUTROS_CARGOS_FUNCOES_EXERCIDAS";
            this.lblOutrosCargos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOutrosCargosFuncoesExercidasNoEmissor
            // 
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Image = null;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Location = new System.Drawing.Point(667, 2);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Name = "";
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.TabIndex = 1;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.UseSelectable = true;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.CustomButton.Visible = false;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Lines = new string[0];
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Location = new System.Drawing.Point(7, 227);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.MaxLength = 1000;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Multiline = true;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Name = "txtOutrosCargosFuncoesExercidasNoEmissor";
            this.txtOutrosCargosFuncoesExercidasNoEmissor.PasswordChar = '\0';
            this.txtOutrosCargosFuncoesExercidasNoEmissor.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.SelectedText = "";
            this.txtOutrosCargosFuncoesExercidasNoEmissor.SelectionLength = 0;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.SelectionStart = 0;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.ShortcutsEnabled = true;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Size = new System.Drawing.Size(705, 40);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.TabIndex = 9;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.UseSelectable = true;
            this.txtOutrosCargosFuncoesExercidasNoEmissor.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Leave += new System.EventHandler(this.OntxtOutrosCargosFuncoesExercidasNoEmissorLeave);
            this.txtOutrosCargosFuncoesExercidasNoEmissor.Validated += new System.EventHandler(this.OntxtOutrosCargosFuncoesExercidasNoEmissorValidated);
            // 
            // lblPrazoMandato
            // 
            this.lblPrazoMandato.AutoSize = true;
            this.lblPrazoMandato.Location = new System.Drawing.Point(271, 112);
            this.lblPrazoMandato.Name = "lblPrazoMandato";
            this.lblPrazoMandato.Size = new System.Drawing.Size(108, 15);
            this.lblPrazoMandato.TabIndex = 92;
            this.lblPrazoMandato.Tag = "16";
            this.lblPrazoMandato.Text = "PRAZO_MANDATO";
            this.lblPrazoMandato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrazoMandato
            // 
            this.txtPrazoMandato.CustomButton.Image = null;
            this.txtPrazoMandato.CustomButton.Location = new System.Drawing.Point(418, 1);
            this.txtPrazoMandato.CustomButton.Name = "";
            this.txtPrazoMandato.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtPrazoMandato.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPrazoMandato.CustomButton.TabIndex = 1;
            this.txtPrazoMandato.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPrazoMandato.CustomButton.UseSelectable = true;
            this.txtPrazoMandato.CustomButton.Visible = false;
            this.txtPrazoMandato.Lines = new string[0];
            this.txtPrazoMandato.Location = new System.Drawing.Point(274, 129);
            this.txtPrazoMandato.MaxLength = 100;
            this.txtPrazoMandato.Multiline = true;
            this.txtPrazoMandato.Name = "txtPrazoMandato";
            this.txtPrazoMandato.PasswordChar = '\0';
            this.txtPrazoMandato.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPrazoMandato.SelectedText = "";
            this.txtPrazoMandato.SelectionLength = 0;
            this.txtPrazoMandato.SelectionStart = 0;
            this.txtPrazoMandato.ShortcutsEnabled = true;
            this.txtPrazoMandato.Size = new System.Drawing.Size(442, 23);
            this.txtPrazoMandato.TabIndex = 6;
            this.txtPrazoMandato.UseSelectable = true;
            this.txtPrazoMandato.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtPrazoMandato.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrazoMandato.Leave += new System.EventHandler(this.OnTextBoxPrazoMandatoLeave);
            this.txtPrazoMandato.Validated += new System.EventHandler(this.OnTextBoxPrazoMandatoValidated);
            // 
            // mtxtDataPosse
            // 
            this.mtxtDataPosse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataPosse.Location = new System.Drawing.Point(123, 129);
            this.mtxtDataPosse.Mask = "00/00/0000";
            this.mtxtDataPosse.Name = "mtxtDataPosse";
            this.mtxtDataPosse.Size = new System.Drawing.Size(115, 22);
            this.mtxtDataPosse.TabIndex = 5;
            this.mtxtDataPosse.ValidatingType = typeof(System.DateTime);
            this.mtxtDataPosse.Leave += new System.EventHandler(this.OnTextBoxDataPosseLeave);
            this.mtxtDataPosse.Validated += new System.EventHandler(this.OnTextBoxDataPosseValidated);
            // 
            // mtxtDataEleicao
            // 
            this.mtxtDataEleicao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataEleicao.Location = new System.Drawing.Point(8, 130);
            this.mtxtDataEleicao.Mask = "00/00/0000";
            this.mtxtDataEleicao.Name = "mtxtDataEleicao";
            this.mtxtDataEleicao.Size = new System.Drawing.Size(105, 22);
            this.mtxtDataEleicao.TabIndex = 4;
            this.mtxtDataEleicao.ValidatingType = typeof(System.DateTime);
            this.mtxtDataEleicao.Leave += new System.EventHandler(this.OnTextBoxDataEleicaoLeave);
            this.mtxtDataEleicao.Validated += new System.EventHandler(this.OnTextBoxDataEleicaoValidated);
            // 
            // lblDataPosse
            // 
            this.lblDataPosse.AutoSize = true;
            this.lblDataPosse.Location = new System.Drawing.Point(123, 112);
            this.lblDataPosse.Name = "lblDataPosse";
            this.lblDataPosse.Size = new System.Drawing.Size(76, 15);
            this.lblDataPosse.TabIndex = 87;
            this.lblDataPosse.Tag = "15";
            this.lblDataPosse.Text = "DATA_POSSE";
            this.lblDataPosse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataEleicao
            // 
            this.lblDataEleicao.AutoSize = true;
            this.lblDataEleicao.Location = new System.Drawing.Point(5, 112);
            this.lblDataEleicao.Name = "lblDataEleicao";
            this.lblDataEleicao.Size = new System.Drawing.Size(86, 15);
            this.lblDataEleicao.TabIndex = 86;
            this.lblDataEleicao.Tag = "14";
            this.lblDataEleicao.Text = "DATA_ELEICAO";
            this.lblDataEleicao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCargoOcupado
            // 
            this.lblCargoOcupado.AutoSize = true;
            this.lblCargoOcupado.Location = new System.Drawing.Point(6, 66);
            this.lblCargoOcupado.Name = "lblCargoOcupado";
            this.lblCargoOcupado.Size = new System.Drawing.Size(107, 15);
            this.lblCargoOcupado.TabIndex = 85;
            this.lblCargoOcupado.Tag = "12";
            this.lblCargoOcupado.Text = "CARGO_OCUPADO";
            this.lblCargoOcupado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCargo
            // 
            this.cmbCargo.FormattingEnabled = true;
            this.cmbCargo.ItemHeight = 19;
            this.cmbCargo.Location = new System.Drawing.Point(7, 83);
            this.cmbCargo.Name = "cmbCargo";
            this.cmbCargo.Size = new System.Drawing.Size(242, 25);
            this.cmbCargo.TabIndex = 2;
            this.cmbCargo.UseSelectable = true;
            this.cmbCargo.SelectedIndexChanged += new System.EventHandler(this.OnComboCargoSelectedIndexChanged);
            this.cmbCargo.Leave += new System.EventHandler(this.OnComboCargoLeave);
            this.cmbCargo.Validated += new System.EventHandler(this.OnComboCargoValidated);
            // 
            // lblTipoComite
            // 
            this.lblTipoComite.AutoSize = true;
            this.lblTipoComite.Location = new System.Drawing.Point(4, 18);
            this.lblTipoComite.Name = "lblTipoComite";
            this.lblTipoComite.Size = new System.Drawing.Size(78, 15);
            this.lblTipoComite.TabIndex = 83;
            this.lblTipoComite.Tag = "10";
            this.lblTipoComite.Text = "TIPO_COMITE";
            this.lblTipoComite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDiretoriaConselhoComite
            // 
            this.cmbDiretoriaConselhoComite.FormattingEnabled = true;
            this.cmbDiretoriaConselhoComite.ItemHeight = 19;
            this.cmbDiretoriaConselhoComite.Location = new System.Drawing.Point(6, 36);
            this.cmbDiretoriaConselhoComite.Name = "cmbDiretoriaConselhoComite";
            this.cmbDiretoriaConselhoComite.Size = new System.Drawing.Size(242, 25);
            this.cmbDiretoriaConselhoComite.TabIndex = 0;
            this.cmbDiretoriaConselhoComite.UseSelectable = true;
            this.cmbDiretoriaConselhoComite.SelectedIndexChanged += new System.EventHandler(this.OnComboDiretoriaConselhoComiteSelectedIndexChanged);
            this.cmbDiretoriaConselhoComite.Leave += new System.EventHandler(this.OnComboDiretoriaConselhoComiteLeave);
            this.cmbDiretoriaConselhoComite.Validated += new System.EventHandler(this.OnComboDiretoriaConselhoComiteValidated);
            // 
            // txtDescricaoOutroCargoOcupado
            // 
            this.txtDescricaoOutroCargoOcupado.CustomButton.Image = null;
            this.txtDescricaoOutroCargoOcupado.CustomButton.Location = new System.Drawing.Point(418, 1);
            this.txtDescricaoOutroCargoOcupado.CustomButton.Name = "";
            this.txtDescricaoOutroCargoOcupado.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtDescricaoOutroCargoOcupado.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDescricaoOutroCargoOcupado.CustomButton.TabIndex = 1;
            this.txtDescricaoOutroCargoOcupado.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDescricaoOutroCargoOcupado.CustomButton.UseSelectable = true;
            this.txtDescricaoOutroCargoOcupado.CustomButton.Visible = false;
            this.txtDescricaoOutroCargoOcupado.Lines = new string[0];
            this.txtDescricaoOutroCargoOcupado.Location = new System.Drawing.Point(274, 83);
            this.txtDescricaoOutroCargoOcupado.MaxLength = 100;
            this.txtDescricaoOutroCargoOcupado.Multiline = true;
            this.txtDescricaoOutroCargoOcupado.Name = "txtDescricaoOutroCargoOcupado";
            this.txtDescricaoOutroCargoOcupado.PasswordChar = '\0';
            this.txtDescricaoOutroCargoOcupado.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDescricaoOutroCargoOcupado.SelectedText = "";
            this.txtDescricaoOutroCargoOcupado.SelectionLength = 0;
            this.txtDescricaoOutroCargoOcupado.SelectionStart = 0;
            this.txtDescricaoOutroCargoOcupado.ShortcutsEnabled = true;
            this.txtDescricaoOutroCargoOcupado.Size = new System.Drawing.Size(442, 23);
            this.txtDescricaoOutroCargoOcupado.TabIndex = 3;
            this.txtDescricaoOutroCargoOcupado.UseSelectable = true;
            this.txtDescricaoOutroCargoOcupado.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtDescricaoOutroCargoOcupado.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDescricaoOutroCargoOcupado.Leave += new System.EventHandler(this.OntxtDescricaoOutroCargoOcupadoLeave);
            this.txtDescricaoOutroCargoOcupado.Validated += new System.EventHandler(this.OntxtDescricaoOutroCargoOcupadoValidated);
            // 
            // lblCargoFuncao
            // 
            this.lblCargoFuncao.AutoSize = true;
            this.lblCargoFuncao.Location = new System.Drawing.Point(271, 66);
            this.lblCargoFuncao.Name = "lblCargoFuncao";
            this.lblCargoFuncao.Size = new System.Drawing.Size(223, 15);
            this.lblCargoFuncao.TabIndex = 81;
            this.lblCargoFuncao.Tag = "13";
            this.lblCargoFuncao.Text = "DESCRICAO_OUTROS_CARGO_OCUPADO";
            this.lblCargoFuncao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpCv
            // 
            this.grpCv.Controls.Add(this.txtExperienciaProfissional);
            this.grpCv.Location = new System.Drawing.Point(9, 420);
            this.grpCv.Name = "grpCv";
            this.grpCv.Size = new System.Drawing.Size(727, 165);
            this.grpCv.TabIndex = 2;
            this.grpCv.TabStop = false;
            this.grpCv.Tag = "17";
            this.grpCv.Text = "CURRICULO_MEMBRO";
            // 
            // txtExperienciaProfissional
            // 
            this.txtExperienciaProfissional.CustomButton.Image = null;
            this.txtExperienciaProfissional.CustomButton.Location = new System.Drawing.Point(574, 1);
            this.txtExperienciaProfissional.CustomButton.Name = "";
            this.txtExperienciaProfissional.CustomButton.Size = new System.Drawing.Size(131, 131);
            this.txtExperienciaProfissional.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtExperienciaProfissional.CustomButton.TabIndex = 1;
            this.txtExperienciaProfissional.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtExperienciaProfissional.CustomButton.UseSelectable = true;
            this.txtExperienciaProfissional.CustomButton.Visible = false;
            this.txtExperienciaProfissional.Lines = new string[0];
            this.txtExperienciaProfissional.Location = new System.Drawing.Point(9, 21);
            this.txtExperienciaProfissional.MaxLength = 4000;
            this.txtExperienciaProfissional.Multiline = true;
            this.txtExperienciaProfissional.Name = "txtExperienciaProfissional";
            this.txtExperienciaProfissional.PasswordChar = '\0';
            this.txtExperienciaProfissional.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExperienciaProfissional.SelectedText = "";
            this.txtExperienciaProfissional.SelectionLength = 0;
            this.txtExperienciaProfissional.SelectionStart = 0;
            this.txtExperienciaProfissional.ShortcutsEnabled = true;
            this.txtExperienciaProfissional.Size = new System.Drawing.Size(706, 133);
            this.txtExperienciaProfissional.TabIndex = 0;
            this.txtExperienciaProfissional.UseSelectable = true;
            this.txtExperienciaProfissional.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtExperienciaProfissional.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtExperienciaProfissional.Leave += new System.EventHandler(this.OntxtExperienciaProfissionalLeave);
            this.txtExperienciaProfissional.Validated += new System.EventHandler(this.OntxtExperienciaProfissionalValidated);
            // 
            // FormularioMembrosNovo
            // 
            this.Caption = "MEMBROS_COMITES";
            this.ClientSize = new System.Drawing.Size(764, 750);
            this.Controls.Add(this.grpCv);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.gvMembrosComite);
            this.Controls.Add(this.grpParticipante);
            this.Controls.Add(this.grpCargoComite);
            this.Name = "FormularioMembrosNovo";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Shown += new System.EventHandler(this.FormularioMembros_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpParticipante.ResumeLayout(false);
            this.grpParticipante.PerformLayout();
            this.grpCargoComite.ResumeLayout(false);
            this.grpCargoComite.PerformLayout();
            this.grpCv.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gvMembrosComite;
        private System.Windows.Forms.GroupBox grpParticipante;
        private MetroFramework.Controls.MetroLabel lblIdadeMembro;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtNomeAuditor;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtProfissaoMembro;
        private MetroFramework.Controls.MetroLabel lblProfissaoMembro;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf mtxtCpf;
        private MetroFramework.Controls.MetroLabel lblCpfMembro;
        private MetroFramework.Controls.MetroLabel lblNomeMembro;
        private System.Windows.Forms.GroupBox grpCargoComite;
        private MetroFramework.Controls.MetroLabel lblOutrosCargos;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtOutrosCargosFuncoesExercidasNoEmissor;
        private MetroFramework.Controls.MetroLabel lblPrazoMandato;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtPrazoMandato;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataPosse;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataEleicao;
        private MetroFramework.Controls.MetroLabel lblDataPosse;
        private MetroFramework.Controls.MetroLabel lblDataEleicao;
        private MetroFramework.Controls.MetroLabel lblCargoOcupado;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbCargo;
        private MetroFramework.Controls.MetroLabel lblTipoComite;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbDiretoriaConselhoComite;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtDescricaoOutroCargoOcupado;
        private MetroFramework.Controls.MetroLabel lblCargoFuncao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtOutroComite;
        private MetroFramework.Controls.MetroLabel lblDescricaoOutrosComites;
        private System.Windows.Forms.GroupBox grpCv;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtExperienciaProfissional;
        private MetroFramework.Controls.MetroLabel lblPercentualParticipacao;
        private MetroFramework.Controls.MetroLabel lblNumeroMandato;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPercParticipacaoReuniao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtNumeroMandato;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataNascimento;
        private MetroFramework.Controls.MetroLabel label1;
    }
}
