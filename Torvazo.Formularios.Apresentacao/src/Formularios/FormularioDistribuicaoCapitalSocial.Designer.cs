namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioDistribuicaoCapitalSocial
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.mtxtQuantidadeAcionistasPessoaFisica = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.mtxtDataComposicaoCapitalSocial = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtQuantidadeAcionistasPessoaJuridica = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.mtxtQuantidadeInvestidoresInstitucionais = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblDataComposicaoCapitalSocial = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeInvestidoresInstitucionais = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeAcionistasPessoaJuridica = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeAcionistasPessoaFisica = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeInvestidoresInstitucionais = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcionistasPessoaJuridica = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcionistasPessoaFisica = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidadeAcoesOrdinariasCirculacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.grpAcoesCirculacao = new System.Windows.Forms.GroupBox();
            this.mtxtPercentualTotalAcoesCirculacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtPercentualAcoesPreferenciaisCirculacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtPercentualAcoesOrdinariasCirculacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtQuantidadeTotalAcoesCirculacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.grpProClasseAcoes = new System.Windows.Forms.GroupBox();
            this.mtxtPercentualAcoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtQuantidadeAcoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.dgvClasseAcao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblPercentualAcoes = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeAcoes = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcoes = new MetroFramework.Controls.MetroLabel();
            this.cboClasseAcao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblClasseAcao = new MetroFramework.Controls.MetroLabel();
            this.lblPercentualTotalAcoesCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeTotalAcoesCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeTotalAcoesCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblPercentualAcoesPreferenciaisCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeAcoesPreferenciaisCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcoesPreferenciaisCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblPercentualAcoesOrdinariasCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeAcoesOrdinariasCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblAcoesEmCirculacaoDescritivo = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcoesOrdinariasCirculacao = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.grpAcoesCirculacao.SuspendLayout();
            this.grpProClasseAcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.Enabled = false;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(841, 482);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 2;
            this.bttSalvar.Tag = "16";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.mtxtQuantidadeAcionistasPessoaFisica);
            this.groupBox2.Controls.Add(this.mtxtDataComposicaoCapitalSocial);
            this.groupBox2.Controls.Add(this.mtxtQuantidadeAcionistasPessoaJuridica);
            this.groupBox2.Controls.Add(this.mtxtQuantidadeInvestidoresInstitucionais);
            this.groupBox2.Controls.Add(this.lblDataComposicaoCapitalSocial);
            this.groupBox2.Controls.Add(this.lblEscalaQuantidadeInvestidoresInstitucionais);
            this.groupBox2.Controls.Add(this.lblEscalaQuantidadeAcionistasPessoaJuridica);
            this.groupBox2.Controls.Add(this.lblEscalaQuantidadeAcionistasPessoaFisica);
            this.groupBox2.Controls.Add(this.lblQuantidadeInvestidoresInstitucionais);
            this.groupBox2.Controls.Add(this.lblQuantidadeAcionistasPessoaJuridica);
            this.groupBox2.Controls.Add(this.lblQuantidadeAcionistasPessoaFisica);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(902, 71);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // mtxtQuantidadeAcionistasPessoaFisica
            // 
            this.mtxtQuantidadeAcionistasPessoaFisica.CustomButton.Image = null;
            this.mtxtQuantidadeAcionistasPessoaFisica.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtQuantidadeAcionistasPessoaFisica.CustomButton.Name = "";
            this.mtxtQuantidadeAcionistasPessoaFisica.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeAcionistasPessoaFisica.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeAcionistasPessoaFisica.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeAcionistasPessoaFisica.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeAcionistasPessoaFisica.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeAcionistasPessoaFisica.CustomButton.Visible = false;
            this.mtxtQuantidadeAcionistasPessoaFisica.Lines = new string[0];
            this.mtxtQuantidadeAcionistasPessoaFisica.Location = new System.Drawing.Point(15, 43);
            this.mtxtQuantidadeAcionistasPessoaFisica.MaxLength = 19;
            this.mtxtQuantidadeAcionistasPessoaFisica.Name = "mtxtQuantidadeAcionistasPessoaFisica";
            this.mtxtQuantidadeAcionistasPessoaFisica.PasswordChar = '\0';
            this.mtxtQuantidadeAcionistasPessoaFisica.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeAcionistasPessoaFisica.SelectedText = "";
            this.mtxtQuantidadeAcionistasPessoaFisica.SelectionLength = 0;
            this.mtxtQuantidadeAcionistasPessoaFisica.SelectionStart = 0;
            this.mtxtQuantidadeAcionistasPessoaFisica.ShortcutsEnabled = true;
            this.mtxtQuantidadeAcionistasPessoaFisica.Size = new System.Drawing.Size(159, 20);
            this.mtxtQuantidadeAcionistasPessoaFisica.TabIndex = 0;
            this.mtxtQuantidadeAcionistasPessoaFisica.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeAcionistasPessoaFisica.UseSelectable = true;
            this.mtxtQuantidadeAcionistasPessoaFisica.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeAcionistasPessoaFisica.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeAcionistasPessoaFisica.Validated += new System.EventHandler(this.mtxtQuantidadeAcionistasPessoaFisica_Validated);
            // 
            // mtxtDataComposicaoCapitalSocial
            // 
            this.mtxtDataComposicaoCapitalSocial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataComposicaoCapitalSocial.Location = new System.Drawing.Point(622, 43);
            this.mtxtDataComposicaoCapitalSocial.Mask = "00/00/0000";
            this.mtxtDataComposicaoCapitalSocial.Name = "mtxtDataComposicaoCapitalSocial";
            this.mtxtDataComposicaoCapitalSocial.Size = new System.Drawing.Size(78, 22);
            this.mtxtDataComposicaoCapitalSocial.TabIndex = 3;
            this.mtxtDataComposicaoCapitalSocial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtDataComposicaoCapitalSocial.ValidatingType = typeof(System.DateTime);
            this.mtxtDataComposicaoCapitalSocial.Validated += new System.EventHandler(this.mtxtDataComposicaoCapitalSocial_Validated);
            // 
            // mtxtQuantidadeAcionistasPessoaJuridica
            // 
            this.mtxtQuantidadeAcionistasPessoaJuridica.CustomButton.Image = null;
            this.mtxtQuantidadeAcionistasPessoaJuridica.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtQuantidadeAcionistasPessoaJuridica.CustomButton.Name = "";
            this.mtxtQuantidadeAcionistasPessoaJuridica.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeAcionistasPessoaJuridica.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeAcionistasPessoaJuridica.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeAcionistasPessoaJuridica.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeAcionistasPessoaJuridica.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeAcionistasPessoaJuridica.CustomButton.Visible = false;
            this.mtxtQuantidadeAcionistasPessoaJuridica.Lines = new string[0];
            this.mtxtQuantidadeAcionistasPessoaJuridica.Location = new System.Drawing.Point(215, 43);
            this.mtxtQuantidadeAcionistasPessoaJuridica.MaxLength = 19;
            this.mtxtQuantidadeAcionistasPessoaJuridica.Name = "mtxtQuantidadeAcionistasPessoaJuridica";
            this.mtxtQuantidadeAcionistasPessoaJuridica.PasswordChar = '\0';
            this.mtxtQuantidadeAcionistasPessoaJuridica.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeAcionistasPessoaJuridica.SelectedText = "";
            this.mtxtQuantidadeAcionistasPessoaJuridica.SelectionLength = 0;
            this.mtxtQuantidadeAcionistasPessoaJuridica.SelectionStart = 0;
            this.mtxtQuantidadeAcionistasPessoaJuridica.ShortcutsEnabled = true;
            this.mtxtQuantidadeAcionistasPessoaJuridica.Size = new System.Drawing.Size(159, 20);
            this.mtxtQuantidadeAcionistasPessoaJuridica.TabIndex = 1;
            this.mtxtQuantidadeAcionistasPessoaJuridica.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeAcionistasPessoaJuridica.UseSelectable = true;
            this.mtxtQuantidadeAcionistasPessoaJuridica.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeAcionistasPessoaJuridica.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeAcionistasPessoaJuridica.Validated += new System.EventHandler(this.mtxtQuantidadeAcionistasPessoaJuridica_Validated);
            // 
            // mtxtQuantidadeInvestidoresInstitucionais
            // 
            this.mtxtQuantidadeInvestidoresInstitucionais.CustomButton.Image = null;
            this.mtxtQuantidadeInvestidoresInstitucionais.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtQuantidadeInvestidoresInstitucionais.CustomButton.Name = "";
            this.mtxtQuantidadeInvestidoresInstitucionais.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeInvestidoresInstitucionais.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeInvestidoresInstitucionais.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeInvestidoresInstitucionais.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeInvestidoresInstitucionais.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeInvestidoresInstitucionais.CustomButton.Visible = false;
            this.mtxtQuantidadeInvestidoresInstitucionais.Lines = new string[0];
            this.mtxtQuantidadeInvestidoresInstitucionais.Location = new System.Drawing.Point(417, 43);
            this.mtxtQuantidadeInvestidoresInstitucionais.MaxLength = 19;
            this.mtxtQuantidadeInvestidoresInstitucionais.Name = "mtxtQuantidadeInvestidoresInstitucionais";
            this.mtxtQuantidadeInvestidoresInstitucionais.PasswordChar = '\0';
            this.mtxtQuantidadeInvestidoresInstitucionais.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeInvestidoresInstitucionais.SelectedText = "";
            this.mtxtQuantidadeInvestidoresInstitucionais.SelectionLength = 0;
            this.mtxtQuantidadeInvestidoresInstitucionais.SelectionStart = 0;
            this.mtxtQuantidadeInvestidoresInstitucionais.ShortcutsEnabled = true;
            this.mtxtQuantidadeInvestidoresInstitucionais.Size = new System.Drawing.Size(159, 20);
            this.mtxtQuantidadeInvestidoresInstitucionais.TabIndex = 2;
            this.mtxtQuantidadeInvestidoresInstitucionais.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeInvestidoresInstitucionais.UseSelectable = true;
            this.mtxtQuantidadeInvestidoresInstitucionais.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeInvestidoresInstitucionais.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeInvestidoresInstitucionais.Validated += new System.EventHandler(this.mtxtQuantidadeInvestidoresInstitucionais_Validated);
            // 
            // lblDataComposicaoCapitalSocial
            // 
            this.lblDataComposicaoCapitalSocial.AutoSize = true;
            this.lblDataComposicaoCapitalSocial.Location = new System.Drawing.Point(622, 12);
            this.lblDataComposicaoCapitalSocial.Name = "lblDataComposicaoCapitalSocial";
            this.lblDataComposicaoCapitalSocial.Size = new System.Drawing.Size(117, 15);
            this.lblDataComposicaoCapitalSocial.TabIndex = 218;
            this.lblDataComposicaoCapitalSocial.Tag = "4";
            this.lblDataComposicaoCapitalSocial.Text = "ULTIMA_ASSEMBLEIA";
            // 
            // lblEscalaQuantidadeInvestidoresInstitucionais
            // 
            this.lblEscalaQuantidadeInvestidoresInstitucionais.AutoSize = true;
            this.lblEscalaQuantidadeInvestidoresInstitucionais.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeInvestidoresInstitucionais.Location = new System.Drawing.Point(414, 27);
            this.lblEscalaQuantidadeInvestidoresInstitucionais.Name = "lblEscalaQuantidadeInvestidoresInstitucionais";
            this.lblEscalaQuantidadeInvestidoresInstitucionais.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeInvestidoresInstitucionais.TabIndex = 205;
            this.lblEscalaQuantidadeInvestidoresInstitucionais.Tag = "5";
            this.lblEscalaQuantidadeInvestidoresInstitucionais.Text = "(MIL) ou (UNIDADES)";
            // 
            // lblEscalaQuantidadeAcionistasPessoaJuridica
            // 
            this.lblEscalaQuantidadeAcionistasPessoaJuridica.AutoSize = true;
            this.lblEscalaQuantidadeAcionistasPessoaJuridica.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcionistasPessoaJuridica.Location = new System.Drawing.Point(212, 27);
            this.lblEscalaQuantidadeAcionistasPessoaJuridica.Name = "lblEscalaQuantidadeAcionistasPessoaJuridica";
            this.lblEscalaQuantidadeAcionistasPessoaJuridica.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeAcionistasPessoaJuridica.TabIndex = 204;
            this.lblEscalaQuantidadeAcionistasPessoaJuridica.Tag = "5";
            this.lblEscalaQuantidadeAcionistasPessoaJuridica.Text = "(MIL) ou (UNIDADES)";
            // 
            // lblEscalaQuantidadeAcionistasPessoaFisica
            // 
            this.lblEscalaQuantidadeAcionistasPessoaFisica.AutoSize = true;
            this.lblEscalaQuantidadeAcionistasPessoaFisica.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcionistasPessoaFisica.Location = new System.Drawing.Point(12, 27);
            this.lblEscalaQuantidadeAcionistasPessoaFisica.Name = "lblEscalaQuantidadeAcionistasPessoaFisica";
            this.lblEscalaQuantidadeAcionistasPessoaFisica.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeAcionistasPessoaFisica.TabIndex = 203;
            this.lblEscalaQuantidadeAcionistasPessoaFisica.Tag = "5";
            this.lblEscalaQuantidadeAcionistasPessoaFisica.Text = "(MIL) ou (UNIDADES)";
            // 
            // lblQuantidadeInvestidoresInstitucionais
            // 
            this.lblQuantidadeInvestidoresInstitucionais.AutoSize = true;
            this.lblQuantidadeInvestidoresInstitucionais.Location = new System.Drawing.Point(414, 12);
            this.lblQuantidadeInvestidoresInstitucionais.Name = "lblQuantidadeInvestidoresInstitucionais";
            this.lblQuantidadeInvestidoresInstitucionais.Size = new System.Drawing.Size(252, 15);
            this.lblQuantidadeInvestidoresInstitucionais.TabIndex = 202;
            this.lblQuantidadeInvestidoresInstitucionais.Tag = "3";
            this.lblQuantidadeInvestidoresInstitucionais.Text = "QUANTIDADE_INVESTIDORES_INSTITUCIONAIS";
            this.lblQuantidadeInvestidoresInstitucionais.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeAcionistasPessoaJuridica
            // 
            this.lblQuantidadeAcionistasPessoaJuridica.AutoSize = true;
            this.lblQuantidadeAcionistasPessoaJuridica.Location = new System.Drawing.Point(212, 14);
            this.lblQuantidadeAcionistasPessoaJuridica.Name = "lblQuantidadeAcionistasPessoaJuridica";
            this.lblQuantidadeAcionistasPessoaJuridica.Size = new System.Drawing.Size(250, 15);
            this.lblQuantidadeAcionistasPessoaJuridica.TabIndex = 200;
            this.lblQuantidadeAcionistasPessoaJuridica.Tag = "2";
            this.lblQuantidadeAcionistasPessoaJuridica.Text = "QUANTIDADE_ACIONISTAS_PESSOA_JURIDICA";
            this.lblQuantidadeAcionistasPessoaJuridica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeAcionistasPessoaFisica
            // 
            this.lblQuantidadeAcionistasPessoaFisica.AutoSize = true;
            this.lblQuantidadeAcionistasPessoaFisica.Location = new System.Drawing.Point(12, 14);
            this.lblQuantidadeAcionistasPessoaFisica.Name = "lblQuantidadeAcionistasPessoaFisica";
            this.lblQuantidadeAcionistasPessoaFisica.Size = new System.Drawing.Size(235, 15);
            this.lblQuantidadeAcionistasPessoaFisica.TabIndex = 198;
            this.lblQuantidadeAcionistasPessoaFisica.Tag = "1";
            this.lblQuantidadeAcionistasPessoaFisica.Text = "QUANTIDADE_ACIONISTAS_PESSOA_FISICA";
            this.lblQuantidadeAcionistasPessoaFisica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtQuantidadeAcoesOrdinariasCirculacao
            // 
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.CustomButton.Image = null;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.CustomButton.Location = new System.Drawing.Point(144, 2);
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.CustomButton.Name = "";
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.CustomButton.Visible = false;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.Lines = new string[0];
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.Location = new System.Drawing.Point(9, 104);
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.MaxLength = 19;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.Name = "mtxtQuantidadeAcoesOrdinariasCirculacao";
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.PasswordChar = '\0';
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.SelectedText = "";
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.SelectionLength = 0;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.SelectionStart = 0;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.ShortcutsEnabled = true;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.Size = new System.Drawing.Size(162, 20);
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.TabIndex = 0;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.UseSelectable = true;
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeAcoesOrdinariasCirculacao.Validated += new System.EventHandler(this.mtxtQuantidadeAcoesOrdinariasCirculacao_Validated);
            // 
            // grpAcoesCirculacao
            // 
            this.grpAcoesCirculacao.Controls.Add(this.mtxtQuantidadeAcoesOrdinariasCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.mtxtPercentualTotalAcoesCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.mtxtPercentualAcoesPreferenciaisCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.mtxtPercentualAcoesOrdinariasCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.mtxtQuantidadeTotalAcoesCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.mtxtQuantidadeAcoesPreferenciaisCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.grpProClasseAcoes);
            this.grpAcoesCirculacao.Controls.Add(this.lblPercentualTotalAcoesCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.lblEscalaQuantidadeTotalAcoesCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.lblQuantidadeTotalAcoesCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.lblPercentualAcoesPreferenciaisCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.lblEscalaQuantidadeAcoesPreferenciaisCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.lblQuantidadeAcoesPreferenciaisCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.lblPercentualAcoesOrdinariasCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.lblEscalaQuantidadeAcoesOrdinariasCirculacao);
            this.grpAcoesCirculacao.Controls.Add(this.lblAcoesEmCirculacaoDescritivo);
            this.grpAcoesCirculacao.Controls.Add(this.lblQuantidadeAcoesOrdinariasCirculacao);
            this.grpAcoesCirculacao.Location = new System.Drawing.Point(12, 89);
            this.grpAcoesCirculacao.Name = "grpAcoesCirculacao";
            this.grpAcoesCirculacao.Size = new System.Drawing.Size(902, 387);
            this.grpAcoesCirculacao.TabIndex = 1;
            this.grpAcoesCirculacao.TabStop = false;
            this.grpAcoesCirculacao.Tag = "5";
            this.grpAcoesCirculacao.Text = "ACOES_EM_CIRCULACAO";
            // 
            // mtxtPercentualTotalAcoesCirculacao
            // 
            this.mtxtPercentualTotalAcoesCirculacao.CasasDecimais = 6;
            this.mtxtPercentualTotalAcoesCirculacao.CustomButton.Image = null;
            this.mtxtPercentualTotalAcoesCirculacao.CustomButton.Location = new System.Drawing.Point(87, 2);
            this.mtxtPercentualTotalAcoesCirculacao.CustomButton.Name = "";
            this.mtxtPercentualTotalAcoesCirculacao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtPercentualTotalAcoesCirculacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtPercentualTotalAcoesCirculacao.CustomButton.TabIndex = 1;
            this.mtxtPercentualTotalAcoesCirculacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtPercentualTotalAcoesCirculacao.CustomButton.UseSelectable = true;
            this.mtxtPercentualTotalAcoesCirculacao.CustomButton.Visible = false;
            this.mtxtPercentualTotalAcoesCirculacao.Lines = new string[0];
            this.mtxtPercentualTotalAcoesCirculacao.Location = new System.Drawing.Point(782, 104);
            this.mtxtPercentualTotalAcoesCirculacao.MaxLength = 10;
            this.mtxtPercentualTotalAcoesCirculacao.Name = "mtxtPercentualTotalAcoesCirculacao";
            this.mtxtPercentualTotalAcoesCirculacao.PasswordChar = '\0';
            this.mtxtPercentualTotalAcoesCirculacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPercentualTotalAcoesCirculacao.SelectedText = "";
            this.mtxtPercentualTotalAcoesCirculacao.SelectionLength = 0;
            this.mtxtPercentualTotalAcoesCirculacao.SelectionStart = 0;
            this.mtxtPercentualTotalAcoesCirculacao.ShortcutsEnabled = true;
            this.mtxtPercentualTotalAcoesCirculacao.Size = new System.Drawing.Size(105, 20);
            this.mtxtPercentualTotalAcoesCirculacao.TabIndex = 5;
            this.mtxtPercentualTotalAcoesCirculacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualTotalAcoesCirculacao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Normal;
            this.mtxtPercentualTotalAcoesCirculacao.UseSelectable = true;
            this.mtxtPercentualTotalAcoesCirculacao.ValorMaximo = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.mtxtPercentualTotalAcoesCirculacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtPercentualTotalAcoesCirculacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtPercentualTotalAcoesCirculacao.Validated += new System.EventHandler(this.mtxtPercentualTotalAcoesCirculacao_Validated);
            // 
            // mtxtPercentualAcoesPreferenciaisCirculacao
            // 
            this.mtxtPercentualAcoesPreferenciaisCirculacao.CasasDecimais = 6;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.CustomButton.Image = null;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.CustomButton.Location = new System.Drawing.Point(104, 2);
            this.mtxtPercentualAcoesPreferenciaisCirculacao.CustomButton.Name = "";
            this.mtxtPercentualAcoesPreferenciaisCirculacao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtPercentualAcoesPreferenciaisCirculacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.CustomButton.TabIndex = 1;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.CustomButton.UseSelectable = true;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.CustomButton.Visible = false;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.Lines = new string[0];
            this.mtxtPercentualAcoesPreferenciaisCirculacao.Location = new System.Drawing.Point(482, 104);
            this.mtxtPercentualAcoesPreferenciaisCirculacao.MaxLength = 10;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.Name = "mtxtPercentualAcoesPreferenciaisCirculacao";
            this.mtxtPercentualAcoesPreferenciaisCirculacao.PasswordChar = '\0';
            this.mtxtPercentualAcoesPreferenciaisCirculacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.SelectedText = "";
            this.mtxtPercentualAcoesPreferenciaisCirculacao.SelectionLength = 0;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.SelectionStart = 0;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.ShortcutsEnabled = true;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.Size = new System.Drawing.Size(122, 20);
            this.mtxtPercentualAcoesPreferenciaisCirculacao.TabIndex = 3;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Normal;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.UseSelectable = true;
            this.mtxtPercentualAcoesPreferenciaisCirculacao.ValorMaximo = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.mtxtPercentualAcoesPreferenciaisCirculacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtPercentualAcoesPreferenciaisCirculacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtPercentualAcoesPreferenciaisCirculacao.Validated += new System.EventHandler(this.mtxtPercentualAcoesPreferenciaisCirculacao_Validated);
            // 
            // mtxtPercentualAcoesOrdinariasCirculacao
            // 
            this.mtxtPercentualAcoesOrdinariasCirculacao.CasasDecimais = 6;
            this.mtxtPercentualAcoesOrdinariasCirculacao.CustomButton.Image = null;
            this.mtxtPercentualAcoesOrdinariasCirculacao.CustomButton.Location = new System.Drawing.Point(104, 2);
            this.mtxtPercentualAcoesOrdinariasCirculacao.CustomButton.Name = "";
            this.mtxtPercentualAcoesOrdinariasCirculacao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtPercentualAcoesOrdinariasCirculacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtPercentualAcoesOrdinariasCirculacao.CustomButton.TabIndex = 1;
            this.mtxtPercentualAcoesOrdinariasCirculacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtPercentualAcoesOrdinariasCirculacao.CustomButton.UseSelectable = true;
            this.mtxtPercentualAcoesOrdinariasCirculacao.CustomButton.Visible = false;
            this.mtxtPercentualAcoesOrdinariasCirculacao.Lines = new string[0];
            this.mtxtPercentualAcoesOrdinariasCirculacao.Location = new System.Drawing.Point(181, 104);
            this.mtxtPercentualAcoesOrdinariasCirculacao.MaxLength = 10;
            this.mtxtPercentualAcoesOrdinariasCirculacao.Name = "mtxtPercentualAcoesOrdinariasCirculacao";
            this.mtxtPercentualAcoesOrdinariasCirculacao.PasswordChar = '\0';
            this.mtxtPercentualAcoesOrdinariasCirculacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPercentualAcoesOrdinariasCirculacao.SelectedText = "";
            this.mtxtPercentualAcoesOrdinariasCirculacao.SelectionLength = 0;
            this.mtxtPercentualAcoesOrdinariasCirculacao.SelectionStart = 0;
            this.mtxtPercentualAcoesOrdinariasCirculacao.ShortcutsEnabled = true;
            this.mtxtPercentualAcoesOrdinariasCirculacao.Size = new System.Drawing.Size(122, 20);
            this.mtxtPercentualAcoesOrdinariasCirculacao.TabIndex = 1;
            this.mtxtPercentualAcoesOrdinariasCirculacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualAcoesOrdinariasCirculacao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Normal;
            this.mtxtPercentualAcoesOrdinariasCirculacao.UseSelectable = true;
            this.mtxtPercentualAcoesOrdinariasCirculacao.ValorMaximo = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.mtxtPercentualAcoesOrdinariasCirculacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtPercentualAcoesOrdinariasCirculacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtPercentualAcoesOrdinariasCirculacao.Validated += new System.EventHandler(this.mtxtPercentualAcoesOrdinariasCirculacao_Validated);
            // 
            // mtxtQuantidadeTotalAcoesCirculacao
            // 
            this.mtxtQuantidadeTotalAcoesCirculacao.CustomButton.Image = null;
            this.mtxtQuantidadeTotalAcoesCirculacao.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtQuantidadeTotalAcoesCirculacao.CustomButton.Name = "";
            this.mtxtQuantidadeTotalAcoesCirculacao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeTotalAcoesCirculacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeTotalAcoesCirculacao.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeTotalAcoesCirculacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeTotalAcoesCirculacao.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeTotalAcoesCirculacao.CustomButton.Visible = false;
            this.mtxtQuantidadeTotalAcoesCirculacao.Lines = new string[0];
            this.mtxtQuantidadeTotalAcoesCirculacao.Location = new System.Drawing.Point(613, 104);
            this.mtxtQuantidadeTotalAcoesCirculacao.MaxLength = 19;
            this.mtxtQuantidadeTotalAcoesCirculacao.Name = "mtxtQuantidadeTotalAcoesCirculacao";
            this.mtxtQuantidadeTotalAcoesCirculacao.PasswordChar = '\0';
            this.mtxtQuantidadeTotalAcoesCirculacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeTotalAcoesCirculacao.SelectedText = "";
            this.mtxtQuantidadeTotalAcoesCirculacao.SelectionLength = 0;
            this.mtxtQuantidadeTotalAcoesCirculacao.SelectionStart = 0;
            this.mtxtQuantidadeTotalAcoesCirculacao.ShortcutsEnabled = true;
            this.mtxtQuantidadeTotalAcoesCirculacao.Size = new System.Drawing.Size(159, 20);
            this.mtxtQuantidadeTotalAcoesCirculacao.TabIndex = 4;
            this.mtxtQuantidadeTotalAcoesCirculacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeTotalAcoesCirculacao.UseSelectable = true;
            this.mtxtQuantidadeTotalAcoesCirculacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeTotalAcoesCirculacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeTotalAcoesCirculacao.Validated += new System.EventHandler(this.mtxtQuantidadeTotalAcoesCirculacao_Validated);
            // 
            // mtxtQuantidadeAcoesPreferenciaisCirculacao
            // 
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.CustomButton.Image = null;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.CustomButton.Name = "";
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.CustomButton.Visible = false;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.Lines = new string[0];
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.Location = new System.Drawing.Point(313, 104);
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.MaxLength = 19;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.Name = "mtxtQuantidadeAcoesPreferenciaisCirculacao";
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.PasswordChar = '\0';
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.SelectedText = "";
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.SelectionLength = 0;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.SelectionStart = 0;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.ShortcutsEnabled = true;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.Size = new System.Drawing.Size(159, 20);
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.TabIndex = 2;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.UseSelectable = true;
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeAcoesPreferenciaisCirculacao.Validated += new System.EventHandler(this.mtxtQuantidadeAcoesPreferenciaisCirculacao_Validated);
            // 
            // grpProClasseAcoes
            // 
            this.grpProClasseAcoes.Controls.Add(this.mtxtPercentualAcoes);
            this.grpProClasseAcoes.Controls.Add(this.mtxtQuantidadeAcoes);
            this.grpProClasseAcoes.Controls.Add(this.dgvClasseAcao);
            this.grpProClasseAcoes.Controls.Add(this.lblPercentualAcoes);
            this.grpProClasseAcoes.Controls.Add(this.lblEscalaQuantidadeAcoes);
            this.grpProClasseAcoes.Controls.Add(this.lblQuantidadeAcoes);
            this.grpProClasseAcoes.Controls.Add(this.cboClasseAcao);
            this.grpProClasseAcoes.Controls.Add(this.lblClasseAcao);
            this.grpProClasseAcoes.Location = new System.Drawing.Point(8, 142);
            this.grpProClasseAcoes.Name = "grpProClasseAcoes";
            this.grpProClasseAcoes.Size = new System.Drawing.Size(886, 235);
            this.grpProClasseAcoes.TabIndex = 6;
            this.grpProClasseAcoes.TabStop = false;
            this.grpProClasseAcoes.Tag = "12";
            this.grpProClasseAcoes.Text = "POR_CLASSE_ACOES";
            // 
            // mtxtPercentualAcoes
            // 
            this.mtxtPercentualAcoes.CasasDecimais = 6;
            this.mtxtPercentualAcoes.CustomButton.Image = null;
            this.mtxtPercentualAcoes.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtPercentualAcoes.CustomButton.Name = "";
            this.mtxtPercentualAcoes.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtPercentualAcoes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtPercentualAcoes.CustomButton.TabIndex = 1;
            this.mtxtPercentualAcoes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtPercentualAcoes.CustomButton.UseSelectable = true;
            this.mtxtPercentualAcoes.CustomButton.Visible = false;
            this.mtxtPercentualAcoes.Lines = new string[0];
            this.mtxtPercentualAcoes.Location = new System.Drawing.Point(378, 32);
            this.mtxtPercentualAcoes.MaxLength = 10;
            this.mtxtPercentualAcoes.Name = "mtxtPercentualAcoes";
            this.mtxtPercentualAcoes.PasswordChar = '\0';
            this.mtxtPercentualAcoes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPercentualAcoes.SelectedText = "";
            this.mtxtPercentualAcoes.SelectionLength = 0;
            this.mtxtPercentualAcoes.SelectionStart = 0;
            this.mtxtPercentualAcoes.ShortcutsEnabled = true;
            this.mtxtPercentualAcoes.Size = new System.Drawing.Size(159, 20);
            this.mtxtPercentualAcoes.TabIndex = 2;
            this.mtxtPercentualAcoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualAcoes.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Normal;
            this.mtxtPercentualAcoes.UseSelectable = true;
            this.mtxtPercentualAcoes.ValorMaximo = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.mtxtPercentualAcoes.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtPercentualAcoes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtPercentualAcoes.Validated += new System.EventHandler(this.mtxtPercentualAcoes_Validated);
            // 
            // mtxtQuantidadeAcoes
            // 
            this.mtxtQuantidadeAcoes.CasasDecimais = 0;
            this.mtxtQuantidadeAcoes.CustomButton.Image = null;
            this.mtxtQuantidadeAcoes.CustomButton.Location = new System.Drawing.Point(141, 2);
            this.mtxtQuantidadeAcoes.CustomButton.Name = "";
            this.mtxtQuantidadeAcoes.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeAcoes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeAcoes.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeAcoes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeAcoes.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeAcoes.CustomButton.Visible = false;
            this.mtxtQuantidadeAcoes.Lines = new string[0];
            this.mtxtQuantidadeAcoes.Location = new System.Drawing.Point(191, 32);
            this.mtxtQuantidadeAcoes.MaxLength = 19;
            this.mtxtQuantidadeAcoes.Name = "mtxtQuantidadeAcoes";
            this.mtxtQuantidadeAcoes.PasswordChar = '\0';
            this.mtxtQuantidadeAcoes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeAcoes.SelectedText = "";
            this.mtxtQuantidadeAcoes.SelectionLength = 0;
            this.mtxtQuantidadeAcoes.SelectionStart = 0;
            this.mtxtQuantidadeAcoes.ShortcutsEnabled = true;
            this.mtxtQuantidadeAcoes.Size = new System.Drawing.Size(159, 20);
            this.mtxtQuantidadeAcoes.TabIndex = 1;
            this.mtxtQuantidadeAcoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeAcoes.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.Normal;
            this.mtxtQuantidadeAcoes.UseSelectable = true;
            this.mtxtQuantidadeAcoes.ValorMaximo = new decimal(new int[] {
            276447231,
            23283,
            0,
            0});
            this.mtxtQuantidadeAcoes.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeAcoes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidadeAcoes.Validated += new System.EventHandler(this.mtxtQuantidadeAcoes_Validated);
            // 
            // dgvClasseAcao
            // 
            this.dgvClasseAcao.BackColor = System.Drawing.Color.Transparent;
            this.dgvClasseAcao.DataGridDataSource = null;
            this.dgvClasseAcao.EstaCarregando = false;
            this.dgvClasseAcao.Location = new System.Drawing.Point(9, 59);
            this.dgvClasseAcao.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvClasseAcao.Name = "dgvClasseAcao";
            this.dgvClasseAcao.Size = new System.Drawing.Size(871, 167);
            this.dgvClasseAcao.TabIndex = 3;
            this.dgvClasseAcao.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvClasseAcao.UseSelectable = true;
            this.dgvClasseAcao.BotaoIncluirClick += new System.EventHandler(this.dgvClasseAcao_BotaoIncluirClick);
            this.dgvClasseAcao.BotaoExcluirClick += new System.EventHandler(this.dgvClasseAcao_BotaoExcluirClick);
            this.dgvClasseAcao.BotaoSalvarClick += new System.EventHandler(this.dgvClasseAcao_BotaoSalvarClick);
            this.dgvClasseAcao.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvClasseAcao_DataGridRowSelected);
            // 
            // lblPercentualAcoes
            // 
            this.lblPercentualAcoes.AutoSize = true;
            this.lblPercentualAcoes.Location = new System.Drawing.Point(378, 16);
            this.lblPercentualAcoes.Name = "lblPercentualAcoes";
            this.lblPercentualAcoes.Size = new System.Drawing.Size(57, 15);
            this.lblPercentualAcoes.TabIndex = 209;
            this.lblPercentualAcoes.Tag = "15";
            this.lblPercentualAcoes.Text = "%_ACOES";
            this.lblPercentualAcoes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEscalaQuantidadeAcoes
            // 
            this.lblEscalaQuantidadeAcoes.AutoSize = true;
            this.lblEscalaQuantidadeAcoes.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcoes.Location = new System.Drawing.Point(281, 16);
            this.lblEscalaQuantidadeAcoes.Name = "lblEscalaQuantidadeAcoes";
            this.lblEscalaQuantidadeAcoes.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeAcoes.TabIndex = 207;
            this.lblEscalaQuantidadeAcoes.Tag = "5";
            this.lblEscalaQuantidadeAcoes.Text = "(MIL) ou (UNIDADES)";
            this.lblEscalaQuantidadeAcoes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblQuantidadeAcoes
            // 
            this.lblQuantidadeAcoes.AutoSize = true;
            this.lblQuantidadeAcoes.Location = new System.Drawing.Point(188, 16);
            this.lblQuantidadeAcoes.Name = "lblQuantidadeAcoes";
            this.lblQuantidadeAcoes.Size = new System.Drawing.Size(121, 15);
            this.lblQuantidadeAcoes.TabIndex = 206;
            this.lblQuantidadeAcoes.Tag = "14";
            this.lblQuantidadeAcoes.Text = "QUANTIDADE_ACOES";
            this.lblQuantidadeAcoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboClasseAcao
            // 
            this.cboClasseAcao.FormattingEnabled = true;
            this.cboClasseAcao.ItemHeight = 19;
            this.cboClasseAcao.Location = new System.Drawing.Point(6, 32);
            this.cboClasseAcao.Name = "cboClasseAcao";
            this.cboClasseAcao.Size = new System.Drawing.Size(149, 25);
            this.cboClasseAcao.TabIndex = 0;
            this.cboClasseAcao.UseSelectable = true;
            this.cboClasseAcao.SelectedIndexChanged += new System.EventHandler(this.cboClasseAcao_SelectedIndexChanged);
            // 
            // lblClasseAcao
            // 
            this.lblClasseAcao.AutoSize = true;
            this.lblClasseAcao.Location = new System.Drawing.Point(6, 16);
            this.lblClasseAcao.Name = "lblClasseAcao";
            this.lblClasseAcao.Size = new System.Drawing.Size(82, 15);
            this.lblClasseAcao.TabIndex = 4;
            this.lblClasseAcao.Tag = "13";
            this.lblClasseAcao.Text = "CLASSE_ACAO";
            this.lblClasseAcao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPercentualTotalAcoesCirculacao
            // 
            this.lblPercentualTotalAcoesCirculacao.AutoSize = true;
            this.lblPercentualTotalAcoesCirculacao.Location = new System.Drawing.Point(784, 72);
            this.lblPercentualTotalAcoesCirculacao.Name = "lblPercentualTotalAcoesCirculacao";
            this.lblPercentualTotalAcoesCirculacao.Size = new System.Drawing.Size(96, 15);
            this.lblPercentualTotalAcoesCirculacao.TabIndex = 209;
            this.lblPercentualTotalAcoesCirculacao.Tag = "11";
            this.lblPercentualTotalAcoesCirculacao.Text = "%_TOTAL_ACOES";
            // 
            // lblEscalaQuantidadeTotalAcoesCirculacao
            // 
            this.lblEscalaQuantidadeTotalAcoesCirculacao.AutoSize = true;
            this.lblEscalaQuantidadeTotalAcoesCirculacao.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeTotalAcoesCirculacao.Location = new System.Drawing.Point(610, 87);
            this.lblEscalaQuantidadeTotalAcoesCirculacao.Name = "lblEscalaQuantidadeTotalAcoesCirculacao";
            this.lblEscalaQuantidadeTotalAcoesCirculacao.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeTotalAcoesCirculacao.TabIndex = 207;
            this.lblEscalaQuantidadeTotalAcoesCirculacao.Tag = "5";
            this.lblEscalaQuantidadeTotalAcoesCirculacao.Text = "(MIL) ou (UNIDADES)";
            // 
            // lblQuantidadeTotalAcoesCirculacao
            // 
            this.lblQuantidadeTotalAcoesCirculacao.AutoSize = true;
            this.lblQuantidadeTotalAcoesCirculacao.Location = new System.Drawing.Point(610, 72);
            this.lblQuantidadeTotalAcoesCirculacao.Name = "lblQuantidadeTotalAcoesCirculacao";
            this.lblQuantidadeTotalAcoesCirculacao.Size = new System.Drawing.Size(160, 15);
            this.lblQuantidadeTotalAcoesCirculacao.TabIndex = 206;
            this.lblQuantidadeTotalAcoesCirculacao.Tag = "10";
            this.lblQuantidadeTotalAcoesCirculacao.Text = "QUANTIDADE_TOTAL_ACOES";
            // 
            // lblPercentualAcoesPreferenciaisCirculacao
            // 
            this.lblPercentualAcoesPreferenciaisCirculacao.AutoSize = true;
            this.lblPercentualAcoesPreferenciaisCirculacao.Location = new System.Drawing.Point(479, 71);
            this.lblPercentualAcoesPreferenciaisCirculacao.Name = "lblPercentualAcoesPreferenciaisCirculacao";
            this.lblPercentualAcoesPreferenciaisCirculacao.Size = new System.Drawing.Size(102, 15);
            this.lblPercentualAcoesPreferenciaisCirculacao.TabIndex = 204;
            this.lblPercentualAcoesPreferenciaisCirculacao.Tag = "9";
            this.lblPercentualAcoesPreferenciaisCirculacao.Text = "%_PREFERENCIAIS";
            // 
            // lblEscalaQuantidadeAcoesPreferenciaisCirculacao
            // 
            this.lblEscalaQuantidadeAcoesPreferenciaisCirculacao.AutoSize = true;
            this.lblEscalaQuantidadeAcoesPreferenciaisCirculacao.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcoesPreferenciaisCirculacao.Location = new System.Drawing.Point(310, 87);
            this.lblEscalaQuantidadeAcoesPreferenciaisCirculacao.Name = "lblEscalaQuantidadeAcoesPreferenciaisCirculacao";
            this.lblEscalaQuantidadeAcoesPreferenciaisCirculacao.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeAcoesPreferenciaisCirculacao.TabIndex = 202;
            this.lblEscalaQuantidadeAcoesPreferenciaisCirculacao.Tag = "5";
            this.lblEscalaQuantidadeAcoesPreferenciaisCirculacao.Text = "(MIL) ou (UNIDADES)";
            // 
            // lblQuantidadeAcoesPreferenciaisCirculacao
            // 
            this.lblQuantidadeAcoesPreferenciaisCirculacao.AutoSize = true;
            this.lblQuantidadeAcoesPreferenciaisCirculacao.Location = new System.Drawing.Point(310, 71);
            this.lblQuantidadeAcoesPreferenciaisCirculacao.Name = "lblQuantidadeAcoesPreferenciaisCirculacao";
            this.lblQuantidadeAcoesPreferenciaisCirculacao.Size = new System.Drawing.Size(166, 15);
            this.lblQuantidadeAcoesPreferenciaisCirculacao.TabIndex = 201;
            this.lblQuantidadeAcoesPreferenciaisCirculacao.Tag = "8";
            this.lblQuantidadeAcoesPreferenciaisCirculacao.Text = "QUANTIDADE_PREFERENCIAIS";
            // 
            // lblPercentualAcoesOrdinariasCirculacao
            // 
            this.lblPercentualAcoesOrdinariasCirculacao.AutoSize = true;
            this.lblPercentualAcoesOrdinariasCirculacao.Location = new System.Drawing.Point(178, 71);
            this.lblPercentualAcoesOrdinariasCirculacao.Name = "lblPercentualAcoesOrdinariasCirculacao";
            this.lblPercentualAcoesOrdinariasCirculacao.Size = new System.Drawing.Size(89, 15);
            this.lblPercentualAcoesOrdinariasCirculacao.TabIndex = 199;
            this.lblPercentualAcoesOrdinariasCirculacao.Tag = "7";
            this.lblPercentualAcoesOrdinariasCirculacao.Text = "%_ORDINARIAS";
            // 
            // lblEscalaQuantidadeAcoesOrdinariasCirculacao
            // 
            this.lblEscalaQuantidadeAcoesOrdinariasCirculacao.AutoSize = true;
            this.lblEscalaQuantidadeAcoesOrdinariasCirculacao.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcoesOrdinariasCirculacao.Location = new System.Drawing.Point(6, 86);
            this.lblEscalaQuantidadeAcoesOrdinariasCirculacao.Name = "lblEscalaQuantidadeAcoesOrdinariasCirculacao";
            this.lblEscalaQuantidadeAcoesOrdinariasCirculacao.Size = new System.Drawing.Size(112, 15);
            this.lblEscalaQuantidadeAcoesOrdinariasCirculacao.TabIndex = 197;
            this.lblEscalaQuantidadeAcoesOrdinariasCirculacao.Tag = "5";
            this.lblEscalaQuantidadeAcoesOrdinariasCirculacao.Text = "(MIL) ou (UNIDADES)";
            // 
            // lblAcoesEmCirculacaoDescritivo
            // 
            this.lblAcoesEmCirculacaoDescritivo.Location = new System.Drawing.Point(12, 25);
            this.lblAcoesEmCirculacaoDescritivo.Name = "lblAcoesEmCirculacaoDescritivo";
            this.lblAcoesEmCirculacaoDescritivo.Size = new System.Drawing.Size(875, 40);
            this.lblAcoesEmCirculacaoDescritivo.TabIndex = 196;
            this.lblAcoesEmCirculacaoDescritivo.Tag = "";
            this.lblAcoesEmCirculacaoDescritivo.Text = "ACOES_EM_CIRCULACAO_DESCRITIVO";
            this.lblAcoesEmCirculacaoDescritivo.WrapToLine = true;
            // 
            // lblQuantidadeAcoesOrdinariasCirculacao
            // 
            this.lblQuantidadeAcoesOrdinariasCirculacao.AutoSize = true;
            this.lblQuantidadeAcoesOrdinariasCirculacao.Location = new System.Drawing.Point(6, 71);
            this.lblQuantidadeAcoesOrdinariasCirculacao.Name = "lblQuantidadeAcoesOrdinariasCirculacao";
            this.lblQuantidadeAcoesOrdinariasCirculacao.Size = new System.Drawing.Size(153, 15);
            this.lblQuantidadeAcoesOrdinariasCirculacao.TabIndex = 196;
            this.lblQuantidadeAcoesOrdinariasCirculacao.Tag = "6";
            this.lblQuantidadeAcoesOrdinariasCirculacao.Text = "QUANTIDADE_ORDINARIAS";
            // 
            // FormularioDistribuicaoCapitalSocial
            // 
            this.AcceptButton = this.bttSalvar;
            this.Caption = "DISTRIBUICAO_CAPITAL_SOCIAL";
            this.ClientSize = new System.Drawing.Size(932, 513);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpAcoesCirculacao);
            this.Name = "FormularioDistribuicaoCapitalSocial";
            this.Load += new System.EventHandler(this.FormularioDistribuicaoCapitalSocial_Load);
            this.Shown += new System.EventHandler(this.FormularioDistribuicaoCapitalSocial_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpAcoesCirculacao.ResumeLayout(false);
            this.grpAcoesCirculacao.PerformLayout();
            this.grpProClasseAcoes.ResumeLayout(false);
            this.grpProClasseAcoes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private System.Windows.Forms.GroupBox groupBox2;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeInvestidoresInstitucionais;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeAcionistasPessoaJuridica;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeAcionistasPessoaFisica;
        private MetroFramework.Controls.MetroLabel lblQuantidadeInvestidoresInstitucionais;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcionistasPessoaJuridica;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcionistasPessoaFisica;
        private System.Windows.Forms.GroupBox grpAcoesCirculacao;
        private System.Windows.Forms.GroupBox grpProClasseAcoes;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dgvClasseAcao;
        private MetroFramework.Controls.MetroLabel lblPercentualAcoes;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeAcoes;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcoes;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboClasseAcao;
        private MetroFramework.Controls.MetroLabel lblClasseAcao;
        private MetroFramework.Controls.MetroLabel lblPercentualTotalAcoesCirculacao;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeTotalAcoesCirculacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeTotalAcoesCirculacao;
        private MetroFramework.Controls.MetroLabel lblPercentualAcoesPreferenciaisCirculacao;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeAcoesPreferenciaisCirculacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcoesPreferenciaisCirculacao;
        private MetroFramework.Controls.MetroLabel lblPercentualAcoesOrdinariasCirculacao;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeAcoesOrdinariasCirculacao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcoesOrdinariasCirculacao;
        private MetroFramework.Controls.MetroLabel lblDataComposicaoCapitalSocial;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtQuantidadeAcionistasPessoaJuridica;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtQuantidadeInvestidoresInstitucionais;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtQuantidadeAcionistasPessoaFisica;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtQuantidadeAcoesOrdinariasCirculacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtQuantidadeAcoesPreferenciaisCirculacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico mtxtQuantidadeTotalAcoesCirculacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPercentualAcoes;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtQuantidadeAcoes;
        private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDataComposicaoCapitalSocial;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPercentualAcoesPreferenciaisCirculacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPercentualAcoesOrdinariasCirculacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtPercentualTotalAcoesCirculacao;
        private MetroFramework.Controls.MetroLabel lblAcoesEmCirculacaoDescritivo;
    }
}
