namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioRelacaoSubordinacao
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
            this.cmbExercicioSocial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.dtgRelacaoSubordinacao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.grpAdministrador = new System.Windows.Forms.GroupBox();
            this.txtCargoFuncaoAdministrador = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtNomeAdministrador = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.lblCargoFuncaoAdministrador = new MetroFramework.Controls.MetroLabel();
            this.mtxtCpfAdministrador = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblCpfdministrador = new MetroFramework.Controls.MetroLabel();
            this.lblNomeAdministrador = new MetroFramework.Controls.MetroLabel();
            this.grpPessoaSubordinada = new System.Windows.Forms.GroupBox();
            this.lblCPF = new MetroFramework.Controls.MetroLabel();
            this.gbxTipoPessoa = new System.Windows.Forms.GroupBox();
            this.rdbPessoaFisica = new MetroFramework.Controls.MetroRadioButton();
            this.rdbPessoaJuridica = new MetroFramework.Controls.MetroRadioButton();
            this.mtxtCpf = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.txtCargoFuncao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCargoFuncao = new MetroFramework.Controls.MetroLabel();
            this.txtNomePessoaRelacionada = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.mtxtCnpj = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblCnpj = new MetroFramework.Controls.MetroLabel();
            this.lblNomePessoaRelacionada = new MetroFramework.Controls.MetroLabel();
            this.txtObservacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblObservacao = new MetroFramework.Controls.MetroLabel();
            this.lblSubordinacao = new MetroFramework.Controls.MetroLabel();
            this.cmbSubordinacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.lblTipoRelacao = new MetroFramework.Controls.MetroLabel();
            this.cmbTipoRelacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpAdministrador.SuspendLayout();
            this.grpPessoaSubordinada.SuspendLayout();
            this.gbxTipoPessoa.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExercicioSocial
            // 
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(9, 9);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(178, 17);
            this.lblExercicioSocial.TabIndex = 161;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            this.lblExercicioSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbExercicioSocial
            // 
            this.cmbExercicioSocial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExercicioSocial.FormattingEnabled = true;
            this.cmbExercicioSocial.Location = new System.Drawing.Point(12, 29);
            this.cmbExercicioSocial.Name = "cmbExercicioSocial";
            this.cmbExercicioSocial.Size = new System.Drawing.Size(261, 21);
            this.cmbExercicioSocial.TabIndex = 1;
            this.cmbExercicioSocial.SelectedIndexChanged += new System.EventHandler(this.cmbExercicioSocial_SelectedIndexChanged);
            this.cmbExercicioSocial.Leave += new System.EventHandler(this.cmbExercicioSocial_Leave);
            this.cmbExercicioSocial.Validated += new System.EventHandler(this.cmbExercicioSocial_Validated);
            // 
            // dtgRelacaoSubordinacao
            // 
            this.dtgRelacaoSubordinacao.BackColor = System.Drawing.Color.Transparent;
            this.dtgRelacaoSubordinacao.DataGridDataSource = null;
            this.dtgRelacaoSubordinacao.EstaCarregando = false;
            this.dtgRelacaoSubordinacao.Location = new System.Drawing.Point(13, 508);
            this.dtgRelacaoSubordinacao.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgRelacaoSubordinacao.Name = "dtgRelacaoSubordinacao";
            this.dtgRelacaoSubordinacao.Size = new System.Drawing.Size(698, 162);
            this.dtgRelacaoSubordinacao.TabIndex = 17;
            this.dtgRelacaoSubordinacao.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dtgRelacaoSubordinacao.BotaoIncluirClick += new System.EventHandler(this.dtgRelacaoSubordinacao_BotaoIncluirClick);
            this.dtgRelacaoSubordinacao.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dtgRelacaoSubordinacao_DataGridRowSelected);
            this.dtgRelacaoSubordinacao.BotaoExcluirClick += new System.EventHandler(this.dtgRelacaoSubordinacao_BotaoExcluirClick);
            this.dtgRelacaoSubordinacao.BotaoSalvarClick += new System.EventHandler(this.dtgRelacaoSubordinacao_BotaoSalvarClick);
            // 
            // grpAdministrador
            // 
            this.grpAdministrador.Controls.Add(this.txtCargoFuncaoAdministrador);
            this.grpAdministrador.Controls.Add(this.txtNomeAdministrador);
            this.grpAdministrador.Controls.Add(this.lblCargoFuncaoAdministrador);
            this.grpAdministrador.Controls.Add(this.mtxtCpfAdministrador);
            this.grpAdministrador.Controls.Add(this.lblCpfdministrador);
            this.grpAdministrador.Controls.Add(this.lblNomeAdministrador);
            this.grpAdministrador.Location = new System.Drawing.Point(12, 54);
            this.grpAdministrador.Name = "grpAdministrador";
            this.grpAdministrador.Size = new System.Drawing.Size(698, 131);
            this.grpAdministrador.TabIndex = 2;
            this.grpAdministrador.TabStop = false;
            this.grpAdministrador.Tag = "2";
            this.grpAdministrador.Text = "ADMINISTRADOR";
            // 
            // txtCargoFuncaoAdministrador
            // 
            this.txtCargoFuncaoAdministrador.Location = new System.Drawing.Point(7, 82);
            this.txtCargoFuncaoAdministrador.MaxLength = 1000;
            this.txtCargoFuncaoAdministrador.Multiline = true;
            this.txtCargoFuncaoAdministrador.Name = "txtCargoFuncaoAdministrador";
            this.txtCargoFuncaoAdministrador.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCargoFuncaoAdministrador.Size = new System.Drawing.Size(684, 40);
            this.txtCargoFuncaoAdministrador.TabIndex = 5;
            this.txtCargoFuncaoAdministrador.Validated += new System.EventHandler(this.txtCargoFuncaoAdministrador_Validated);
            this.txtCargoFuncaoAdministrador.Leave += new System.EventHandler(this.txtCargoFuncaoAdministrador_Leave);
            // 
            // txtNomeAdministrador
            // 
            this.txtNomeAdministrador.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeAdministrador.ColunasAutoComplete = null;
            this.txtNomeAdministrador.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeAdministrador.DataSourceAutoComplete = null;
            this.txtNomeAdministrador.ExibeCabecalhoAutoComplete = true;
            this.txtNomeAdministrador.IndexAutoComplete = 0;
            this.txtNomeAdministrador.Location = new System.Drawing.Point(8, 38);
            this.txtNomeAdministrador.MaxLength = 100;
            this.txtNomeAdministrador.Name = "txtNomeAdministrador";
            this.txtNomeAdministrador.Size = new System.Drawing.Size(552, 20);
            this.txtNomeAdministrador.TabIndex = 3;
            this.txtNomeAdministrador.TamanhoMaximoAutoComplete = 100;
            this.txtNomeAdministrador.TitulosCabecalhoAutoComplete = null;
            this.txtNomeAdministrador.AutoCompleteSelecionado += new System.EventHandler(this.txtNomeAdministrador_AutoCompleteSelecionado);
            this.txtNomeAdministrador.Validated += new System.EventHandler(this.txtNomeAdministrador_Validated);
            this.txtNomeAdministrador.Leave += new System.EventHandler(this.txtNomeAdministrador_Leave);
            // 
            // lblCargoFuncaoAdministrador
            // 
            this.lblCargoFuncaoAdministrador.AutoSize = true;
            this.lblCargoFuncaoAdministrador.Location = new System.Drawing.Point(6, 66);
            this.lblCargoFuncaoAdministrador.Name = "lblCargoFuncaoAdministrador";
            this.lblCargoFuncaoAdministrador.Size = new System.Drawing.Size(361, 13);
            this.lblCargoFuncaoAdministrador.TabIndex = 166;
            this.lblCargoFuncaoAdministrador.Tag = "2_5";
            this.lblCargoFuncaoAdministrador.Text = "CARGO_FUNCAO";
            this.lblCargoFuncaoAdministrador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtCpfAdministrador
            // 
            this.mtxtCpfAdministrador.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpfAdministrador.Location = new System.Drawing.Point(576, 38);
            this.mtxtCpfAdministrador.Mask = "000.000.000-00";
            this.mtxtCpfAdministrador.Name = "mtxtCpfAdministrador";
            this.mtxtCpfAdministrador.Size = new System.Drawing.Size(116, 20);
            this.mtxtCpfAdministrador.TabIndex = 4;
            this.mtxtCpfAdministrador.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCpfAdministrador.Validated += new System.EventHandler(this.mtxtCpfAdministrador_Validated);
            this.mtxtCpfAdministrador.Leave += new System.EventHandler(this.mtxtCpfAdministrador_Leave);
            // 
            // lblCpfdministrador
            // 
            this.lblCpfdministrador.AutoSize = true;
            this.lblCpfdministrador.Location = new System.Drawing.Point(573, 23);
            this.lblCpfdministrador.Name = "lblCpfdministrador";
            this.lblCpfdministrador.Size = new System.Drawing.Size(111, 13);
            this.lblCpfdministrador.TabIndex = 175;
            this.lblCpfdministrador.Tag = "2_2";
            this.lblCpfdministrador.Text = "CPF_ADMINISTRADOR";
            this.lblCpfdministrador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeAdministrador
            // 
            this.lblNomeAdministrador.AutoSize = true;
            this.lblNomeAdministrador.Location = new System.Drawing.Point(8, 23);
            this.lblNomeAdministrador.Name = "lblNomeAdministrador";
            this.lblNomeAdministrador.Size = new System.Drawing.Size(216, 13);
            this.lblNomeAdministrador.TabIndex = 174;
            this.lblNomeAdministrador.Tag = "2_1";
            this.lblNomeAdministrador.Text = "NOME_ADMINISTRADOR";
            this.lblNomeAdministrador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpPessoaSubordinada
            // 
            this.grpPessoaSubordinada.Controls.Add(this.lblCPF);
            this.grpPessoaSubordinada.Controls.Add(this.gbxTipoPessoa);
            this.grpPessoaSubordinada.Controls.Add(this.mtxtCpf);
            this.grpPessoaSubordinada.Controls.Add(this.txtCargoFuncao);
            this.grpPessoaSubordinada.Controls.Add(this.lblCargoFuncao);
            this.grpPessoaSubordinada.Controls.Add(this.txtNomePessoaRelacionada);
            this.grpPessoaSubordinada.Controls.Add(this.mtxtCnpj);
            this.grpPessoaSubordinada.Controls.Add(this.lblCnpj);
            this.grpPessoaSubordinada.Controls.Add(this.lblNomePessoaRelacionada);
            this.grpPessoaSubordinada.Location = new System.Drawing.Point(12, 187);
            this.grpPessoaSubordinada.Name = "grpPessoaSubordinada";
            this.grpPessoaSubordinada.Size = new System.Drawing.Size(700, 182);
            this.grpPessoaSubordinada.TabIndex = 6;
            this.grpPessoaSubordinada.TabStop = false;
            this.grpPessoaSubordinada.Tag = "3";
            this.grpPessoaSubordinada.Enter += new System.EventHandler(this.grpPessoaSubordinada_Enter);
            // 
            // lblCPF
            // 
            this.lblCPF.AutoSize = true;
            this.lblCPF.Location = new System.Drawing.Point(262, 64);
            this.lblCPF.Name = "lblCPF";
            this.lblCPF.Size = new System.Drawing.Size(212, 13);
            this.lblCPF.TabIndex = 194;
            this.lblCPF.Tag = "3_5";
            this.lblCPF.Text = "CPF/CNPJ";
            this.lblCPF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxTipoPessoa
            // 
            this.gbxTipoPessoa.Controls.Add(this.rdbPessoaFisica);
            this.gbxTipoPessoa.Controls.Add(this.rdbPessoaJuridica);
            this.gbxTipoPessoa.Location = new System.Drawing.Point(8, 64);
            this.gbxTipoPessoa.Name = "gbxTipoPessoa";
            this.gbxTipoPessoa.Size = new System.Drawing.Size(248, 44);
            this.gbxTipoPessoa.TabIndex = 8;
            this.gbxTipoPessoa.TabStop = false;
            this.gbxTipoPessoa.Tag = "3_9";
            this.gbxTipoPessoa.Text = "TIPO_PESSOA";
            // 
            // rdbPessoaFisica
            // 
            this.rdbPessoaFisica.Location = new System.Drawing.Point(7, 19);
            this.rdbPessoaFisica.Name = "rdbPessoaFisica";
            this.rdbPessoaFisica.Size = new System.Drawing.Size(109, 19);
            this.rdbPessoaFisica.TabIndex = 9;
            this.rdbPessoaFisica.Tag = "3_10";
            this.rdbPessoaFisica.Text = "PESSOA_FISICA";
            this.rdbPessoaFisica.CheckedChanged += new System.EventHandler(this.rdbPessoaFisica_CheckedChanged);
            // 
            // rdbPessoaJuridica
            // 
            this.rdbPessoaJuridica.Location = new System.Drawing.Point(122, 19);
            this.rdbPessoaJuridica.Name = "rdbPessoaJuridica";
            this.rdbPessoaJuridica.Size = new System.Drawing.Size(124, 19);
            this.rdbPessoaJuridica.TabIndex = 10;
            this.rdbPessoaJuridica.Tag = "3_11";
            this.rdbPessoaJuridica.Text = "PESSOA_JURIDICA";
            this.rdbPessoaJuridica.CheckedChanged += new System.EventHandler(this.rdbPessoaJuridica_CheckedChanged);
            // 
            // mtxtCpf
            // 
            this.mtxtCpf.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpf.Location = new System.Drawing.Point(265, 80);
            this.mtxtCpf.Mask = "000.000.000-00";
            this.mtxtCpf.Name = "mtxtCpf";
            this.mtxtCpf.Size = new System.Drawing.Size(108, 20);
            this.mtxtCpf.TabIndex = 11;
            this.mtxtCpf.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCpf.Validated += new System.EventHandler(this.mtxtCpf_Validated);
            this.mtxtCpf.Leave += new System.EventHandler(this.mtxtCpf_Leave);
            // 
            // txtCargoFuncao
            // 
            this.txtCargoFuncao.Location = new System.Drawing.Point(6, 133);
            this.txtCargoFuncao.MaxLength = 1000;
            this.txtCargoFuncao.Multiline = true;
            this.txtCargoFuncao.Name = "txtCargoFuncao";
            this.txtCargoFuncao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCargoFuncao.Size = new System.Drawing.Size(684, 40);
            this.txtCargoFuncao.TabIndex = 13;
            this.txtCargoFuncao.Validated += new System.EventHandler(this.txtCargoFuncao_Validated);
            this.txtCargoFuncao.Leave += new System.EventHandler(this.txtCargoFuncao_Leave);
            // 
            // lblCargoFuncao
            // 
            this.lblCargoFuncao.AutoSize = true;
            this.lblCargoFuncao.Location = new System.Drawing.Point(6, 117);
            this.lblCargoFuncao.Name = "lblCargoFuncao";
            this.lblCargoFuncao.Size = new System.Drawing.Size(532, 13);
            this.lblCargoFuncao.TabIndex = 191;
            this.lblCargoFuncao.Tag = "3_6";
            this.lblCargoFuncao.Text = "CARGO_FUNCAO_DO_ADMINISTRADOR_DA_PESSOA_RELACIONADA";
            this.lblCargoFuncao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNomePessoaRelacionada
            // 
            this.txtNomePessoaRelacionada.BackColor = System.Drawing.Color.Transparent;
            this.txtNomePessoaRelacionada.ColunasAutoComplete = null;
            this.txtNomePessoaRelacionada.ConfiguracaoColunasAutoComplete = null;
            this.txtNomePessoaRelacionada.DataSourceAutoComplete = null;
            this.txtNomePessoaRelacionada.ExibeCabecalhoAutoComplete = true;
            this.txtNomePessoaRelacionada.IndexAutoComplete = 0;
            this.txtNomePessoaRelacionada.Location = new System.Drawing.Point(8, 38);
            this.txtNomePessoaRelacionada.MaxLength = 0;
            this.txtNomePessoaRelacionada.Name = "txtNomePessoaRelacionada";
            this.txtNomePessoaRelacionada.Size = new System.Drawing.Size(682, 20);
            this.txtNomePessoaRelacionada.TabIndex = 7;
            this.txtNomePessoaRelacionada.TamanhoMaximoAutoComplete = 0;
            this.txtNomePessoaRelacionada.TitulosCabecalhoAutoComplete = null;
            this.txtNomePessoaRelacionada.AutoCompleteSelecionado += new System.EventHandler(this.txtNomePessoaRelacionada_AutoCompleteSelecionado);
            this.txtNomePessoaRelacionada.Validated += new System.EventHandler(this.txtNomePessoaRelacionada_Validated);
            this.txtNomePessoaRelacionada.Leave += new System.EventHandler(this.txtNomePessoaRelacionada_Leave);
            // 
            // mtxtCnpj
            // 
            this.mtxtCnpj.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCnpj.Location = new System.Drawing.Point(265, 80);
            this.mtxtCnpj.Mask = "00.000.000/0000-00";
            this.mtxtCnpj.Name = "mtxtCnpj";
            this.mtxtCnpj.Size = new System.Drawing.Size(116, 20);
            this.mtxtCnpj.TabIndex = 12;
            this.mtxtCnpj.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCnpj.Validated += new System.EventHandler(this.mtxtCnpj_Validated);
            this.mtxtCnpj.Leave += new System.EventHandler(this.mtxtCnpj_Leave);
            // 
            // lblCnpj
            // 
            this.lblCnpj.AutoSize = true;
            this.lblCnpj.Location = new System.Drawing.Point(262, 64);
            this.lblCnpj.Name = "lblCnpj";
            this.lblCnpj.Size = new System.Drawing.Size(212, 13);
            this.lblCnpj.TabIndex = 187;
            this.lblCnpj.Tag = "3_12";
            this.lblCnpj.Text = "CNPJ";
            this.lblCnpj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomePessoaRelacionada
            // 
            this.lblNomePessoaRelacionada.AutoSize = true;
            this.lblNomePessoaRelacionada.Location = new System.Drawing.Point(8, 22);
            this.lblNomePessoaRelacionada.Name = "lblNomePessoaRelacionada";
            this.lblNomePessoaRelacionada.Size = new System.Drawing.Size(530, 13);
            this.lblNomePessoaRelacionada.TabIndex = 181;
            this.lblNomePessoaRelacionada.Tag = "3_1";
            this.lblNomePessoaRelacionada.Text = "NOME_EMPRESARIAL_DA_PESSOA_RELACIONADA";
            this.lblNomePessoaRelacionada.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtObservacao
            // 
            this.txtObservacao.Location = new System.Drawing.Point(13, 482);
            this.txtObservacao.MaxLength = 1000;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Size = new System.Drawing.Size(696, 20);
            this.txtObservacao.TabIndex = 16;
            this.txtObservacao.Validated += new System.EventHandler(this.txtObservacao_Validated);
            this.txtObservacao.Leave += new System.EventHandler(this.txtObservacao_Leave);
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Location = new System.Drawing.Point(13, 466);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(216, 13);
            this.lblObservacao.TabIndex = 193;
            this.lblObservacao.Tag = "3_7";
            this.lblObservacao.Text = "OBSERVACAO";
            this.lblObservacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubordinacao
            // 
            this.lblSubordinacao.AutoSize = true;
            this.lblSubordinacao.Location = new System.Drawing.Point(13, 418);
            this.lblSubordinacao.Name = "lblSubordinacao";
            this.lblSubordinacao.Size = new System.Drawing.Size(577, 13);
            this.lblSubordinacao.TabIndex = 185;
            this.lblSubordinacao.Tag = "3_3";
            this.lblSubordinacao.Text = "TIPO_PESSOA_SUBORDINADA";
            this.lblSubordinacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSubordinacao
            // 
            this.cmbSubordinacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubordinacao.FormattingEnabled = true;
            this.cmbSubordinacao.Location = new System.Drawing.Point(13, 435);
            this.cmbSubordinacao.Name = "cmbSubordinacao";
            this.cmbSubordinacao.Size = new System.Drawing.Size(281, 21);
            this.cmbSubordinacao.TabIndex = 15;
            this.cmbSubordinacao.SelectedIndexChanged += new System.EventHandler(this.cmbSubordinacao_SelectedIndexChanged);
            this.cmbSubordinacao.Leave += new System.EventHandler(this.cmbSubordinacao_Leave);
            this.cmbSubordinacao.Validated += new System.EventHandler(this.cmbSubordinacao_Validated);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(637, 682);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 18;
            this.btnSalvar.Tag = "4";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // lblTipoRelacao
            // 
            this.lblTipoRelacao.AutoSize = true;
            this.lblTipoRelacao.Location = new System.Drawing.Point(13, 374);
            this.lblTipoRelacao.Name = "lblTipoRelacao";
            this.lblTipoRelacao.Size = new System.Drawing.Size(577, 13);
            this.lblTipoRelacao.TabIndex = 195;
            this.lblTipoRelacao.Tag = "3_8";
            this.lblTipoRelacao.Text = "TIPO_RELACAO";
            this.lblTipoRelacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbTipoRelacao
            // 
            this.cmbTipoRelacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoRelacao.FormattingEnabled = true;
            this.cmbTipoRelacao.Location = new System.Drawing.Point(13, 391);
            this.cmbTipoRelacao.Name = "cmbTipoRelacao";
            this.cmbTipoRelacao.Size = new System.Drawing.Size(281, 21);
            this.cmbTipoRelacao.TabIndex = 14;
            this.cmbTipoRelacao.SelectedIndexChanged += new System.EventHandler(this.cmbTipoRelacao_SelectedIndexChanged);
            this.cmbTipoRelacao.Leave += new System.EventHandler(this.cmbTipoRelacao_Leave);
            this.cmbTipoRelacao.Validated += new System.EventHandler(this.cmbTipoRelacao_Validated);
            // 
            // FormularioRelacaoSubordinacao
            // 
            this.ClientSize = new System.Drawing.Size(730, 722);
            this.Controls.Add(this.lblTipoRelacao);
            this.Controls.Add(this.cmbTipoRelacao);
            this.Controls.Add(this.txtObservacao);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.lblObservacao);
            this.Controls.Add(this.grpPessoaSubordinada);
            this.Controls.Add(this.grpAdministrador);
            this.Controls.Add(this.dtgRelacaoSubordinacao);
            this.Controls.Add(this.lblExercicioSocial);
            this.Controls.Add(this.cmbExercicioSocial);
            this.Controls.Add(this.lblSubordinacao);
            this.Controls.Add(this.cmbSubordinacao);
            this.Name = "FormularioRelacaoSubordinacao";
            this.Caption = "RELACAO_SUBORDINACAO";
            this.Load += new System.EventHandler(this.FormularioRelacaoSubordinacao_Load);
            this.Shown += new System.EventHandler(this.FormularioRelacaoSubordinacao_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpAdministrador.ResumeLayout(false);
            this.grpAdministrador.PerformLayout();
            this.grpPessoaSubordinada.ResumeLayout(false);
            this.grpPessoaSubordinada.PerformLayout();
            this.gbxTipoPessoa.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbExercicioSocial;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dtgRelacaoSubordinacao;
        private System.Windows.Forms.GroupBox grpAdministrador;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtNomeAdministrador;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf mtxtCpfAdministrador;
        private MetroFramework.Controls.MetroLabel lblCpfdministrador;
        private MetroFramework.Controls.MetroLabel lblNomeAdministrador;
        private System.Windows.Forms.GroupBox grpPessoaSubordinada;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtObservacao;
        private MetroFramework.Controls.MetroLabel lblObservacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCargoFuncao;
        private MetroFramework.Controls.MetroLabel lblCargoFuncao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtNomePessoaRelacionada;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf mtxtCnpj;
        private MetroFramework.Controls.MetroLabel lblCnpj;
        private MetroFramework.Controls.MetroLabel lblSubordinacao;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbSubordinacao;
        private MetroFramework.Controls.MetroLabel lblNomePessoaRelacionada;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCargoFuncaoAdministrador;
        private MetroFramework.Controls.MetroLabel lblCargoFuncaoAdministrador;
        private MetroFramework.Controls.MetroLabel lblTipoRelacao;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbTipoRelacao;
        private System.Windows.Forms.GroupBox gbxTipoPessoa;
        private MetroFramework.Controls.MetroRadioButton rdbPessoaFisica;
        private MetroFramework.Controls.MetroRadioButton rdbPessoaJuridica;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf mtxtCpf;
        private MetroFramework.Controls.MetroLabel lblCPF;
    }
}
