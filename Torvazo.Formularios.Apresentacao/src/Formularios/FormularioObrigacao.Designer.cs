namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioObrigacao
    {
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboExercicioSocial;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboTipoGarantia;
        private System.Windows.Forms.GroupBox grpPrazoVencimento;
        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private MetroFramework.Controls.MetroLabel lblTipoGarantia;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorInferiorUmAno;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorSuperiorCincoAnos;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorTresCincoAnos;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxValor mtxtValorUmTresAnos;
        private MetroFramework.Controls.MetroLabel lblValorObrigacao;
        private MetroFramework.Controls.MetroLabel lblInferiorUmAno;
        private MetroFramework.Controls.MetroLabel lblSuperior5Anos;
        private MetroFramework.Controls.MetroLabel lblTresCincoAnos;
        private MetroFramework.Controls.MetroLabel lblUmTresAnos;
        private MetroFramework.Controls.MetroLabel lblObservacao;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao mtxtObservacao;
        private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gdvObrigacao;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao bttSalvar;
        private MetroFramework.Controls.MetroLabel lblMoedaPreco;
        private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao mtxtOutrasGarantiasPrivilegios;
        private MetroFramework.Controls.MetroLabel lblOutrasGarantiasPrivilegios;
        private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cboTipoObrigacao;
        private MetroFramework.Controls.MetroLabel lblTipoObrigacao;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cboExercicioSocial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cboTipoGarantia = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.grpPrazoVencimento = new System.Windows.Forms.GroupBox();
            this.lblMoedaPreco = new MetroFramework.Controls.MetroLabel();
            this.lblSuperior5Anos = new MetroFramework.Controls.MetroLabel();
            this.lblTresCincoAnos = new MetroFramework.Controls.MetroLabel();
            this.lblUmTresAnos = new MetroFramework.Controls.MetroLabel();
            this.lblValorObrigacao = new MetroFramework.Controls.MetroLabel();
            this.lblInferiorUmAno = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorSuperiorCincoAnos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtValorTresCincoAnos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtValorUmTresAnos = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtValorInferiorUmAno = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.lblTipoGarantia = new MetroFramework.Controls.MetroLabel();
            this.lblObservacao = new MetroFramework.Controls.MetroLabel();
            this.mtxtObservacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.gdvObrigacao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.mtxtOutrasGarantiasPrivilegios = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblOutrasGarantiasPrivilegios = new MetroFramework.Controls.MetroLabel();
            this.cboTipoObrigacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblTipoObrigacao = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.grpPrazoVencimento.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboExercicioSocial
            // 
            this.cboExercicioSocial.FormattingEnabled = true;
            this.cboExercicioSocial.ItemHeight = 19;
            this.cboExercicioSocial.Location = new System.Drawing.Point(12, 33);
            this.cboExercicioSocial.Name = "cboExercicioSocial";
            this.cboExercicioSocial.Size = new System.Drawing.Size(227, 25);
            this.cboExercicioSocial.TabIndex = 1;
            this.cboExercicioSocial.UseSelectable = true;
            this.cboExercicioSocial.SelectedIndexChanged += new System.EventHandler(this.cboExercicioSocial_SelectedIndexChanged);
            // 
            // cboTipoGarantia
            // 
            this.cboTipoGarantia.FormattingEnabled = true;
            this.cboTipoGarantia.ItemHeight = 19;
            this.cboTipoGarantia.Location = new System.Drawing.Point(12, 132);
            this.cboTipoGarantia.Name = "cboTipoGarantia";
            this.cboTipoGarantia.Size = new System.Drawing.Size(227, 25);
            this.cboTipoGarantia.TabIndex = 2;
            this.cboTipoGarantia.UseSelectable = true;
            this.cboTipoGarantia.SelectedIndexChanged += new System.EventHandler(this.cboTipoGarantia_SelectedIndexChanged);
            // 
            // grpPrazoVencimento
            // 
            this.grpPrazoVencimento.Controls.Add(this.lblMoedaPreco);
            this.grpPrazoVencimento.Controls.Add(this.lblSuperior5Anos);
            this.grpPrazoVencimento.Controls.Add(this.lblTresCincoAnos);
            this.grpPrazoVencimento.Controls.Add(this.lblUmTresAnos);
            this.grpPrazoVencimento.Controls.Add(this.lblValorObrigacao);
            this.grpPrazoVencimento.Controls.Add(this.lblInferiorUmAno);
            this.grpPrazoVencimento.Controls.Add(this.mtxtValorSuperiorCincoAnos);
            this.grpPrazoVencimento.Controls.Add(this.mtxtValorTresCincoAnos);
            this.grpPrazoVencimento.Controls.Add(this.mtxtValorUmTresAnos);
            this.grpPrazoVencimento.Controls.Add(this.mtxtValorInferiorUmAno);
            this.grpPrazoVencimento.Location = new System.Drawing.Point(12, 279);
            this.grpPrazoVencimento.Name = "grpPrazoVencimento";
            this.grpPrazoVencimento.Size = new System.Drawing.Size(752, 71);
            this.grpPrazoVencimento.TabIndex = 2;
            this.grpPrazoVencimento.TabStop = false;
            this.grpPrazoVencimento.Tag = "5";
            this.grpPrazoVencimento.Text = "PRAZO_VENCIMENTO";
            // 
            // lblMoedaPreco
            // 
            this.lblMoedaPreco.AutoSize = true;
            this.lblMoedaPreco.ForeColor = System.Drawing.Color.Red;
            this.lblMoedaPreco.Location = new System.Drawing.Point(54, 48);
            this.lblMoedaPreco.Name = "lblMoedaPreco";
            this.lblMoedaPreco.Size = new System.Drawing.Size(39, 15);
            this.lblMoedaPreco.TabIndex = 274;
            this.lblMoedaPreco.Tag = "1_1_4_5";
            this.lblMoedaPreco.Text = "(Reais)";
            this.lblMoedaPreco.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSuperior5Anos
            // 
            this.lblSuperior5Anos.AutoSize = true;
            this.lblSuperior5Anos.Location = new System.Drawing.Point(586, 29);
            this.lblSuperior5Anos.Name = "lblSuperior5Anos";
            this.lblSuperior5Anos.Size = new System.Drawing.Size(150, 15);
            this.lblSuperior5Anos.TabIndex = 8;
            this.lblSuperior5Anos.Tag = "5_5";
            this.lblSuperior5Anos.Text = "SUPERIOR_A_CINCO_ANOS";
            // 
            // lblTresCincoAnos
            // 
            this.lblTresCincoAnos.AutoSize = true;
            this.lblTresCincoAnos.Location = new System.Drawing.Point(423, 29);
            this.lblTresCincoAnos.Name = "lblTresCincoAnos";
            this.lblTresCincoAnos.Size = new System.Drawing.Size(122, 15);
            this.lblTresCincoAnos.TabIndex = 7;
            this.lblTresCincoAnos.Tag = "5_4";
            this.lblTresCincoAnos.Text = "TRES_A_CINCO_ANOS";
            // 
            // lblUmTresAnos
            // 
            this.lblUmTresAnos.AutoSize = true;
            this.lblUmTresAnos.Location = new System.Drawing.Point(257, 29);
            this.lblUmTresAnos.Name = "lblUmTresAnos";
            this.lblUmTresAnos.Size = new System.Drawing.Size(105, 15);
            this.lblUmTresAnos.TabIndex = 6;
            this.lblUmTresAnos.Tag = "5_3";
            this.lblUmTresAnos.Text = "UM_A_TRES_ANOS";
            // 
            // lblValorObrigacao
            // 
            this.lblValorObrigacao.AutoSize = true;
            this.lblValorObrigacao.Location = new System.Drawing.Point(6, 48);
            this.lblValorObrigacao.Name = "lblValorObrigacao";
            this.lblValorObrigacao.Size = new System.Drawing.Size(114, 15);
            this.lblValorObrigacao.TabIndex = 5;
            this.lblValorObrigacao.Tag = "5_1";
            this.lblValorObrigacao.Text = "VALOR_OBRIGACAO";
            // 
            // lblInferiorUmAno
            // 
            this.lblInferiorUmAno.AutoSize = true;
            this.lblInferiorUmAno.Location = new System.Drawing.Point(98, 29);
            this.lblInferiorUmAno.Name = "lblInferiorUmAno";
            this.lblInferiorUmAno.Size = new System.Drawing.Size(124, 15);
            this.lblInferiorUmAno.TabIndex = 4;
            this.lblInferiorUmAno.Tag = "5_2";
            this.lblInferiorUmAno.Text = "INFERIOR_A_UM_ANO";
            // 
            // mtxtValorSuperiorCincoAnos
            // 
            this.mtxtValorSuperiorCincoAnos.CustomButton.Image = null;
            this.mtxtValorSuperiorCincoAnos.CustomButton.Location = new System.Drawing.Point(139, 2);
            this.mtxtValorSuperiorCincoAnos.CustomButton.Name = "";
            this.mtxtValorSuperiorCincoAnos.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorSuperiorCincoAnos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorSuperiorCincoAnos.CustomButton.TabIndex = 1;
            this.mtxtValorSuperiorCincoAnos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorSuperiorCincoAnos.CustomButton.UseSelectable = true;
            this.mtxtValorSuperiorCincoAnos.CustomButton.Visible = false;
            this.mtxtValorSuperiorCincoAnos.Lines = new string[0];
            this.mtxtValorSuperiorCincoAnos.Location = new System.Drawing.Point(589, 45);
            this.mtxtValorSuperiorCincoAnos.MaxLength = 19;
            this.mtxtValorSuperiorCincoAnos.Name = "mtxtValorSuperiorCincoAnos";
            this.mtxtValorSuperiorCincoAnos.PasswordChar = '\0';
            this.mtxtValorSuperiorCincoAnos.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorSuperiorCincoAnos.SelectedText = "";
            this.mtxtValorSuperiorCincoAnos.SelectionLength = 0;
            this.mtxtValorSuperiorCincoAnos.SelectionStart = 0;
            this.mtxtValorSuperiorCincoAnos.ShortcutsEnabled = true;
            this.mtxtValorSuperiorCincoAnos.Size = new System.Drawing.Size(157, 20);
            this.mtxtValorSuperiorCincoAnos.TabIndex = 6;
            this.mtxtValorSuperiorCincoAnos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorSuperiorCincoAnos.UseSelectable = true;
            this.mtxtValorSuperiorCincoAnos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorSuperiorCincoAnos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorSuperiorCincoAnos.Leave += new System.EventHandler(this.mtxtValorSuperiorCincoAnos_Leave);
            // 
            // mtxtValorTresCincoAnos
            // 
            this.mtxtValorTresCincoAnos.CustomButton.Image = null;
            this.mtxtValorTresCincoAnos.CustomButton.Location = new System.Drawing.Point(139, 2);
            this.mtxtValorTresCincoAnos.CustomButton.Name = "";
            this.mtxtValorTresCincoAnos.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorTresCincoAnos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorTresCincoAnos.CustomButton.TabIndex = 1;
            this.mtxtValorTresCincoAnos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorTresCincoAnos.CustomButton.UseSelectable = true;
            this.mtxtValorTresCincoAnos.CustomButton.Visible = false;
            this.mtxtValorTresCincoAnos.Lines = new string[0];
            this.mtxtValorTresCincoAnos.Location = new System.Drawing.Point(426, 45);
            this.mtxtValorTresCincoAnos.MaxLength = 19;
            this.mtxtValorTresCincoAnos.Name = "mtxtValorTresCincoAnos";
            this.mtxtValorTresCincoAnos.PasswordChar = '\0';
            this.mtxtValorTresCincoAnos.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorTresCincoAnos.SelectedText = "";
            this.mtxtValorTresCincoAnos.SelectionLength = 0;
            this.mtxtValorTresCincoAnos.SelectionStart = 0;
            this.mtxtValorTresCincoAnos.ShortcutsEnabled = true;
            this.mtxtValorTresCincoAnos.Size = new System.Drawing.Size(157, 20);
            this.mtxtValorTresCincoAnos.TabIndex = 5;
            this.mtxtValorTresCincoAnos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorTresCincoAnos.UseSelectable = true;
            this.mtxtValorTresCincoAnos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorTresCincoAnos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorTresCincoAnos.Leave += new System.EventHandler(this.mtxtValorTresCincoAnos_Leave);
            // 
            // mtxtValorUmTresAnos
            // 
            this.mtxtValorUmTresAnos.CustomButton.Image = null;
            this.mtxtValorUmTresAnos.CustomButton.Location = new System.Drawing.Point(139, 2);
            this.mtxtValorUmTresAnos.CustomButton.Name = "";
            this.mtxtValorUmTresAnos.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorUmTresAnos.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorUmTresAnos.CustomButton.TabIndex = 1;
            this.mtxtValorUmTresAnos.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorUmTresAnos.CustomButton.UseSelectable = true;
            this.mtxtValorUmTresAnos.CustomButton.Visible = false;
            this.mtxtValorUmTresAnos.Lines = new string[0];
            this.mtxtValorUmTresAnos.Location = new System.Drawing.Point(260, 45);
            this.mtxtValorUmTresAnos.MaxLength = 19;
            this.mtxtValorUmTresAnos.Name = "mtxtValorUmTresAnos";
            this.mtxtValorUmTresAnos.PasswordChar = '\0';
            this.mtxtValorUmTresAnos.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorUmTresAnos.SelectedText = "";
            this.mtxtValorUmTresAnos.SelectionLength = 0;
            this.mtxtValorUmTresAnos.SelectionStart = 0;
            this.mtxtValorUmTresAnos.ShortcutsEnabled = true;
            this.mtxtValorUmTresAnos.Size = new System.Drawing.Size(157, 20);
            this.mtxtValorUmTresAnos.TabIndex = 4;
            this.mtxtValorUmTresAnos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorUmTresAnos.UseSelectable = true;
            this.mtxtValorUmTresAnos.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorUmTresAnos.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorUmTresAnos.Leave += new System.EventHandler(this.mtxtValorUmTresAnos_Leave);
            // 
            // mtxtValorInferiorUmAno
            // 
            this.mtxtValorInferiorUmAno.CustomButton.Image = null;
            this.mtxtValorInferiorUmAno.CustomButton.Location = new System.Drawing.Point(139, 2);
            this.mtxtValorInferiorUmAno.CustomButton.Name = "";
            this.mtxtValorInferiorUmAno.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorInferiorUmAno.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValorInferiorUmAno.CustomButton.TabIndex = 1;
            this.mtxtValorInferiorUmAno.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorInferiorUmAno.CustomButton.UseSelectable = true;
            this.mtxtValorInferiorUmAno.CustomButton.Visible = false;
            this.mtxtValorInferiorUmAno.Lines = new string[0];
            this.mtxtValorInferiorUmAno.Location = new System.Drawing.Point(97, 45);
            this.mtxtValorInferiorUmAno.MaxLength = 19;
            this.mtxtValorInferiorUmAno.Name = "mtxtValorInferiorUmAno";
            this.mtxtValorInferiorUmAno.PasswordChar = '\0';
            this.mtxtValorInferiorUmAno.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorInferiorUmAno.SelectedText = "";
            this.mtxtValorInferiorUmAno.SelectionLength = 0;
            this.mtxtValorInferiorUmAno.SelectionStart = 0;
            this.mtxtValorInferiorUmAno.ShortcutsEnabled = true;
            this.mtxtValorInferiorUmAno.Size = new System.Drawing.Size(157, 20);
            this.mtxtValorInferiorUmAno.TabIndex = 3;
            this.mtxtValorInferiorUmAno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorInferiorUmAno.UseSelectable = true;
            this.mtxtValorInferiorUmAno.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorInferiorUmAno.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorInferiorUmAno.Leave += new System.EventHandler(this.mtxtValorInferiorUmAno_Leave);
            // 
            // lblExercicioSocial
            // 
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(12, 15);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(105, 15);
            this.lblExercicioSocial.TabIndex = 3;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            // 
            // lblTipoGarantia
            // 
            this.lblTipoGarantia.AutoSize = true;
            this.lblTipoGarantia.Location = new System.Drawing.Point(12, 114);
            this.lblTipoGarantia.Name = "lblTipoGarantia";
            this.lblTipoGarantia.Size = new System.Drawing.Size(94, 15);
            this.lblTipoGarantia.TabIndex = 4;
            this.lblTipoGarantia.Tag = "3";
            this.lblTipoGarantia.Text = "TIPO_GARANTIA";
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Location = new System.Drawing.Point(12, 602);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(81, 15);
            this.lblObservacao.TabIndex = 6;
            this.lblObservacao.Tag = "6";
            this.lblObservacao.Text = "OBSERVACAO";
            // 
            // mtxtObservacao
            // 
            this.mtxtObservacao.CustomButton.Image = null;
            this.mtxtObservacao.CustomButton.Location = new System.Drawing.Point(675, 2);
            this.mtxtObservacao.CustomButton.Name = "";
            this.mtxtObservacao.CustomButton.Size = new System.Drawing.Size(71, 71);
            this.mtxtObservacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtObservacao.CustomButton.TabIndex = 1;
            this.mtxtObservacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtObservacao.CustomButton.UseSelectable = true;
            this.mtxtObservacao.CustomButton.Visible = false;
            this.mtxtObservacao.Lines = new string[0];
            this.mtxtObservacao.Location = new System.Drawing.Point(15, 618);
            this.mtxtObservacao.MaxLength = 4000;
            this.mtxtObservacao.Multiline = true;
            this.mtxtObservacao.Name = "mtxtObservacao";
            this.mtxtObservacao.PasswordChar = '\0';
            this.mtxtObservacao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtObservacao.SelectedText = "";
            this.mtxtObservacao.SelectionLength = 0;
            this.mtxtObservacao.SelectionStart = 0;
            this.mtxtObservacao.ShortcutsEnabled = true;
            this.mtxtObservacao.Size = new System.Drawing.Size(749, 76);
            this.mtxtObservacao.TabIndex = 8;
            this.mtxtObservacao.UseSelectable = true;
            this.mtxtObservacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtObservacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtObservacao.Leave += new System.EventHandler(this.mtxtObservacao_Leave);
            // 
            // gdvObrigacao
            // 
            this.gdvObrigacao.BackColor = System.Drawing.Color.Transparent;
            this.gdvObrigacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gdvObrigacao.DataGridDataSource = null;
            this.gdvObrigacao.EstaCarregando = false;
            this.gdvObrigacao.Location = new System.Drawing.Point(12, 363);
            this.gdvObrigacao.Name = "gdvObrigacao";
            this.gdvObrigacao.TabIndex = 7;
            this.gdvObrigacao.UseSelectable = true;
            this.gdvObrigacao.BotaoIncluirClick += new System.EventHandler(this.gdvObrigacao_BotaoIncluirClick);
            this.gdvObrigacao.BotaoExcluirClick += new System.EventHandler(this.gdvObrigacao_BotaoExcluirClick);
            this.gdvObrigacao.BotaoSalvarClick += new System.EventHandler(this.gdvObrigacao_BotaoSalvarClick);
            this.gdvObrigacao.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvObrigacao_DataGridRowSelected);
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(689, 710);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(75, 23);
            this.bttSalvar.TabIndex = 9;
            this.bttSalvar.Tag = "7";
            this.bttSalvar.Text = "Salvar";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // mtxtOutrasGarantiasPrivilegios
            // 
            this.mtxtOutrasGarantiasPrivilegios.CustomButton.Image = null;
            this.mtxtOutrasGarantiasPrivilegios.CustomButton.Location = new System.Drawing.Point(675, 2);
            this.mtxtOutrasGarantiasPrivilegios.CustomButton.Name = "";
            this.mtxtOutrasGarantiasPrivilegios.CustomButton.Size = new System.Drawing.Size(71, 71);
            this.mtxtOutrasGarantiasPrivilegios.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtOutrasGarantiasPrivilegios.CustomButton.TabIndex = 1;
            this.mtxtOutrasGarantiasPrivilegios.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtOutrasGarantiasPrivilegios.CustomButton.UseSelectable = true;
            this.mtxtOutrasGarantiasPrivilegios.CustomButton.Visible = false;
            this.mtxtOutrasGarantiasPrivilegios.Enabled = false;
            this.mtxtOutrasGarantiasPrivilegios.Lines = new string[0];
            this.mtxtOutrasGarantiasPrivilegios.Location = new System.Drawing.Point(12, 187);
            this.mtxtOutrasGarantiasPrivilegios.MaxLength = 4000;
            this.mtxtOutrasGarantiasPrivilegios.Multiline = true;
            this.mtxtOutrasGarantiasPrivilegios.Name = "mtxtOutrasGarantiasPrivilegios";
            this.mtxtOutrasGarantiasPrivilegios.PasswordChar = '\0';
            this.mtxtOutrasGarantiasPrivilegios.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtOutrasGarantiasPrivilegios.SelectedText = "";
            this.mtxtOutrasGarantiasPrivilegios.SelectionLength = 0;
            this.mtxtOutrasGarantiasPrivilegios.SelectionStart = 0;
            this.mtxtOutrasGarantiasPrivilegios.ShortcutsEnabled = true;
            this.mtxtOutrasGarantiasPrivilegios.Size = new System.Drawing.Size(749, 76);
            this.mtxtOutrasGarantiasPrivilegios.TabIndex = 13;
            this.mtxtOutrasGarantiasPrivilegios.UseSelectable = true;
            this.mtxtOutrasGarantiasPrivilegios.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtOutrasGarantiasPrivilegios.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtOutrasGarantiasPrivilegios.Leave += new System.EventHandler(this.mtxtOutrasGarantiasPrivilegios_Leave);
            // 
            // lblOutrasGarantiasPrivilegios
            // 
            this.lblOutrasGarantiasPrivilegios.AutoSize = true;
            this.lblOutrasGarantiasPrivilegios.Location = new System.Drawing.Point(9, 171);
            this.lblOutrasGarantiasPrivilegios.Name = "lblOutrasGarantiasPrivilegios";
            this.lblOutrasGarantiasPrivilegios.Size = new System.Drawing.Size(275, 15);
            this.lblOutrasGarantiasPrivilegios.TabIndex = 12;
            this.lblOutrasGarantiasPrivilegios.Tag = "4";
            this.lblOutrasGarantiasPrivilegios.Text = "DESCREVER_OUTRAS_GARANTIAS_OU_PRIVILEGIOS";
            // 
            // cboTipoObrigacao
            // 
            this.cboTipoObrigacao.FormattingEnabled = true;
            this.cboTipoObrigacao.ItemHeight = 19;
            this.cboTipoObrigacao.Location = new System.Drawing.Point(12, 84);
            this.cboTipoObrigacao.Name = "cboTipoObrigacao";
            this.cboTipoObrigacao.Size = new System.Drawing.Size(227, 25);
            this.cboTipoObrigacao.TabIndex = 10;
            this.cboTipoObrigacao.UseSelectable = true;
            this.cboTipoObrigacao.SelectedIndexChanged += new System.EventHandler(this.cboTipoObrigacao_SelectedIndexChanged);
            // 
            // lblTipoObrigacao
            // 
            this.lblTipoObrigacao.AutoSize = true;
            this.lblTipoObrigacao.Location = new System.Drawing.Point(12, 68);
            this.lblTipoObrigacao.Name = "lblTipoObrigacao";
            this.lblTipoObrigacao.Size = new System.Drawing.Size(103, 15);
            this.lblTipoObrigacao.TabIndex = 14;
            this.lblTipoObrigacao.Tag = "2";
            this.lblTipoObrigacao.Text = "TIPO_OBRIGACAO";
            // 
            // FormularioObrigacao
            // 
            this.Caption = "FormularioObrigacoes";
            this.ClientSize = new System.Drawing.Size(776, 742);
            this.Controls.Add(this.lblTipoObrigacao);
            this.Controls.Add(this.mtxtOutrasGarantiasPrivilegios);
            this.Controls.Add(this.lblOutrasGarantiasPrivilegios);
            this.Controls.Add(this.cboTipoObrigacao);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.gdvObrigacao);
            this.Controls.Add(this.mtxtObservacao);
            this.Controls.Add(this.lblObservacao);
            this.Controls.Add(this.lblTipoGarantia);
            this.Controls.Add(this.lblExercicioSocial);
            this.Controls.Add(this.grpPrazoVencimento);
            this.Controls.Add(this.cboTipoGarantia);
            this.Controls.Add(this.cboExercicioSocial);
            this.Name = "FormularioObrigacao";
            this.Load += new System.EventHandler(this.FormularioObrigacao_Load);
            this.Shown += new System.EventHandler(this.FormularioObrigacao_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.grpPrazoVencimento.ResumeLayout(false);
            this.grpPrazoVencimento.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
