namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioRemuneracaoReconhecidaAdministradoresNovo
    {
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private System.Windows.Forms.ComboBox cboNumExSo;
        private MetroFramework.Controls.MetroLabel lblEscalaMoeda1;
        private Controles.TextBoxValor mtxtValTotRemuAdmExer;
        private MetroFramework.Controls.MetroLabel lblValTotRemuAdmExer;
        private Controles.ButtonPadrao bttSalvar;
        private System.Windows.Forms.GroupBox grpRemuneracaoPorOrgao;
        private Controles.GridViewCustomizado grdAdministrador;
        private System.Windows.Forms.GroupBox grpRemuneracoes;
        private System.Windows.Forms.GroupBox groupBox4;
        private Controles.TextBoxValor mtxtRemuneracaoVariavel_Comissao;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_Comissao;
        private Controles.TextBoxValor mtxtRemuneracaoVariavel_ParticipacaoReuniao;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_ParticipacaoReuniao;
        private Controles.TextBoxValor mtxtRemuneracaoVariavel_ParticipacaoResultado;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_ParticipacaoResultado;
        private Controles.TextBoxValor mtxtRemuneracaoVariavel_Bonus;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_Bonus;
        private System.Windows.Forms.GroupBox groupBox2;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoFixaAnual_Outros;
        private Controles.TextBoxValor mtxtRemuneracaoFixaAnual_ParticipacaoEmComites;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoFixaAnual_ParticipacaoEmComites;
        private Controles.TextBoxValor mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos;
        private Controles.TextBoxValor mtxtRemuneracaoFixaAnual_SalarioOuProLabore;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoFixaAnual_SalarioOuProLabore;
        private MetroFramework.Controls.MetroLabel lblEscalaMoeda2;
        private Controles.TextBoxValor mtxtValorTotalRemuneracaoOrgao;
        private MetroFramework.Controls.MetroLabel lblValorTotalRemuneracaoOrgao;
        private MetroFramework.Controls.MetroLabel lblQuantidadeMembros;
        private MetroFramework.Controls.MetroLabel lblOrgaoAdministracao;
        private System.Windows.Forms.ComboBox cboOrgaoAdministracao;
        private Controles.TextBoxValor mtxtRemuneracaoVariavel_Outros;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_Outros;
        private Controles.GridViewCustomizado grdOrgao;
        private Controles.TextBoxPadrao txtRemuneracaoVariavel_DescricaoOutros;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoVariavel_DescricaoOutros;
        private Controles.TextBoxPadrao txtRemuneracaoFixaAnual_DescricaoOutros;
        private MetroFramework.Controls.MetroLabel lblRemuneracaoFixaAnual_DescricaoOutros;
        private System.Windows.Forms.GroupBox groupBox5;
        private MetroFramework.Controls.MetroLabel lblOutrosBeneficios_PosEmprego;
        private Controles.TextBoxValor mtxtOutrosBeneficios_PosEmprego;
        private Controles.TextBoxValor mtxtOutrosBeneficios_CessacaoCargo;
        private MetroFramework.Controls.MetroLabel lblOutrosBeneficios_CessacaoCargo;
        private Controles.TextBoxValor mtxtOutrosBeneficios_BaseadaEmAcoes;
        private MetroFramework.Controls.MetroLabel lblOutrosBeneficios_BaseadaEmAcoes;
        private Controles.TextBoxPadrao txtObservacao;
        private MetroFramework.Controls.MetroLabel lblObservacao;
        private Controles.TextBoxValor mtxtRemuneracaoFixaAnual_Outros;
        private Controles.TextBoxValor mtxtQuantidadeTotalMembros;
        private Controles.TextBoxValor mtxtQtdeMembrosRemunerados;
        private MetroFramework.Controls.MetroLabel lblQtdeMembrosRemunerados;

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
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.cboNumExSo = new System.Windows.Forms.ComboBox();
            this.lblEscalaMoeda1 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValTotRemuAdmExer = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValTotRemuAdmExer = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.grpRemuneracaoPorOrgao = new System.Windows.Forms.GroupBox();
            this.mtxtQtdeMembrosRemunerados = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtQuantidadeTotalMembros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.txtObservacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblQtdeMembrosRemunerados = new MetroFramework.Controls.MetroLabel();
            this.lblObservacao = new MetroFramework.Controls.MetroLabel();
            this.grdOrgao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.lblEscalaMoeda2 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorTotalRemuneracaoOrgao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorTotalRemuneracaoOrgao = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeMembros = new MetroFramework.Controls.MetroLabel();
            this.cboOrgaoAdministracao = new System.Windows.Forms.ComboBox();
            this.grpRemuneracoes = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.mtxtOutrosBeneficios_CessacaoCargo = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblOutrosBeneficios_CessacaoCargo = new MetroFramework.Controls.MetroLabel();
            this.mtxtOutrosBeneficios_BaseadaEmAcoes = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblOutrosBeneficios_BaseadaEmAcoes = new MetroFramework.Controls.MetroLabel();
            this.mtxtOutrosBeneficios_PosEmprego = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblOutrosBeneficios_PosEmprego = new MetroFramework.Controls.MetroLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtRemuneracaoVariavel_DescricaoOutros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblRemuneracaoVariavel_DescricaoOutros = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoVariavel_Outros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoVariavel_Outros = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoVariavel_Comissao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoVariavel_Comissao = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoVariavel_ParticipacaoReuniao = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoVariavel_ParticipacaoResultado = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoVariavel_Bonus = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoVariavel_Bonus = new MetroFramework.Controls.MetroLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtRemuneracaoFixaAnual_DescricaoOutros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblRemuneracaoFixaAnual_DescricaoOutros = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoFixaAnual_Outros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoFixaAnual_Outros = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos = new MetroFramework.Controls.MetroLabel();
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore = new MetroFramework.Controls.MetroLabel();
            this.lblOrgaoAdministracao = new MetroFramework.Controls.MetroLabel();
            this.grdAdministrador = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpRemuneracaoPorOrgao.SuspendLayout();
            this.grpRemuneracoes.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExercicioSocial
            // 
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(11, 5);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(105, 15);
            this.lblExercicioSocial.TabIndex = 163;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            this.lblExercicioSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboNumExSo
            // 
            this.cboNumExSo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumExSo.Enabled = false;
            this.cboNumExSo.FormattingEnabled = true;
            this.cboNumExSo.Location = new System.Drawing.Point(9, 21);
            this.cboNumExSo.Name = "cboNumExSo";
            this.cboNumExSo.Size = new System.Drawing.Size(237, 21);
            this.cboNumExSo.TabIndex = 0;
            this.cboNumExSo.Tag = "";
            // 
            // lblEscalaMoeda1
            // 
            this.lblEscalaMoeda1.AutoSize = true;
            this.lblEscalaMoeda1.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaMoeda1.Location = new System.Drawing.Point(421, 5);
            this.lblEscalaMoeda1.Name = "lblEscalaMoeda1";
            this.lblEscalaMoeda1.Size = new System.Drawing.Size(121, 15);
            this.lblEscalaMoeda1.TabIndex = 408;
            this.lblEscalaMoeda1.Tag = "";
            this.lblEscalaMoeda1.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblEscalaMoeda1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mtxtValTotRemuAdmExer
            // 
            this.mtxtValTotRemuAdmExer.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtValTotRemuAdmExer.CustomButton.Image = null;
            this.mtxtValTotRemuAdmExer.CustomButton.Location = new System.Drawing.Point(220, 2);
            this.mtxtValTotRemuAdmExer.CustomButton.Name = "";
            this.mtxtValTotRemuAdmExer.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValTotRemuAdmExer.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValTotRemuAdmExer.CustomButton.TabIndex = 1;
            this.mtxtValTotRemuAdmExer.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValTotRemuAdmExer.CustomButton.UseSelectable = true;
            this.mtxtValTotRemuAdmExer.CustomButton.Visible = false;
            this.mtxtValTotRemuAdmExer.Lines = new string[] {
        "0,00"};
            this.mtxtValTotRemuAdmExer.Location = new System.Drawing.Point(252, 21);
            this.mtxtValTotRemuAdmExer.MaxLength = 19;
            this.mtxtValTotRemuAdmExer.Name = "mtxtValTotRemuAdmExer";
            this.mtxtValTotRemuAdmExer.PasswordChar = '\0';
            this.mtxtValTotRemuAdmExer.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValTotRemuAdmExer.SelectedText = "";
            this.mtxtValTotRemuAdmExer.SelectionLength = 0;
            this.mtxtValTotRemuAdmExer.SelectionStart = 0;
            this.mtxtValTotRemuAdmExer.ShortcutsEnabled = true;
            this.mtxtValTotRemuAdmExer.Size = new System.Drawing.Size(238, 20);
            this.mtxtValTotRemuAdmExer.TabIndex = 1;
            this.mtxtValTotRemuAdmExer.Text = "0,00";
            this.mtxtValTotRemuAdmExer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValTotRemuAdmExer.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtValTotRemuAdmExer.UseSelectable = true;
            this.mtxtValTotRemuAdmExer.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtValTotRemuAdmExer.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValTotRemuAdmExer.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblValTotRemuAdmExer
            // 
            this.lblValTotRemuAdmExer.AutoSize = true;
            this.lblValTotRemuAdmExer.Location = new System.Drawing.Point(249, 5);
            this.lblValTotRemuAdmExer.Name = "lblValTotRemuAdmExer";
            this.lblValTotRemuAdmExer.Size = new System.Drawing.Size(365, 15);
            this.lblValTotRemuAdmExer.TabIndex = 406;
            this.lblValTotRemuAdmExer.Tag = "2";
            this.lblValTotRemuAdmExer.Text = "VALOR_TOTAL_REMUNERACAO_DA_ADMINISTRACAO_NO_EXERcício";
            this.lblValTotRemuAdmExer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(833, 879);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 6;
            this.bttSalvar.Tag = "8";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // grpRemuneracaoPorOrgao
            // 
            this.grpRemuneracaoPorOrgao.Controls.Add(this.mtxtQtdeMembrosRemunerados);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.mtxtQuantidadeTotalMembros);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.txtObservacao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblQtdeMembrosRemunerados);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblObservacao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.grdOrgao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblEscalaMoeda2);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.mtxtValorTotalRemuneracaoOrgao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblValorTotalRemuneracaoOrgao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblQuantidadeMembros);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.cboOrgaoAdministracao);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.grpRemuneracoes);
            this.grpRemuneracaoPorOrgao.Controls.Add(this.lblOrgaoAdministracao);
            this.grpRemuneracaoPorOrgao.Location = new System.Drawing.Point(6, 173);
            this.grpRemuneracaoPorOrgao.Name = "grpRemuneracaoPorOrgao";
            this.grpRemuneracaoPorOrgao.Size = new System.Drawing.Size(905, 700);
            this.grpRemuneracaoPorOrgao.TabIndex = 3;
            this.grpRemuneracaoPorOrgao.TabStop = false;
            this.grpRemuneracaoPorOrgao.Tag = "3";
            this.grpRemuneracaoPorOrgao.Text = "REMUNERACAO_POR_ORGAO";
            // 
            // mtxtQtdeMembrosRemunerados
            // 
            this.mtxtQtdeMembrosRemunerados.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtQtdeMembrosRemunerados.CustomButton.Image = null;
            this.mtxtQtdeMembrosRemunerados.CustomButton.Location = new System.Drawing.Point(124, 2);
            this.mtxtQtdeMembrosRemunerados.CustomButton.Name = "";
            this.mtxtQtdeMembrosRemunerados.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQtdeMembrosRemunerados.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQtdeMembrosRemunerados.CustomButton.TabIndex = 1;
            this.mtxtQtdeMembrosRemunerados.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQtdeMembrosRemunerados.CustomButton.UseSelectable = true;
            this.mtxtQtdeMembrosRemunerados.CustomButton.Visible = false;
            this.mtxtQtdeMembrosRemunerados.Lines = new string[] {
        "0,00"};
            this.mtxtQtdeMembrosRemunerados.Location = new System.Drawing.Point(466, 33);
            this.mtxtQtdeMembrosRemunerados.MaxLength = 19;
            this.mtxtQtdeMembrosRemunerados.Name = "mtxtQtdeMembrosRemunerados";
            this.mtxtQtdeMembrosRemunerados.PasswordChar = '\0';
            this.mtxtQtdeMembrosRemunerados.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQtdeMembrosRemunerados.SelectedText = "";
            this.mtxtQtdeMembrosRemunerados.SelectionLength = 0;
            this.mtxtQtdeMembrosRemunerados.SelectionStart = 0;
            this.mtxtQtdeMembrosRemunerados.ShortcutsEnabled = true;
            this.mtxtQtdeMembrosRemunerados.Size = new System.Drawing.Size(142, 20);
            this.mtxtQtdeMembrosRemunerados.TabIndex = 2;
            this.mtxtQtdeMembrosRemunerados.Text = "0,00";
            this.mtxtQtdeMembrosRemunerados.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQtdeMembrosRemunerados.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtQtdeMembrosRemunerados.UseSelectable = true;
            this.mtxtQtdeMembrosRemunerados.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtQtdeMembrosRemunerados.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQtdeMembrosRemunerados.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // mtxtQuantidadeTotalMembros
            // 
            this.mtxtQuantidadeTotalMembros.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtQuantidadeTotalMembros.CustomButton.Image = null;
            this.mtxtQuantidadeTotalMembros.CustomButton.Location = new System.Drawing.Point(124, 2);
            this.mtxtQuantidadeTotalMembros.CustomButton.Name = "";
            this.mtxtQuantidadeTotalMembros.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidadeTotalMembros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidadeTotalMembros.CustomButton.TabIndex = 1;
            this.mtxtQuantidadeTotalMembros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidadeTotalMembros.CustomButton.UseSelectable = true;
            this.mtxtQuantidadeTotalMembros.CustomButton.Visible = false;
            this.mtxtQuantidadeTotalMembros.Lines = new string[] {
        "0,00"};
            this.mtxtQuantidadeTotalMembros.Location = new System.Drawing.Point(286, 33);
            this.mtxtQuantidadeTotalMembros.MaxLength = 19;
            this.mtxtQuantidadeTotalMembros.Name = "mtxtQuantidadeTotalMembros";
            this.mtxtQuantidadeTotalMembros.PasswordChar = '\0';
            this.mtxtQuantidadeTotalMembros.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidadeTotalMembros.SelectedText = "";
            this.mtxtQuantidadeTotalMembros.SelectionLength = 0;
            this.mtxtQuantidadeTotalMembros.SelectionStart = 0;
            this.mtxtQuantidadeTotalMembros.ShortcutsEnabled = true;
            this.mtxtQuantidadeTotalMembros.Size = new System.Drawing.Size(142, 20);
            this.mtxtQuantidadeTotalMembros.TabIndex = 1;
            this.mtxtQuantidadeTotalMembros.Text = "0,00";
            this.mtxtQuantidadeTotalMembros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidadeTotalMembros.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtQuantidadeTotalMembros.UseSelectable = true;
            this.mtxtQuantidadeTotalMembros.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtQuantidadeTotalMembros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidadeTotalMembros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtObservacao
            // 
            // 
            // 
            // 
            this.txtObservacao.CustomButton.Image = null;
            this.txtObservacao.CustomButton.Location = new System.Drawing.Point(823, 1);
            this.txtObservacao.CustomButton.Name = "";
            this.txtObservacao.CustomButton.Size = new System.Drawing.Size(51, 51);
            this.txtObservacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtObservacao.CustomButton.TabIndex = 1;
            this.txtObservacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtObservacao.CustomButton.UseSelectable = true;
            this.txtObservacao.CustomButton.Visible = false;
            this.txtObservacao.Lines = new string[0];
            this.txtObservacao.Location = new System.Drawing.Point(8, 467);
            this.txtObservacao.MaxLength = 4000;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.PasswordChar = '\0';
            this.txtObservacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservacao.SelectedText = "";
            this.txtObservacao.SelectionLength = 0;
            this.txtObservacao.SelectionStart = 0;
            this.txtObservacao.ShortcutsEnabled = true;
            this.txtObservacao.Size = new System.Drawing.Size(875, 53);
            this.txtObservacao.TabIndex = 4;
            this.txtObservacao.UseSelectable = true;
            this.txtObservacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtObservacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblQtdeMembrosRemunerados
            // 
            this.lblQtdeMembrosRemunerados.AutoSize = true;
            this.lblQtdeMembrosRemunerados.Location = new System.Drawing.Point(463, 16);
            this.lblQtdeMembrosRemunerados.Name = "lblQtdeMembrosRemunerados";
            this.lblQtdeMembrosRemunerados.Size = new System.Drawing.Size(223, 15);
            this.lblQtdeMembrosRemunerados.TabIndex = 426;
            this.lblQtdeMembrosRemunerados.Tag = "3_4";
            this.lblQtdeMembrosRemunerados.Text = "N�MERO_DE_MEMBROS_REMUNERADOS";
            this.lblQtdeMembrosRemunerados.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Location = new System.Drawing.Point(5, 449);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(81, 15);
            this.lblObservacao.TabIndex = 424;
            this.lblObservacao.Tag = "7";
            this.lblObservacao.Text = "OBSERVACAO";
            this.lblObservacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdOrgao
            // 
            this.grdOrgao.BackColor = System.Drawing.Color.Transparent;
            this.grdOrgao.DataGridDataSource = null;
            this.grdOrgao.EstaCarregando = false;
            this.grdOrgao.Location = new System.Drawing.Point(6, 528);
            this.grdOrgao.MensagemErro = "CERTEZA_EXCLUIR";
            this.grdOrgao.Name = "grdOrgao";
            this.grdOrgao.Size = new System.Drawing.Size(876, 165);
            this.grdOrgao.TabIndex = 5;
            this.grdOrgao.TituloMensagemErro = "EXCLUIR_ITEM";
            this.grdOrgao.UseSelectable = true;
            this.grdOrgao.BotaoIncluirClick += new System.EventHandler(this.grdOrgao_BotaoIncluirClick);
            this.grdOrgao.BotaoExcluirClick += new System.EventHandler(this.grdOrgao_BotaoExcluirClick);
            this.grdOrgao.BotaoSalvarClick += new System.EventHandler(this.grdOrgao_BotaoSalvarClick);
            this.grdOrgao.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdOrgao_DataGridCellClick);
            this.grdOrgao.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.grdOrgao_DataGridRowSelected);
            // 
            // lblEscalaMoeda2
            // 
            this.lblEscalaMoeda2.AutoSize = true;
            this.lblEscalaMoeda2.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaMoeda2.Location = new System.Drawing.Point(824, 16);
            this.lblEscalaMoeda2.Name = "lblEscalaMoeda2";
            this.lblEscalaMoeda2.Size = new System.Drawing.Size(121, 15);
            this.lblEscalaMoeda2.TabIndex = 414;
            this.lblEscalaMoeda2.Tag = "";
            this.lblEscalaMoeda2.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblEscalaMoeda2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mtxtValorTotalRemuneracaoOrgao
            // 
            this.mtxtValorTotalRemuneracaoOrgao.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Image = null;
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Location = new System.Drawing.Point(220, 2);
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Name = "";
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.TabIndex = 1;
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.UseSelectable = true;
            this.mtxtValorTotalRemuneracaoOrgao.CustomButton.Visible = false;
            this.mtxtValorTotalRemuneracaoOrgao.Lines = new string[] {
        "0,00"};
            this.mtxtValorTotalRemuneracaoOrgao.Location = new System.Drawing.Point(645, 32);
            this.mtxtValorTotalRemuneracaoOrgao.MaxLength = 19;
            this.mtxtValorTotalRemuneracaoOrgao.Name = "mtxtValorTotalRemuneracaoOrgao";
            this.mtxtValorTotalRemuneracaoOrgao.PasswordChar = '\0';
            this.mtxtValorTotalRemuneracaoOrgao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorTotalRemuneracaoOrgao.SelectedText = "";
            this.mtxtValorTotalRemuneracaoOrgao.SelectionLength = 0;
            this.mtxtValorTotalRemuneracaoOrgao.SelectionStart = 0;
            this.mtxtValorTotalRemuneracaoOrgao.ShortcutsEnabled = true;
            this.mtxtValorTotalRemuneracaoOrgao.Size = new System.Drawing.Size(238, 20);
            this.mtxtValorTotalRemuneracaoOrgao.TabIndex = 3;
            this.mtxtValorTotalRemuneracaoOrgao.Text = "0,00";
            this.mtxtValorTotalRemuneracaoOrgao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorTotalRemuneracaoOrgao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtValorTotalRemuneracaoOrgao.UseSelectable = true;
            this.mtxtValorTotalRemuneracaoOrgao.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtValorTotalRemuneracaoOrgao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorTotalRemuneracaoOrgao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblValorTotalRemuneracaoOrgao
            // 
            this.lblValorTotalRemuneracaoOrgao.AutoSize = true;
            this.lblValorTotalRemuneracaoOrgao.Location = new System.Drawing.Point(646, 15);
            this.lblValorTotalRemuneracaoOrgao.Name = "lblValorTotalRemuneracaoOrgao";
            this.lblValorTotalRemuneracaoOrgao.Size = new System.Drawing.Size(240, 15);
            this.lblValorTotalRemuneracaoOrgao.TabIndex = 412;
            this.lblValorTotalRemuneracaoOrgao.Tag = "3_3";
            this.lblValorTotalRemuneracaoOrgao.Text = "VALOR_TOTAL_REMUNERACAO_DO_ORGAO";
            this.lblValorTotalRemuneracaoOrgao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidadeMembros
            // 
            this.lblQuantidadeMembros.AutoSize = true;
            this.lblQuantidadeMembros.Location = new System.Drawing.Point(287, 16);
            this.lblQuantidadeMembros.Name = "lblQuantidadeMembros";
            this.lblQuantidadeMembros.Size = new System.Drawing.Size(173, 15);
            this.lblQuantidadeMembros.TabIndex = 411;
            this.lblQuantidadeMembros.Tag = "3_2";
            this.lblQuantidadeMembros.Text = "N�MERO_TOTAL_DE_MEMBROS";
            this.lblQuantidadeMembros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboOrgaoAdministracao
            // 
            this.cboOrgaoAdministracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrgaoAdministracao.Enabled = false;
            this.cboOrgaoAdministracao.FormattingEnabled = true;
            this.cboOrgaoAdministracao.Location = new System.Drawing.Point(9, 32);
            this.cboOrgaoAdministracao.Name = "cboOrgaoAdministracao";
            this.cboOrgaoAdministracao.Size = new System.Drawing.Size(237, 21);
            this.cboOrgaoAdministracao.TabIndex = 0;
            // 
            // grpRemuneracoes
            // 
            this.grpRemuneracoes.Controls.Add(this.groupBox5);
            this.grpRemuneracoes.Controls.Add(this.groupBox4);
            this.grpRemuneracoes.Controls.Add(this.groupBox2);
            this.grpRemuneracoes.Location = new System.Drawing.Point(9, 59);
            this.grpRemuneracoes.Name = "grpRemuneracoes";
            this.grpRemuneracoes.Size = new System.Drawing.Size(889, 385);
            this.grpRemuneracoes.TabIndex = 3;
            this.grpRemuneracoes.TabStop = false;
            this.grpRemuneracoes.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.mtxtOutrosBeneficios_CessacaoCargo);
            this.groupBox5.Controls.Add(this.lblOutrosBeneficios_CessacaoCargo);
            this.groupBox5.Controls.Add(this.mtxtOutrosBeneficios_BaseadaEmAcoes);
            this.groupBox5.Controls.Add(this.lblOutrosBeneficios_BaseadaEmAcoes);
            this.groupBox5.Controls.Add(this.mtxtOutrosBeneficios_PosEmprego);
            this.groupBox5.Controls.Add(this.lblOutrosBeneficios_PosEmprego);
            this.groupBox5.Location = new System.Drawing.Point(7, 322);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(877, 58);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "6";
            this.groupBox5.Text = "OUTROS_BENEFICIOS/REMUNERACOES";
            // 
            // mtxtOutrosBeneficios_CessacaoCargo
            // 
            this.mtxtOutrosBeneficios_CessacaoCargo.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Image = null;
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Location = new System.Drawing.Point(195, 2);
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Name = "";
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.TabIndex = 1;
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.UseSelectable = true;
            this.mtxtOutrosBeneficios_CessacaoCargo.CustomButton.Visible = false;
            this.mtxtOutrosBeneficios_CessacaoCargo.Lines = new string[] {
        "0,00"};
            this.mtxtOutrosBeneficios_CessacaoCargo.Location = new System.Drawing.Point(329, 30);
            this.mtxtOutrosBeneficios_CessacaoCargo.MaxLength = 19;
            this.mtxtOutrosBeneficios_CessacaoCargo.Name = "mtxtOutrosBeneficios_CessacaoCargo";
            this.mtxtOutrosBeneficios_CessacaoCargo.PasswordChar = '\0';
            this.mtxtOutrosBeneficios_CessacaoCargo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtOutrosBeneficios_CessacaoCargo.SelectedText = "";
            this.mtxtOutrosBeneficios_CessacaoCargo.SelectionLength = 0;
            this.mtxtOutrosBeneficios_CessacaoCargo.SelectionStart = 0;
            this.mtxtOutrosBeneficios_CessacaoCargo.ShortcutsEnabled = true;
            this.mtxtOutrosBeneficios_CessacaoCargo.Size = new System.Drawing.Size(213, 20);
            this.mtxtOutrosBeneficios_CessacaoCargo.TabIndex = 1;
            this.mtxtOutrosBeneficios_CessacaoCargo.Text = "0,00";
            this.mtxtOutrosBeneficios_CessacaoCargo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtOutrosBeneficios_CessacaoCargo.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtOutrosBeneficios_CessacaoCargo.UseSelectable = true;
            this.mtxtOutrosBeneficios_CessacaoCargo.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtOutrosBeneficios_CessacaoCargo.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtOutrosBeneficios_CessacaoCargo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblOutrosBeneficios_CessacaoCargo
            // 
            this.lblOutrosBeneficios_CessacaoCargo.AutoSize = true;
            this.lblOutrosBeneficios_CessacaoCargo.Location = new System.Drawing.Point(326, 12);
            this.lblOutrosBeneficios_CessacaoCargo.Name = "lblOutrosBeneficios_CessacaoCargo";
            this.lblOutrosBeneficios_CessacaoCargo.Size = new System.Drawing.Size(219, 15);
            this.lblOutrosBeneficios_CessacaoCargo.TabIndex = 432;
            this.lblOutrosBeneficios_CessacaoCargo.Tag = "6_2";
            this.lblOutrosBeneficios_CessacaoCargo.Text = "BENEFICO_PELA_CESSACAO_DO_CARGO";
            this.lblOutrosBeneficios_CessacaoCargo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtOutrosBeneficios_BaseadaEmAcoes
            // 
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Image = null;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Location = new System.Drawing.Point(195, 2);
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Name = "";
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.TabIndex = 1;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.UseSelectable = true;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.CustomButton.Visible = false;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.Lines = new string[] {
        "0,00"};
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.Location = new System.Drawing.Point(653, 30);
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.MaxLength = 19;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.Name = "mtxtOutrosBeneficios_BaseadaEmAcoes";
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.PasswordChar = '\0';
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.SelectedText = "";
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.SelectionLength = 0;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.SelectionStart = 0;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.ShortcutsEnabled = true;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.Size = new System.Drawing.Size(213, 20);
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.TabIndex = 2;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.Text = "0,00";
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.UseSelectable = true;
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtOutrosBeneficios_BaseadaEmAcoes.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblOutrosBeneficios_BaseadaEmAcoes
            // 
            this.lblOutrosBeneficios_BaseadaEmAcoes.AutoSize = true;
            this.lblOutrosBeneficios_BaseadaEmAcoes.Location = new System.Drawing.Point(649, 13);
            this.lblOutrosBeneficios_BaseadaEmAcoes.Name = "lblOutrosBeneficios_BaseadaEmAcoes";
            this.lblOutrosBeneficios_BaseadaEmAcoes.Size = new System.Drawing.Size(210, 15);
            this.lblOutrosBeneficios_BaseadaEmAcoes.TabIndex = 428;
            this.lblOutrosBeneficios_BaseadaEmAcoes.Tag = "6_3";
            this.lblOutrosBeneficios_BaseadaEmAcoes.Text = "REMUNERACAO_BASEADA_EM_ACOES";
            this.lblOutrosBeneficios_BaseadaEmAcoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtOutrosBeneficios_PosEmprego
            // 
            this.mtxtOutrosBeneficios_PosEmprego.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Image = null;
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Location = new System.Drawing.Point(195, 2);
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Name = "";
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.TabIndex = 1;
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.UseSelectable = true;
            this.mtxtOutrosBeneficios_PosEmprego.CustomButton.Visible = false;
            this.mtxtOutrosBeneficios_PosEmprego.Lines = new string[] {
        "0,00"};
            this.mtxtOutrosBeneficios_PosEmprego.Location = new System.Drawing.Point(9, 30);
            this.mtxtOutrosBeneficios_PosEmprego.MaxLength = 19;
            this.mtxtOutrosBeneficios_PosEmprego.Name = "mtxtOutrosBeneficios_PosEmprego";
            this.mtxtOutrosBeneficios_PosEmprego.PasswordChar = '\0';
            this.mtxtOutrosBeneficios_PosEmprego.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtOutrosBeneficios_PosEmprego.SelectedText = "";
            this.mtxtOutrosBeneficios_PosEmprego.SelectionLength = 0;
            this.mtxtOutrosBeneficios_PosEmprego.SelectionStart = 0;
            this.mtxtOutrosBeneficios_PosEmprego.ShortcutsEnabled = true;
            this.mtxtOutrosBeneficios_PosEmprego.Size = new System.Drawing.Size(213, 20);
            this.mtxtOutrosBeneficios_PosEmprego.TabIndex = 0;
            this.mtxtOutrosBeneficios_PosEmprego.Text = "0,00";
            this.mtxtOutrosBeneficios_PosEmprego.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtOutrosBeneficios_PosEmprego.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtOutrosBeneficios_PosEmprego.UseSelectable = true;
            this.mtxtOutrosBeneficios_PosEmprego.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtOutrosBeneficios_PosEmprego.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtOutrosBeneficios_PosEmprego.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblOutrosBeneficios_PosEmprego
            // 
            this.lblOutrosBeneficios_PosEmprego.AutoSize = true;
            this.lblOutrosBeneficios_PosEmprego.Location = new System.Drawing.Point(6, 13);
            this.lblOutrosBeneficios_PosEmprego.Name = "lblOutrosBeneficios_PosEmprego";
            this.lblOutrosBeneficios_PosEmprego.Size = new System.Drawing.Size(148, 15);
            this.lblOutrosBeneficios_PosEmprego.TabIndex = 420;
            this.lblOutrosBeneficios_PosEmprego.Tag = "6_1";
            this.lblOutrosBeneficios_PosEmprego.Text = "BENEFICIO_POS-EMPREGO";
            this.lblOutrosBeneficios_PosEmprego.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtRemuneracaoVariavel_DescricaoOutros);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_DescricaoOutros);
            this.groupBox4.Controls.Add(this.mtxtRemuneracaoVariavel_Outros);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_Outros);
            this.groupBox4.Controls.Add(this.mtxtRemuneracaoVariavel_Comissao);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_Comissao);
            this.groupBox4.Controls.Add(this.mtxtRemuneracaoVariavel_ParticipacaoReuniao);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_ParticipacaoReuniao);
            this.groupBox4.Controls.Add(this.mtxtRemuneracaoVariavel_ParticipacaoResultado);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_ParticipacaoResultado);
            this.groupBox4.Controls.Add(this.mtxtRemuneracaoVariavel_Bonus);
            this.groupBox4.Controls.Add(this.lblRemuneracaoVariavel_Bonus);
            this.groupBox4.Location = new System.Drawing.Point(7, 168);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(872, 145);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "5";
            this.groupBox4.Text = "REMUNERAção_V�RIAVEL";
            // 
            // txtRemuneracaoVariavel_DescricaoOutros
            // 
            // 
            // 
            // 
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Image = null;
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Location = new System.Drawing.Point(352, 1);
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Name = "";
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Size = new System.Drawing.Size(101, 101);
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.TabIndex = 1;
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.UseSelectable = true;
            this.txtRemuneracaoVariavel_DescricaoOutros.CustomButton.Visible = false;
            this.txtRemuneracaoVariavel_DescricaoOutros.Lines = new string[0];
            this.txtRemuneracaoVariavel_DescricaoOutros.Location = new System.Drawing.Point(413, 35);
            this.txtRemuneracaoVariavel_DescricaoOutros.MaxLength = 4000;
            this.txtRemuneracaoVariavel_DescricaoOutros.Multiline = true;
            this.txtRemuneracaoVariavel_DescricaoOutros.Name = "txtRemuneracaoVariavel_DescricaoOutros";
            this.txtRemuneracaoVariavel_DescricaoOutros.PasswordChar = '\0';
            this.txtRemuneracaoVariavel_DescricaoOutros.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemuneracaoVariavel_DescricaoOutros.SelectedText = "";
            this.txtRemuneracaoVariavel_DescricaoOutros.SelectionLength = 0;
            this.txtRemuneracaoVariavel_DescricaoOutros.SelectionStart = 0;
            this.txtRemuneracaoVariavel_DescricaoOutros.ShortcutsEnabled = true;
            this.txtRemuneracaoVariavel_DescricaoOutros.Size = new System.Drawing.Size(454, 103);
            this.txtRemuneracaoVariavel_DescricaoOutros.TabIndex = 5;
            this.txtRemuneracaoVariavel_DescricaoOutros.UseSelectable = true;
            this.txtRemuneracaoVariavel_DescricaoOutros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRemuneracaoVariavel_DescricaoOutros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_DescricaoOutros
            // 
            this.lblRemuneracaoVariavel_DescricaoOutros.AutoSize = true;
            this.lblRemuneracaoVariavel_DescricaoOutros.Location = new System.Drawing.Point(411, 18);
            this.lblRemuneracaoVariavel_DescricaoOutros.Name = "lblRemuneracaoVariavel_DescricaoOutros";
            this.lblRemuneracaoVariavel_DescricaoOutros.Size = new System.Drawing.Size(250, 15);
            this.lblRemuneracaoVariavel_DescricaoOutros.TabIndex = 432;
            this.lblRemuneracaoVariavel_DescricaoOutros.Tag = "5_6";
            this.lblRemuneracaoVariavel_DescricaoOutros.Text = "DESCRIção_OUTRAS_REMUNERAção_V�RIAVEL";
            this.lblRemuneracaoVariavel_DescricaoOutros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoVariavel_Outros
            // 
            this.mtxtRemuneracaoVariavel_Outros.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Image = null;
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Name = "";
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Outros.CustomButton.Visible = false;
            this.mtxtRemuneracaoVariavel_Outros.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoVariavel_Outros.Location = new System.Drawing.Point(9, 114);
            this.mtxtRemuneracaoVariavel_Outros.MaxLength = 19;
            this.mtxtRemuneracaoVariavel_Outros.Name = "mtxtRemuneracaoVariavel_Outros";
            this.mtxtRemuneracaoVariavel_Outros.PasswordChar = '\0';
            this.mtxtRemuneracaoVariavel_Outros.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoVariavel_Outros.SelectedText = "";
            this.mtxtRemuneracaoVariavel_Outros.SelectionLength = 0;
            this.mtxtRemuneracaoVariavel_Outros.SelectionStart = 0;
            this.mtxtRemuneracaoVariavel_Outros.ShortcutsEnabled = true;
            this.mtxtRemuneracaoVariavel_Outros.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoVariavel_Outros.TabIndex = 4;
            this.mtxtRemuneracaoVariavel_Outros.Text = "0,00";
            this.mtxtRemuneracaoVariavel_Outros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoVariavel_Outros.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtRemuneracaoVariavel_Outros.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Outros.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoVariavel_Outros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoVariavel_Outros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_Outros
            // 
            this.lblRemuneracaoVariavel_Outros.AutoSize = true;
            this.lblRemuneracaoVariavel_Outros.Location = new System.Drawing.Point(6, 98);
            this.lblRemuneracaoVariavel_Outros.Name = "lblRemuneracaoVariavel_Outros";
            this.lblRemuneracaoVariavel_Outros.Size = new System.Drawing.Size(52, 15);
            this.lblRemuneracaoVariavel_Outros.TabIndex = 395;
            this.lblRemuneracaoVariavel_Outros.Tag = "5_5";
            this.lblRemuneracaoVariavel_Outros.Text = "OUTROS";
            this.lblRemuneracaoVariavel_Outros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoVariavel_Comissao
            // 
            this.mtxtRemuneracaoVariavel_Comissao.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Image = null;
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Name = "";
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Comissao.CustomButton.Visible = false;
            this.mtxtRemuneracaoVariavel_Comissao.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoVariavel_Comissao.Location = new System.Drawing.Point(218, 75);
            this.mtxtRemuneracaoVariavel_Comissao.MaxLength = 19;
            this.mtxtRemuneracaoVariavel_Comissao.Name = "mtxtRemuneracaoVariavel_Comissao";
            this.mtxtRemuneracaoVariavel_Comissao.PasswordChar = '\0';
            this.mtxtRemuneracaoVariavel_Comissao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoVariavel_Comissao.SelectedText = "";
            this.mtxtRemuneracaoVariavel_Comissao.SelectionLength = 0;
            this.mtxtRemuneracaoVariavel_Comissao.SelectionStart = 0;
            this.mtxtRemuneracaoVariavel_Comissao.ShortcutsEnabled = true;
            this.mtxtRemuneracaoVariavel_Comissao.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoVariavel_Comissao.TabIndex = 3;
            this.mtxtRemuneracaoVariavel_Comissao.Text = "0,00";
            this.mtxtRemuneracaoVariavel_Comissao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoVariavel_Comissao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtRemuneracaoVariavel_Comissao.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Comissao.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoVariavel_Comissao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoVariavel_Comissao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_Comissao
            // 
            this.lblRemuneracaoVariavel_Comissao.AutoSize = true;
            this.lblRemuneracaoVariavel_Comissao.Location = new System.Drawing.Point(220, 59);
            this.lblRemuneracaoVariavel_Comissao.Name = "lblRemuneracaoVariavel_Comissao";
            this.lblRemuneracaoVariavel_Comissao.Size = new System.Drawing.Size(67, 15);
            this.lblRemuneracaoVariavel_Comissao.TabIndex = 393;
            this.lblRemuneracaoVariavel_Comissao.Tag = "5_4";
            this.lblRemuneracaoVariavel_Comissao.Text = "COMISS�ES";
            this.lblRemuneracaoVariavel_Comissao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoVariavel_ParticipacaoReuniao
            // 
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Image = null;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Name = "";
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.CustomButton.Visible = false;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.Location = new System.Drawing.Point(9, 75);
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.MaxLength = 19;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.Name = "mtxtRemuneracaoVariavel_ParticipacaoReuniao";
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.PasswordChar = '\0';
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.SelectedText = "";
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.SelectionLength = 0;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.SelectionStart = 0;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.ShortcutsEnabled = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.TabIndex = 2;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.Text = "0,00";
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoVariavel_ParticipacaoReuniao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_ParticipacaoReuniao
            // 
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.AutoSize = true;
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.Location = new System.Drawing.Point(6, 59);
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.Name = "lblRemuneracaoVariavel_ParticipacaoReuniao";
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.Size = new System.Drawing.Size(146, 15);
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.TabIndex = 391;
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.Tag = "5_3";
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.Text = "PARTICIPA��ES_REUNI�ES";
            this.lblRemuneracaoVariavel_ParticipacaoReuniao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoVariavel_ParticipacaoResultado
            // 
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Image = null;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Name = "";
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.CustomButton.Visible = false;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.Location = new System.Drawing.Point(218, 36);
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.MaxLength = 19;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.Name = "mtxtRemuneracaoVariavel_ParticipacaoResultado";
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.PasswordChar = '\0';
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.SelectedText = "";
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.SelectionLength = 0;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.SelectionStart = 0;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.ShortcutsEnabled = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.Text = "0,00";
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoVariavel_ParticipacaoResultado.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_ParticipacaoResultado
            // 
            this.lblRemuneracaoVariavel_ParticipacaoResultado.AutoSize = true;
            this.lblRemuneracaoVariavel_ParticipacaoResultado.Location = new System.Drawing.Point(218, 19);
            this.lblRemuneracaoVariavel_ParticipacaoResultado.Name = "lblRemuneracaoVariavel_ParticipacaoResultado";
            this.lblRemuneracaoVariavel_ParticipacaoResultado.Size = new System.Drawing.Size(155, 15);
            this.lblRemuneracaoVariavel_ParticipacaoResultado.TabIndex = 389;
            this.lblRemuneracaoVariavel_ParticipacaoResultado.Tag = "5_2";
            this.lblRemuneracaoVariavel_ParticipacaoResultado.Text = "PARTICIPAção_RESULTADOS";
            this.lblRemuneracaoVariavel_ParticipacaoResultado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoVariavel_Bonus
            // 
            this.mtxtRemuneracaoVariavel_Bonus.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Image = null;
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Name = "";
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Bonus.CustomButton.Visible = false;
            this.mtxtRemuneracaoVariavel_Bonus.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoVariavel_Bonus.Location = new System.Drawing.Point(9, 36);
            this.mtxtRemuneracaoVariavel_Bonus.MaxLength = 19;
            this.mtxtRemuneracaoVariavel_Bonus.Name = "mtxtRemuneracaoVariavel_Bonus";
            this.mtxtRemuneracaoVariavel_Bonus.PasswordChar = '\0';
            this.mtxtRemuneracaoVariavel_Bonus.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoVariavel_Bonus.SelectedText = "";
            this.mtxtRemuneracaoVariavel_Bonus.SelectionLength = 0;
            this.mtxtRemuneracaoVariavel_Bonus.SelectionStart = 0;
            this.mtxtRemuneracaoVariavel_Bonus.ShortcutsEnabled = true;
            this.mtxtRemuneracaoVariavel_Bonus.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoVariavel_Bonus.TabIndex = 0;
            this.mtxtRemuneracaoVariavel_Bonus.Text = "0,00";
            this.mtxtRemuneracaoVariavel_Bonus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoVariavel_Bonus.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtRemuneracaoVariavel_Bonus.UseSelectable = true;
            this.mtxtRemuneracaoVariavel_Bonus.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoVariavel_Bonus.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoVariavel_Bonus.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoVariavel_Bonus
            // 
            this.lblRemuneracaoVariavel_Bonus.AutoSize = true;
            this.lblRemuneracaoVariavel_Bonus.Location = new System.Drawing.Point(6, 20);
            this.lblRemuneracaoVariavel_Bonus.Name = "lblRemuneracaoVariavel_Bonus";
            this.lblRemuneracaoVariavel_Bonus.Size = new System.Drawing.Size(44, 15);
            this.lblRemuneracaoVariavel_Bonus.TabIndex = 387;
            this.lblRemuneracaoVariavel_Bonus.Tag = "5_1";
            this.lblRemuneracaoVariavel_Bonus.Text = "B�NUS";
            this.lblRemuneracaoVariavel_Bonus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtRemuneracaoFixaAnual_DescricaoOutros);
            this.groupBox2.Controls.Add(this.lblRemuneracaoFixaAnual_DescricaoOutros);
            this.groupBox2.Controls.Add(this.mtxtRemuneracaoFixaAnual_Outros);
            this.groupBox2.Controls.Add(this.lblRemuneracaoFixaAnual_Outros);
            this.groupBox2.Controls.Add(this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites);
            this.groupBox2.Controls.Add(this.lblRemuneracaoFixaAnual_ParticipacaoEmComites);
            this.groupBox2.Controls.Add(this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos);
            this.groupBox2.Controls.Add(this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos);
            this.groupBox2.Controls.Add(this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore);
            this.groupBox2.Controls.Add(this.lblRemuneracaoFixaAnual_SalarioOuProLabore);
            this.groupBox2.Location = new System.Drawing.Point(7, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(872, 144);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "4";
            this.groupBox2.Text = "REMUNERAção_FIXA_ANUAL";
            // 
            // txtRemuneracaoFixaAnual_DescricaoOutros
            // 
            // 
            // 
            // 
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Image = null;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Location = new System.Drawing.Point(348, 1);
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Name = "";
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Size = new System.Drawing.Size(101, 101);
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.TabIndex = 1;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.UseSelectable = true;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.CustomButton.Visible = false;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.Lines = new string[0];
            this.txtRemuneracaoFixaAnual_DescricaoOutros.Location = new System.Drawing.Point(416, 33);
            this.txtRemuneracaoFixaAnual_DescricaoOutros.MaxLength = 4000;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.Multiline = true;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.Name = "txtRemuneracaoFixaAnual_DescricaoOutros";
            this.txtRemuneracaoFixaAnual_DescricaoOutros.PasswordChar = '\0';
            this.txtRemuneracaoFixaAnual_DescricaoOutros.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.SelectedText = "";
            this.txtRemuneracaoFixaAnual_DescricaoOutros.SelectionLength = 0;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.SelectionStart = 0;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.ShortcutsEnabled = true;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.Size = new System.Drawing.Size(450, 103);
            this.txtRemuneracaoFixaAnual_DescricaoOutros.TabIndex = 4;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.UseSelectable = true;
            this.txtRemuneracaoFixaAnual_DescricaoOutros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRemuneracaoFixaAnual_DescricaoOutros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoFixaAnual_DescricaoOutros
            // 
            this.lblRemuneracaoFixaAnual_DescricaoOutros.AutoSize = true;
            this.lblRemuneracaoFixaAnual_DescricaoOutros.Location = new System.Drawing.Point(415, 16);
            this.lblRemuneracaoFixaAnual_DescricaoOutros.Name = "lblRemuneracaoFixaAnual_DescricaoOutros";
            this.lblRemuneracaoFixaAnual_DescricaoOutros.Size = new System.Drawing.Size(267, 15);
            this.lblRemuneracaoFixaAnual_DescricaoOutros.TabIndex = 434;
            this.lblRemuneracaoFixaAnual_DescricaoOutros.Tag = "4_5";
            this.lblRemuneracaoFixaAnual_DescricaoOutros.Text = "DESCRIção_OUTRAS_REMUNERAção_FIXA_ANUAL";
            this.lblRemuneracaoFixaAnual_DescricaoOutros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoFixaAnual_Outros
            // 
            this.mtxtRemuneracaoFixaAnual_Outros.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Image = null;
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Name = "";
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_Outros.CustomButton.Visible = false;
            this.mtxtRemuneracaoFixaAnual_Outros.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoFixaAnual_Outros.Location = new System.Drawing.Point(218, 79);
            this.mtxtRemuneracaoFixaAnual_Outros.MaxLength = 19;
            this.mtxtRemuneracaoFixaAnual_Outros.Name = "mtxtRemuneracaoFixaAnual_Outros";
            this.mtxtRemuneracaoFixaAnual_Outros.PasswordChar = '\0';
            this.mtxtRemuneracaoFixaAnual_Outros.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoFixaAnual_Outros.SelectedText = "";
            this.mtxtRemuneracaoFixaAnual_Outros.SelectionLength = 0;
            this.mtxtRemuneracaoFixaAnual_Outros.SelectionStart = 0;
            this.mtxtRemuneracaoFixaAnual_Outros.ShortcutsEnabled = true;
            this.mtxtRemuneracaoFixaAnual_Outros.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoFixaAnual_Outros.TabIndex = 3;
            this.mtxtRemuneracaoFixaAnual_Outros.Text = "0,00";
            this.mtxtRemuneracaoFixaAnual_Outros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoFixaAnual_Outros.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtRemuneracaoFixaAnual_Outros.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_Outros.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoFixaAnual_Outros.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoFixaAnual_Outros.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoFixaAnual_Outros
            // 
            this.lblRemuneracaoFixaAnual_Outros.AutoSize = true;
            this.lblRemuneracaoFixaAnual_Outros.Location = new System.Drawing.Point(218, 63);
            this.lblRemuneracaoFixaAnual_Outros.Name = "lblRemuneracaoFixaAnual_Outros";
            this.lblRemuneracaoFixaAnual_Outros.Size = new System.Drawing.Size(52, 15);
            this.lblRemuneracaoFixaAnual_Outros.TabIndex = 393;
            this.lblRemuneracaoFixaAnual_Outros.Tag = "4_4";
            this.lblRemuneracaoFixaAnual_Outros.Text = "OUTROS";
            this.lblRemuneracaoFixaAnual_Outros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoFixaAnual_ParticipacaoEmComites
            // 
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Image = null;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Name = "";
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.CustomButton.Visible = false;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Location = new System.Drawing.Point(10, 79);
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.MaxLength = 19;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Name = "mtxtRemuneracaoFixaAnual_ParticipacaoEmComites";
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.PasswordChar = '\0';
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.SelectedText = "";
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.SelectionLength = 0;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.SelectionStart = 0;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.ShortcutsEnabled = true;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.TabIndex = 2;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.Text = "0,00";
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoFixaAnual_ParticipacaoEmComites.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoFixaAnual_ParticipacaoEmComites
            // 
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.AutoSize = true;
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.Location = new System.Drawing.Point(10, 63);
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.Name = "lblRemuneracaoFixaAnual_ParticipacaoEmComites";
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.Size = new System.Drawing.Size(163, 15);
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.TabIndex = 391;
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.Tag = "4_3";
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.Text = "PARTICIPA��ES_EM_COMIT�S";
            this.lblRemuneracaoFixaAnual_ParticipacaoEmComites.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos
            // 
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Image = null;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Name = "";
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.CustomButton.Visible = false;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Location = new System.Drawing.Point(218, 32);
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.MaxLength = 19;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Name = "mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos";
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.PasswordChar = '\0';
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.SelectedText = "";
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.SelectionLength = 0;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.SelectionStart = 0;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.ShortcutsEnabled = true;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.TabIndex = 1;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text = "0,00";
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos
            // 
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.AutoSize = true;
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Location = new System.Drawing.Point(216, 16);
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Name = "lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos";
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Size = new System.Drawing.Size(196, 15);
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.TabIndex = 389;
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Tag = "4_2";
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.Text = "BENEF�CIOS_DIRETOS_E_INDIRETOS";
            this.lblRemuneracaoFixaAnual_BeneficiosDiretosIndiretos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtRemuneracaoFixaAnual_SalarioOuProLabore
            // 
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CasasDecimais = 2;
            // 
            // 
            // 
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Image = null;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Location = new System.Drawing.Point(150, 2);
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Name = "";
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.TabIndex = 1;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.CustomButton.Visible = false;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Lines = new string[] {
        "0,00"};
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Location = new System.Drawing.Point(9, 33);
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.MaxLength = 19;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Name = "mtxtRemuneracaoFixaAnual_SalarioOuProLabore";
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.PasswordChar = '\0';
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.SelectedText = "";
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.SelectionLength = 0;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.SelectionStart = 0;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.ShortcutsEnabled = true;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Size = new System.Drawing.Size(168, 20);
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.TabIndex = 0;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.Text = "0,00";
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ApenasNumerico;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.UseSelectable = true;
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtRemuneracaoFixaAnual_SalarioOuProLabore.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblRemuneracaoFixaAnual_SalarioOuProLabore
            // 
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.AutoSize = true;
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.Location = new System.Drawing.Point(6, 17);
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.Name = "lblRemuneracaoFixaAnual_SalarioOuProLabore";
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.Size = new System.Drawing.Size(147, 15);
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.TabIndex = 387;
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.Tag = "4_1";
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.Text = "SAL�RIO_OU_PR�-LABORE";
            this.lblRemuneracaoFixaAnual_SalarioOuProLabore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrgaoAdministracao
            // 
            this.lblOrgaoAdministracao.AutoSize = true;
            this.lblOrgaoAdministracao.Location = new System.Drawing.Point(6, 16);
            this.lblOrgaoAdministracao.Name = "lblOrgaoAdministracao";
            this.lblOrgaoAdministracao.Size = new System.Drawing.Size(231, 15);
            this.lblOrgaoAdministracao.TabIndex = 409;
            this.lblOrgaoAdministracao.Tag = "3_1";
            this.lblOrgaoAdministracao.Text = "ORGAO_DA_ADMINISTRACAO(COMPLETO)";
            this.lblOrgaoAdministracao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdAdministrador
            // 
            this.grdAdministrador.AutoScroll = true;
            this.grdAdministrador.BackColor = System.Drawing.Color.Transparent;
            this.grdAdministrador.DataGridDataSource = null;
            this.grdAdministrador.EstaCarregando = false;
            this.grdAdministrador.Location = new System.Drawing.Point(9, 45);
            this.grdAdministrador.MensagemErro = "CERTEZA_EXCLUIR";
            this.grdAdministrador.Name = "grdAdministrador";
            this.grdAdministrador.Size = new System.Drawing.Size(879, 122);
            this.grdAdministrador.TabIndex = 2;
            this.grdAdministrador.TituloMensagemErro = "EXCLUIR_ITEM";
            this.grdAdministrador.UseSelectable = true;
            this.grdAdministrador.BotaoIncluirClick += new System.EventHandler(this.grdAdministrador_BotaoIncluirClick);
            this.grdAdministrador.BotaoExcluirClick += new System.EventHandler(this.grdAdministrador_BotaoExcluirClick);
            this.grdAdministrador.BotaoSalvarClick += new System.EventHandler(this.grdAdministrador_BotaoSalvarClick);
            this.grdAdministrador.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAdministrador_DataGridCellClick);
            this.grdAdministrador.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.grdAdministrador_DataGridRowSelected);
            // 
            // FormularioRemuneracaoReconhecidaAdministradoresNovo
            // 
            this.Caption = "REMUNERACAO_RECONHECIDA_DOS_ADMINISTRADORES";
            this.ClientSize = new System.Drawing.Size(951, 750);
            this.Controls.Add(this.grdAdministrador);
            this.Controls.Add(this.grpRemuneracaoPorOrgao);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.lblEscalaMoeda1);
            this.Controls.Add(this.mtxtValTotRemuAdmExer);
            this.Controls.Add(this.lblValTotRemuAdmExer);
            this.Controls.Add(this.cboNumExSo);
            this.Controls.Add(this.lblExercicioSocial);
            this.Name = "FormularioRemuneracaoReconhecidaAdministradoresNovo";
            this.Load += new System.EventHandler(this.FormularioRemuneracaoReconhecidaAdministradores_Load);
            this.Shown += new System.EventHandler(this.FormularioRemuneracaoReconhecidaAdministradores_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormularioRemuneracaoReconhecidaAdministradores_Paint);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormularioRemuneracaoReconhecidaAdministradores_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpRemuneracaoPorOrgao.ResumeLayout(false);
            this.grpRemuneracaoPorOrgao.PerformLayout();
            this.grpRemuneracoes.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
