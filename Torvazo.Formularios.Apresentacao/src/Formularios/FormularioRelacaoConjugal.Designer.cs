namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioRelacaoConjugal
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
            Gerenciador.LiteralGerenciador.IdiomaAlterado -= LiteralGerenciador_IdiomaAlterado;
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
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.grpPessoaRelacionada = new System.Windows.Forms.GroupBox();
            this.txtCargoFuncao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCargoFuncao = new MetroFramework.Controls.MetroLabel();
            this.txtRazaoSocial = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.txtNomePessoaRelacionada = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.mtxtCnpj = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblCnpj = new MetroFramework.Controls.MetroLabel();
            this.lblRazaoSocial = new MetroFramework.Controls.MetroLabel();
            this.mtxtCpfPessoaRelacionada = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblCpfPessoaRelacionada = new MetroFramework.Controls.MetroLabel();
            this.lblNomePessoaRelacionada = new MetroFramework.Controls.MetroLabel();
            this.grpAdministrador = new System.Windows.Forms.GroupBox();
            this.txtCargoAdministrador = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblFuncaoAdministrador = new MetroFramework.Controls.MetroLabel();
            this.txtRazaoSocialAdministrador = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.mtxtCnpjAdministrador = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblCnpjAdministrador = new MetroFramework.Controls.MetroLabel();
            this.lblRazaoSocialAdministrador = new MetroFramework.Controls.MetroLabel();
            this.txtNomeAdministrador = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
            this.mtxtCpfAdministrador = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
            this.lblCpfdministrador = new MetroFramework.Controls.MetroLabel();
            this.lblNomeAdministrador = new MetroFramework.Controls.MetroLabel();
            this.lblParentesco = new MetroFramework.Controls.MetroLabel();
            this.lblObservacao = new MetroFramework.Controls.MetroLabel();
            this.txtObservacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cboParentesco = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.dgvRelacaoConjugal = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpPessoaRelacionada.SuspendLayout();
            this.grpAdministrador.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(643, 674);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 14;
            this.btnSalvar.Tag = "10";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // grpPessoaRelacionada
            // 
            this.grpPessoaRelacionada.Controls.Add(this.txtCargoFuncao);
            this.grpPessoaRelacionada.Controls.Add(this.lblCargoFuncao);
            this.grpPessoaRelacionada.Controls.Add(this.txtRazaoSocial);
            this.grpPessoaRelacionada.Controls.Add(this.txtNomePessoaRelacionada);
            this.grpPessoaRelacionada.Controls.Add(this.mtxtCnpj);
            this.grpPessoaRelacionada.Controls.Add(this.lblCnpj);
            this.grpPessoaRelacionada.Controls.Add(this.lblRazaoSocial);
            this.grpPessoaRelacionada.Controls.Add(this.mtxtCpfPessoaRelacionada);
            this.grpPessoaRelacionada.Controls.Add(this.lblCpfPessoaRelacionada);
            this.grpPessoaRelacionada.Controls.Add(this.lblNomePessoaRelacionada);
            this.grpPessoaRelacionada.Location = new System.Drawing.Point(12, 209);
            this.grpPessoaRelacionada.Name = "grpPessoaRelacionada";
            this.grpPessoaRelacionada.Size = new System.Drawing.Size(704, 177);
            this.grpPessoaRelacionada.TabIndex = 269;
            this.grpPessoaRelacionada.TabStop = false;
            this.grpPessoaRelacionada.Tag = "2";
            this.grpPessoaRelacionada.Text = "PESSOA_RELACIONADA \"B\"";
            // 
            // txtCargoFuncao
            // 
            // 
            // 
            // 
            this.txtCargoFuncao.CustomButton.Image = null;
            this.txtCargoFuncao.CustomButton.Location = new System.Drawing.Point(646, 2);
            this.txtCargoFuncao.CustomButton.Name = "";
            this.txtCargoFuncao.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtCargoFuncao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCargoFuncao.CustomButton.TabIndex = 1;
            this.txtCargoFuncao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCargoFuncao.CustomButton.UseSelectable = true;
            this.txtCargoFuncao.CustomButton.Visible = false;
            this.txtCargoFuncao.Lines = new string[0];
            this.txtCargoFuncao.Location = new System.Drawing.Point(5, 127);
            this.txtCargoFuncao.MaxLength = 1000;
            this.txtCargoFuncao.Multiline = true;
            this.txtCargoFuncao.Name = "txtCargoFuncao";
            this.txtCargoFuncao.PasswordChar = '\0';
            this.txtCargoFuncao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCargoFuncao.SelectedText = "";
            this.txtCargoFuncao.SelectionLength = 0;
            this.txtCargoFuncao.SelectionStart = 0;
            this.txtCargoFuncao.ShortcutsEnabled = true;
            this.txtCargoFuncao.Size = new System.Drawing.Size(684, 40);
            this.txtCargoFuncao.TabIndex = 10;
            this.txtCargoFuncao.UseSelectable = true;
            this.txtCargoFuncao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCargoFuncao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCargoFuncao.Leave += new System.EventHandler(this.txtCargoFuncao_Leave);
            // 
            // lblCargoFuncao
            // 
            this.lblCargoFuncao.AutoSize = true;
            this.lblCargoFuncao.Location = new System.Drawing.Point(3, 111);
            this.lblCargoFuncao.Name = "lblCargoFuncao";
            this.lblCargoFuncao.Size = new System.Drawing.Size(98, 15);
            this.lblCargoFuncao.TabIndex = 132;
            this.lblCargoFuncao.Tag = "7";
            this.lblCargoFuncao.Text = "CARGO_FUNCAO";
            this.lblCargoFuncao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.BackColor = System.Drawing.Color.Transparent;
            this.txtRazaoSocial.ColunasAutoComplete = null;
            this.txtRazaoSocial.ConfiguracaoColunasAutoComplete = null;
            this.txtRazaoSocial.DataSourceAutoComplete = null;
            this.txtRazaoSocial.ExibeCabecalhoAutoComplete = true;
            this.txtRazaoSocial.IndexAutoComplete = 0;
            this.txtRazaoSocial.Location = new System.Drawing.Point(5, 80);
            this.txtRazaoSocial.MaxLength = 0;
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(552, 20);
            this.txtRazaoSocial.TabIndex = 8;
            this.txtRazaoSocial.TamanhoMaximoAutoComplete = 0;
            this.txtRazaoSocial.TitulosCabecalhoAutoComplete = null;
            this.txtRazaoSocial.AutoCompleteSelecionado += new System.EventHandler(this.txtRazaoSocial_AutoCompleteSelecionado);
            this.txtRazaoSocial.Leave += new System.EventHandler(this.txtRazaoSocial_Leave);
            // 
            // txtNomePessoaRelacionada
            // 
            this.txtNomePessoaRelacionada.BackColor = System.Drawing.Color.Transparent;
            this.txtNomePessoaRelacionada.ColunasAutoComplete = null;
            this.txtNomePessoaRelacionada.ConfiguracaoColunasAutoComplete = null;
            this.txtNomePessoaRelacionada.DataSourceAutoComplete = null;
            this.txtNomePessoaRelacionada.ExibeCabecalhoAutoComplete = true;
            this.txtNomePessoaRelacionada.IndexAutoComplete = 0;
            this.txtNomePessoaRelacionada.Location = new System.Drawing.Point(6, 32);
            this.txtNomePessoaRelacionada.MaxLength = 0;
            this.txtNomePessoaRelacionada.Name = "txtNomePessoaRelacionada";
            this.txtNomePessoaRelacionada.Size = new System.Drawing.Size(552, 20);
            this.txtNomePessoaRelacionada.TabIndex = 6;
            this.txtNomePessoaRelacionada.TamanhoMaximoAutoComplete = 0;
            this.txtNomePessoaRelacionada.TitulosCabecalhoAutoComplete = null;
            this.txtNomePessoaRelacionada.AutoCompleteSelecionado += new System.EventHandler(this.txtNomePessoaRelacionada_AutoCompleteSelecionado);
            this.txtNomePessoaRelacionada.Leave += new System.EventHandler(this.txtNomePessoaRelacionada_Leave);
            // 
            // mtxtCnpj
            // 
            this.mtxtCnpj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCnpj.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCnpj.Location = new System.Drawing.Point(571, 80);
            this.mtxtCnpj.Mask = "00.000.000/0000-00";
            this.mtxtCnpj.Name = "mtxtCnpj";
            this.mtxtCnpj.Size = new System.Drawing.Size(116, 22);
            this.mtxtCnpj.TabIndex = 9;
            this.mtxtCnpj.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCnpj.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.mtxtCnpj_MaskInputRejected);
            // 
            // lblCnpj
            // 
            this.lblCnpj.AutoSize = true;
            this.lblCnpj.Location = new System.Drawing.Point(568, 64);
            this.lblCnpj.Name = "lblCnpj";
            this.lblCnpj.Size = new System.Drawing.Size(34, 15);
            this.lblCnpj.TabIndex = 128;
            this.lblCnpj.Tag = "6";
            this.lblCnpj.Text = "CNPJ";
            this.lblCnpj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.Location = new System.Drawing.Point(3, 64);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.Size = new System.Drawing.Size(84, 15);
            this.lblRazaoSocial.TabIndex = 127;
            this.lblRazaoSocial.Tag = "11";
            this.lblRazaoSocial.Text = "RAZAO_SOCIA";
            this.lblRazaoSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtCpfPessoaRelacionada
            // 
            this.mtxtCpfPessoaRelacionada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCpfPessoaRelacionada.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpfPessoaRelacionada.Location = new System.Drawing.Point(574, 31);
            this.mtxtCpfPessoaRelacionada.Mask = "000.000.000-00";
            this.mtxtCpfPessoaRelacionada.Name = "mtxtCpfPessoaRelacionada";
            this.mtxtCpfPessoaRelacionada.Size = new System.Drawing.Size(116, 22);
            this.mtxtCpfPessoaRelacionada.TabIndex = 7;
            this.mtxtCpfPessoaRelacionada.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCpfPessoaRelacionada.Leave += new System.EventHandler(this.mtxtCpfPessoaRelacionada_Leave);
            // 
            // lblCpfPessoaRelacionada
            // 
            this.lblCpfPessoaRelacionada.AutoSize = true;
            this.lblCpfPessoaRelacionada.Location = new System.Drawing.Point(571, 15);
            this.lblCpfPessoaRelacionada.Name = "lblCpfPessoaRelacionada";
            this.lblCpfPessoaRelacionada.Size = new System.Drawing.Size(27, 15);
            this.lblCpfPessoaRelacionada.TabIndex = 123;
            this.lblCpfPessoaRelacionada.Tag = "4";
            this.lblCpfPessoaRelacionada.Text = "CPF";
            this.lblCpfPessoaRelacionada.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomePessoaRelacionada
            // 
            this.lblNomePessoaRelacionada.AutoSize = true;
            this.lblNomePessoaRelacionada.Location = new System.Drawing.Point(6, 16);
            this.lblNomePessoaRelacionada.Name = "lblNomePessoaRelacionada";
            this.lblNomePessoaRelacionada.Size = new System.Drawing.Size(41, 15);
            this.lblNomePessoaRelacionada.TabIndex = 122;
            this.lblNomePessoaRelacionada.Tag = "3";
            this.lblNomePessoaRelacionada.Text = "NOME";
            this.lblNomePessoaRelacionada.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpAdministrador
            // 
            this.grpAdministrador.Controls.Add(this.txtCargoAdministrador);
            this.grpAdministrador.Controls.Add(this.lblFuncaoAdministrador);
            this.grpAdministrador.Controls.Add(this.txtRazaoSocialAdministrador);
            this.grpAdministrador.Controls.Add(this.mtxtCnpjAdministrador);
            this.grpAdministrador.Controls.Add(this.lblCnpjAdministrador);
            this.grpAdministrador.Controls.Add(this.lblRazaoSocialAdministrador);
            this.grpAdministrador.Controls.Add(this.txtNomeAdministrador);
            this.grpAdministrador.Controls.Add(this.mtxtCpfAdministrador);
            this.grpAdministrador.Controls.Add(this.lblCpfdministrador);
            this.grpAdministrador.Controls.Add(this.lblNomeAdministrador);
            this.grpAdministrador.Location = new System.Drawing.Point(12, 12);
            this.grpAdministrador.Name = "grpAdministrador";
            this.grpAdministrador.Size = new System.Drawing.Size(704, 187);
            this.grpAdministrador.TabIndex = 268;
            this.grpAdministrador.TabStop = false;
            this.grpAdministrador.Tag = "1";
            this.grpAdministrador.Text = "PESSOA_RELACIONADA \"A\"";
            // 
            // txtCargoAdministrador
            // 
            // 
            // 
            // 
            this.txtCargoAdministrador.CustomButton.Image = null;
            this.txtCargoAdministrador.CustomButton.Location = new System.Drawing.Point(646, 2);
            this.txtCargoAdministrador.CustomButton.Name = "";
            this.txtCargoAdministrador.CustomButton.Size = new System.Drawing.Size(35, 35);
            this.txtCargoAdministrador.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCargoAdministrador.CustomButton.TabIndex = 1;
            this.txtCargoAdministrador.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCargoAdministrador.CustomButton.UseSelectable = true;
            this.txtCargoAdministrador.CustomButton.Visible = false;
            this.txtCargoAdministrador.Lines = new string[0];
            this.txtCargoAdministrador.Location = new System.Drawing.Point(3, 136);
            this.txtCargoAdministrador.MaxLength = 1000;
            this.txtCargoAdministrador.Multiline = true;
            this.txtCargoAdministrador.Name = "txtCargoAdministrador";
            this.txtCargoAdministrador.PasswordChar = '\0';
            this.txtCargoAdministrador.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCargoAdministrador.SelectedText = "";
            this.txtCargoAdministrador.SelectionLength = 0;
            this.txtCargoAdministrador.SelectionStart = 0;
            this.txtCargoAdministrador.ShortcutsEnabled = true;
            this.txtCargoAdministrador.Size = new System.Drawing.Size(684, 40);
            this.txtCargoAdministrador.TabIndex = 5;
            this.txtCargoAdministrador.UseSelectable = true;
            this.txtCargoAdministrador.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCargoAdministrador.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCargoAdministrador.Leave += new System.EventHandler(this.txtCargoAdministrador_Leave);
            // 
            // lblFuncaoAdministrador
            // 
            this.lblFuncaoAdministrador.AutoSize = true;
            this.lblFuncaoAdministrador.Location = new System.Drawing.Point(3, 120);
            this.lblFuncaoAdministrador.Name = "lblFuncaoAdministrador";
            this.lblFuncaoAdministrador.Size = new System.Drawing.Size(98, 15);
            this.lblFuncaoAdministrador.TabIndex = 136;
            this.lblFuncaoAdministrador.Tag = "7";
            this.lblFuncaoAdministrador.Text = "CARGO_FUNCAO";
            this.lblFuncaoAdministrador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRazaoSocialAdministrador
            // 
            this.txtRazaoSocialAdministrador.BackColor = System.Drawing.Color.Transparent;
            this.txtRazaoSocialAdministrador.ColunasAutoComplete = null;
            this.txtRazaoSocialAdministrador.ConfiguracaoColunasAutoComplete = null;
            this.txtRazaoSocialAdministrador.DataSourceAutoComplete = null;
            this.txtRazaoSocialAdministrador.ExibeCabecalhoAutoComplete = true;
            this.txtRazaoSocialAdministrador.IndexAutoComplete = 0;
            this.txtRazaoSocialAdministrador.Location = new System.Drawing.Point(4, 91);
            this.txtRazaoSocialAdministrador.MaxLength = 0;
            this.txtRazaoSocialAdministrador.Name = "txtRazaoSocialAdministrador";
            this.txtRazaoSocialAdministrador.Size = new System.Drawing.Size(554, 20);
            this.txtRazaoSocialAdministrador.TabIndex = 3;
            this.txtRazaoSocialAdministrador.TamanhoMaximoAutoComplete = 0;
            this.txtRazaoSocialAdministrador.TitulosCabecalhoAutoComplete = null;
            this.txtRazaoSocialAdministrador.AutoCompleteSelecionado += new System.EventHandler(this.txtRazaoSocialAdministrador_AutoCompleteSelecionado);
            this.txtRazaoSocialAdministrador.Leave += new System.EventHandler(this.txtRazaoSocialAdministrador_Leave);
            // 
            // mtxtCnpjAdministrador
            // 
            this.mtxtCnpjAdministrador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCnpjAdministrador.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCnpjAdministrador.Location = new System.Drawing.Point(574, 90);
            this.mtxtCnpjAdministrador.Mask = "00.000.000/0000-00";
            this.mtxtCnpjAdministrador.Name = "mtxtCnpjAdministrador";
            this.mtxtCnpjAdministrador.Size = new System.Drawing.Size(116, 22);
            this.mtxtCnpjAdministrador.TabIndex = 4;
            this.mtxtCnpjAdministrador.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblCnpjAdministrador
            // 
            this.lblCnpjAdministrador.AutoSize = true;
            this.lblCnpjAdministrador.Location = new System.Drawing.Point(571, 74);
            this.lblCnpjAdministrador.Name = "lblCnpjAdministrador";
            this.lblCnpjAdministrador.Size = new System.Drawing.Size(34, 15);
            this.lblCnpjAdministrador.TabIndex = 133;
            this.lblCnpjAdministrador.Tag = "6";
            this.lblCnpjAdministrador.Text = "CNPJ";
            this.lblCnpjAdministrador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRazaoSocialAdministrador
            // 
            this.lblRazaoSocialAdministrador.AutoSize = true;
            this.lblRazaoSocialAdministrador.Location = new System.Drawing.Point(4, 75);
            this.lblRazaoSocialAdministrador.Name = "lblRazaoSocialAdministrador";
            this.lblRazaoSocialAdministrador.Size = new System.Drawing.Size(89, 15);
            this.lblRazaoSocialAdministrador.TabIndex = 132;
            this.lblRazaoSocialAdministrador.Tag = "5";
            this.lblRazaoSocialAdministrador.Text = "RAZAO_SOCIAL";
            this.lblRazaoSocialAdministrador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNomeAdministrador
            // 
            this.txtNomeAdministrador.BackColor = System.Drawing.Color.Transparent;
            this.txtNomeAdministrador.ColunasAutoComplete = null;
            this.txtNomeAdministrador.ConfiguracaoColunasAutoComplete = null;
            this.txtNomeAdministrador.DataSourceAutoComplete = null;
            this.txtNomeAdministrador.ExibeCabecalhoAutoComplete = true;
            this.txtNomeAdministrador.IndexAutoComplete = 0;
            this.txtNomeAdministrador.Location = new System.Drawing.Point(6, 41);
            this.txtNomeAdministrador.MaxLength = 0;
            this.txtNomeAdministrador.Name = "txtNomeAdministrador";
            this.txtNomeAdministrador.Size = new System.Drawing.Size(552, 20);
            this.txtNomeAdministrador.TabIndex = 1;
            this.txtNomeAdministrador.TamanhoMaximoAutoComplete = 0;
            this.txtNomeAdministrador.TitulosCabecalhoAutoComplete = null;
            this.txtNomeAdministrador.AutoCompleteSelecionado += new System.EventHandler(this.txtNomeAdministrador_AutoCompleteSelecionado);
            this.txtNomeAdministrador.Leave += new System.EventHandler(this.txtNomeAdministrador_Leave);
            // 
            // mtxtCpfAdministrador
            // 
            this.mtxtCpfAdministrador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtCpfAdministrador.Culture = new System.Globalization.CultureInfo("");
            this.mtxtCpfAdministrador.Location = new System.Drawing.Point(574, 41);
            this.mtxtCpfAdministrador.Mask = "000.000.000-00";
            this.mtxtCpfAdministrador.Name = "mtxtCpfAdministrador";
            this.mtxtCpfAdministrador.Size = new System.Drawing.Size(116, 22);
            this.mtxtCpfAdministrador.TabIndex = 2;
            this.mtxtCpfAdministrador.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtCpfAdministrador.Leave += new System.EventHandler(this.mtxtCpfAdministrador_Leave);
            // 
            // lblCpfdministrador
            // 
            this.lblCpfdministrador.AutoSize = true;
            this.lblCpfdministrador.Location = new System.Drawing.Point(571, 25);
            this.lblCpfdministrador.Name = "lblCpfdministrador";
            this.lblCpfdministrador.Size = new System.Drawing.Size(27, 15);
            this.lblCpfdministrador.TabIndex = 72;
            this.lblCpfdministrador.Tag = "4";
            this.lblCpfdministrador.Text = "CPF";
            this.lblCpfdministrador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNomeAdministrador
            // 
            this.lblNomeAdministrador.AutoSize = true;
            this.lblNomeAdministrador.Location = new System.Drawing.Point(6, 25);
            this.lblNomeAdministrador.Name = "lblNomeAdministrador";
            this.lblNomeAdministrador.Size = new System.Drawing.Size(41, 15);
            this.lblNomeAdministrador.TabIndex = 71;
            this.lblNomeAdministrador.Tag = "3";
            this.lblNomeAdministrador.Text = "NOME";
            this.lblNomeAdministrador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblParentesco
            // 
            this.lblParentesco.AutoSize = true;
            this.lblParentesco.Location = new System.Drawing.Point(12, 390);
            this.lblParentesco.Name = "lblParentesco";
            this.lblParentesco.Size = new System.Drawing.Size(78, 15);
            this.lblParentesco.TabIndex = 272;
            this.lblParentesco.Tag = "8";
            this.lblParentesco.Text = "PARENTESCO";
            this.lblParentesco.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Location = new System.Drawing.Point(12, 436);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(81, 15);
            this.lblObservacao.TabIndex = 273;
            this.lblObservacao.Tag = "9";
            this.lblObservacao.Text = "OBSERVACAO";
            this.lblObservacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtObservacao
            // 
            // 
            // 
            // 
            this.txtObservacao.CustomButton.Image = null;
            this.txtObservacao.CustomButton.Location = new System.Drawing.Point(668, 1);
            this.txtObservacao.CustomButton.Name = "";
            this.txtObservacao.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtObservacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtObservacao.CustomButton.TabIndex = 1;
            this.txtObservacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtObservacao.CustomButton.UseSelectable = true;
            this.txtObservacao.CustomButton.Visible = false;
            this.txtObservacao.Lines = new string[0];
            this.txtObservacao.Location = new System.Drawing.Point(12, 453);
            this.txtObservacao.MaxLength = 1000;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.PasswordChar = '\0';
            this.txtObservacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtObservacao.SelectedText = "";
            this.txtObservacao.SelectionLength = 0;
            this.txtObservacao.SelectionStart = 0;
            this.txtObservacao.ShortcutsEnabled = true;
            this.txtObservacao.Size = new System.Drawing.Size(690, 23);
            this.txtObservacao.TabIndex = 12;
            this.txtObservacao.UseSelectable = true;
            this.txtObservacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtObservacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtObservacao.Leave += new System.EventHandler(this.txtObservacao_Leave);
            // 
            // cboParentesco
            // 
            this.cboParentesco.FormattingEnabled = true;
            this.cboParentesco.ItemHeight = 19;
            this.cboParentesco.Location = new System.Drawing.Point(12, 407);
            this.cboParentesco.Name = "cboParentesco";
            this.cboParentesco.Size = new System.Drawing.Size(281, 25);
            this.cboParentesco.TabIndex = 11;
            this.cboParentesco.UseSelectable = true;
            // 
            // dgvRelacaoConjugal
            // 
            this.dgvRelacaoConjugal.BackColor = System.Drawing.Color.Transparent;
            this.dgvRelacaoConjugal.DataGridDataSource = null;
            this.dgvRelacaoConjugal.EstaCarregando = false;
            this.dgvRelacaoConjugal.Location = new System.Drawing.Point(13, 482);
            this.dgvRelacaoConjugal.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvRelacaoConjugal.Name = "dgvRelacaoConjugal";
            this.dgvRelacaoConjugal.Size = new System.Drawing.Size(704, 186);
            this.dgvRelacaoConjugal.TabIndex = 13;
            this.dgvRelacaoConjugal.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvRelacaoConjugal.UseSelectable = true;
            this.dgvRelacaoConjugal.BotaoIncluirClick += new System.EventHandler(this.dgvRelacaoConjugal_BotaoIncluirClick);
            this.dgvRelacaoConjugal.BotaoExcluirClick += new System.EventHandler(this.dgvRelacaoConjugal_BotaoExcluirClick);
            this.dgvRelacaoConjugal.BotaoSalvarClick += new System.EventHandler(this.dgvRelacaoConjugal_BotaoSalvarClick);
            this.dgvRelacaoConjugal.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvRelacaoConjugal_DataGridRowSelected);
            // 
            // FormularioRelacaoConjugal
            // 
            this.Caption = "RELACAO_CONJULGAL_UNIAO_ESTAVEL_OU_PARENTESCO_ATE_SEGUNDO_GRAU";
            this.ClientSize = new System.Drawing.Size(730, 700);
            this.Controls.Add(this.txtObservacao);
            this.Controls.Add(this.lblObservacao);
            this.Controls.Add(this.lblParentesco);
            this.Controls.Add(this.cboParentesco);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.grpPessoaRelacionada);
            this.Controls.Add(this.grpAdministrador);
            this.Controls.Add(this.dgvRelacaoConjugal);
            this.Name = "FormularioRelacaoConjugal";
            this.Load += new System.EventHandler(this.FormularioRelacaoConjugal_Load);
            this.Shown += new System.EventHandler(this.FormularioRelacaoConjugal_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpPessoaRelacionada.ResumeLayout(false);
            this.grpPessoaRelacionada.PerformLayout();
            this.grpAdministrador.ResumeLayout(false);
            this.grpAdministrador.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
        private System.Windows.Forms.GroupBox grpPessoaRelacionada;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCargoFuncao;
        private MetroFramework.Controls.MetroLabel lblCargoFuncao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtRazaoSocial;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtNomePessoaRelacionada;
        private Controles.MaskedTextBoxCpf mtxtCnpj;
        private MetroFramework.Controls.MetroLabel lblCnpj;
        private MetroFramework.Controls.MetroLabel lblRazaoSocial;
        private Controles.MaskedTextBoxCpf mtxtCpfPessoaRelacionada;
        private MetroFramework.Controls.MetroLabel lblCpfPessoaRelacionada;
        private MetroFramework.Controls.MetroLabel lblNomePessoaRelacionada;
        private System.Windows.Forms.GroupBox grpAdministrador;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtNomeAdministrador;
        private Controles.MaskedTextBoxCpf mtxtCpfAdministrador;
        private MetroFramework.Controls.MetroLabel lblCpfdministrador;
        private MetroFramework.Controls.MetroLabel lblNomeAdministrador;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dgvRelacaoConjugal;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtCargoAdministrador;
        private MetroFramework.Controls.MetroLabel lblFuncaoAdministrador;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtRazaoSocialAdministrador;
        private Controles.MaskedTextBoxCpf mtxtCnpjAdministrador;
        private MetroFramework.Controls.MetroLabel lblCnpjAdministrador;
        private MetroFramework.Controls.MetroLabel lblRazaoSocialAdministrador;
        private MetroFramework.Controls.MetroLabel lblParentesco;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboParentesco;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtObservacao;
        private MetroFramework.Controls.MetroLabel lblObservacao;
    }
}
