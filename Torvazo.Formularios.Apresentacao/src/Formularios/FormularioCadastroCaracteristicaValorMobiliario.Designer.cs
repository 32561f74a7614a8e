namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioCadastroCaracteristicaValorMobiliario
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
            this.cmbClasse = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblEscalaMoeda = new MetroFramework.Controls.MetroLabel();
            this.label18 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblEscalaQuantidade = new MetroFramework.Controls.MetroLabel();
            this.label16 = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidade = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.lblProtocoloEntrega = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtNivelSubordinacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label21 = new MetroFramework.Controls.MetroLabel();
            this.txtTaxasMediasIndexadorasValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label14 = new MetroFramework.Controls.MetroLabel();
            this.txtPeriodicidadeAmortizacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label8 = new MetroFramework.Controls.MetroLabel();
            this.txtClassificacaoRisco = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label10 = new MetroFramework.Controls.MetroLabel();
            this.txtDataVencimento = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataEntrega = new MetroFramework.Controls.MetroLabel();
            this.panel2 = new MetroFramework.Controls.MetroPanel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.txtSerie = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtRegimeFiduciario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label13 = new MetroFramework.Controls.MetroLabel();
            this.txtValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label28 = new MetroFramework.Controls.MetroLabel();
            this.txtEmissao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbClasse
            // 
            this.cmbClasse.FormattingEnabled = true;
            this.cmbClasse.ItemHeight = 19;
            this.cmbClasse.Location = new System.Drawing.Point(7, 80);
            this.cmbClasse.Name = "cmbClasse";
            this.cmbClasse.Size = new System.Drawing.Size(148, 25);
            this.cmbClasse.TabIndex = 1;
            this.cmbClasse.UseSelectable = true;
            this.cmbClasse.SelectedIndexChanged += new System.EventHandler(this.cmbClasse_SelectedIndexChanged);
            // 
            // lblEscalaMoeda
            // 
            this.lblEscalaMoeda.AutoSize = true;
            this.lblEscalaMoeda.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaMoeda.Location = new System.Drawing.Point(505, 66);
            this.lblEscalaMoeda.Name = "lblEscalaMoeda";
            this.lblEscalaMoeda.Size = new System.Drawing.Size(99, 15);
            this.lblEscalaMoeda.TabIndex = 144;
            this.lblEscalaMoeda.Text = "(ESCALA_MOEDA)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(398, 66);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(33, 15);
            this.label18.TabIndex = 143;
            this.label18.Tag = "1_7";
            this.label18.Text = "Valor";
            // 
            // mtxtValor
            // 
            // 
            // 
            // 
            this.mtxtValor.CustomButton.Image = null;
            this.mtxtValor.CustomButton.Location = new System.Drawing.Point(193, 2);
            this.mtxtValor.CustomButton.Name = "";
            this.mtxtValor.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValor.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtValor.CustomButton.TabIndex = 1;
            this.mtxtValor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValor.CustomButton.UseSelectable = true;
            this.mtxtValor.CustomButton.Visible = false;
            this.mtxtValor.Lines = new string[0];
            this.mtxtValor.Location = new System.Drawing.Point(396, 84);
            this.mtxtValor.MaxLength = 16;
            this.mtxtValor.Name = "mtxtValor";
            this.mtxtValor.PasswordChar = '\0';
            this.mtxtValor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValor.SelectedText = "";
            this.mtxtValor.SelectionLength = 0;
            this.mtxtValor.SelectionStart = 0;
            this.mtxtValor.ShortcutsEnabled = true;
            this.mtxtValor.Size = new System.Drawing.Size(211, 20);
            this.mtxtValor.TabIndex = 3;
            this.mtxtValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValor.UseSelectable = true;
            this.mtxtValor.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValor.Leave += new System.EventHandler(this.mtxtValor_Leave);
            // 
            // lblEscalaQuantidade
            // 
            this.lblEscalaQuantidade.AutoSize = true;
            this.lblEscalaQuantidade.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidade.Location = new System.Drawing.Point(251, 65);
            this.lblEscalaQuantidade.Name = "lblEscalaQuantidade";
            this.lblEscalaQuantidade.Size = new System.Drawing.Size(131, 15);
            this.lblEscalaQuantidade.TabIndex = 141;
            this.lblEscalaQuantidade.Text = "(ESCALA_QUANTIDADE)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(172, 65);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 15);
            this.label16.TabIndex = 140;
            this.label16.Tag = "1_6";
            this.label16.Text = "Quantidade";
            // 
            // mtxtQuantidade
            // 
            // 
            // 
            // 
            this.mtxtQuantidade.CustomButton.Image = null;
            this.mtxtQuantidade.CustomButton.Location = new System.Drawing.Point(199, 2);
            this.mtxtQuantidade.CustomButton.Name = "";
            this.mtxtQuantidade.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidade.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtQuantidade.CustomButton.TabIndex = 1;
            this.mtxtQuantidade.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidade.CustomButton.UseSelectable = true;
            this.mtxtQuantidade.CustomButton.Visible = false;
            this.mtxtQuantidade.Lines = new string[0];
            this.mtxtQuantidade.Location = new System.Drawing.Point(173, 84);
            this.mtxtQuantidade.MaxLength = 16;
            this.mtxtQuantidade.Name = "mtxtQuantidade";
            this.mtxtQuantidade.PasswordChar = '\0';
            this.mtxtQuantidade.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidade.SelectedText = "";
            this.mtxtQuantidade.SelectionLength = 0;
            this.mtxtQuantidade.SelectionStart = 0;
            this.mtxtQuantidade.ShortcutsEnabled = true;
            this.mtxtQuantidade.Size = new System.Drawing.Size(217, 20);
            this.mtxtQuantidade.TabIndex = 2;
            this.mtxtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidade.UseSelectable = true;
            this.mtxtQuantidade.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidade.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtQuantidade.Leave += new System.EventHandler(this.mtxtQuantidade_Leave);
            // 
            // lblProtocoloEntrega
            // 
            this.lblProtocoloEntrega.AutoSize = true;
            this.lblProtocoloEntrega.Location = new System.Drawing.Point(7, 63);
            this.lblProtocoloEntrega.Name = "lblProtocoloEntrega";
            this.lblProtocoloEntrega.Size = new System.Drawing.Size(60, 15);
            this.lblProtocoloEntrega.TabIndex = 138;
            this.lblProtocoloEntrega.Tag = "1_5";
            this.lblProtocoloEntrega.Text = "Classe #93";
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(652, 401);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 155;
            this.btnSalvar.Tag = "1_13";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // txtNivelSubordinacao
            // 
            // 
            // 
            // 
            this.txtNivelSubordinacao.CustomButton.Image = null;
            this.txtNivelSubordinacao.CustomButton.Location = new System.Drawing.Point(680, 2);
            this.txtNivelSubordinacao.CustomButton.Name = "";
            this.txtNivelSubordinacao.CustomButton.Size = new System.Drawing.Size(37, 37);
            this.txtNivelSubordinacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtNivelSubordinacao.CustomButton.TabIndex = 1;
            this.txtNivelSubordinacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtNivelSubordinacao.CustomButton.UseSelectable = true;
            this.txtNivelSubordinacao.CustomButton.Visible = false;
            this.txtNivelSubordinacao.Lines = new string[0];
            this.txtNivelSubordinacao.Location = new System.Drawing.Point(7, 275);
            this.txtNivelSubordinacao.MaxLength = 500;
            this.txtNivelSubordinacao.Multiline = true;
            this.txtNivelSubordinacao.Name = "txtNivelSubordinacao";
            this.txtNivelSubordinacao.PasswordChar = '\0';
            this.txtNivelSubordinacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNivelSubordinacao.SelectedText = "";
            this.txtNivelSubordinacao.SelectionLength = 0;
            this.txtNivelSubordinacao.SelectionStart = 0;
            this.txtNivelSubordinacao.ShortcutsEnabled = true;
            this.txtNivelSubordinacao.Size = new System.Drawing.Size(720, 42);
            this.txtNivelSubordinacao.TabIndex = 7;
            this.txtNivelSubordinacao.UseSelectable = true;
            this.txtNivelSubordinacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtNivelSubordinacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtNivelSubordinacao.Leave += new System.EventHandler(this.txtNivelSubordinacao_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 258);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(119, 15);
            this.label21.TabIndex = 162;
            this.label21.Tag = "1_11";
            this.label21.Text = "Nível de Subordinação";
            // 
            // txtTaxasMediasIndexadorasValorMobiliario
            // 
            // 
            // 
            // 
            this.txtTaxasMediasIndexadorasValorMobiliario.CustomButton.Image = null;
            this.txtTaxasMediasIndexadorasValorMobiliario.CustomButton.Location = new System.Drawing.Point(680, 2);
            this.txtTaxasMediasIndexadorasValorMobiliario.CustomButton.Name = "";
            this.txtTaxasMediasIndexadorasValorMobiliario.CustomButton.Size = new System.Drawing.Size(37, 37);
            this.txtTaxasMediasIndexadorasValorMobiliario.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTaxasMediasIndexadorasValorMobiliario.CustomButton.TabIndex = 1;
            this.txtTaxasMediasIndexadorasValorMobiliario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTaxasMediasIndexadorasValorMobiliario.CustomButton.UseSelectable = true;
            this.txtTaxasMediasIndexadorasValorMobiliario.CustomButton.Visible = false;
            this.txtTaxasMediasIndexadorasValorMobiliario.Lines = new string[0];
            this.txtTaxasMediasIndexadorasValorMobiliario.Location = new System.Drawing.Point(7, 136);
            this.txtTaxasMediasIndexadorasValorMobiliario.MaxLength = 500;
            this.txtTaxasMediasIndexadorasValorMobiliario.Multiline = true;
            this.txtTaxasMediasIndexadorasValorMobiliario.Name = "txtTaxasMediasIndexadorasValorMobiliario";
            this.txtTaxasMediasIndexadorasValorMobiliario.PasswordChar = '\0';
            this.txtTaxasMediasIndexadorasValorMobiliario.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTaxasMediasIndexadorasValorMobiliario.SelectedText = "";
            this.txtTaxasMediasIndexadorasValorMobiliario.SelectionLength = 0;
            this.txtTaxasMediasIndexadorasValorMobiliario.SelectionStart = 0;
            this.txtTaxasMediasIndexadorasValorMobiliario.ShortcutsEnabled = true;
            this.txtTaxasMediasIndexadorasValorMobiliario.Size = new System.Drawing.Size(720, 42);
            this.txtTaxasMediasIndexadorasValorMobiliario.TabIndex = 5;
            this.txtTaxasMediasIndexadorasValorMobiliario.UseSelectable = true;
            this.txtTaxasMediasIndexadorasValorMobiliario.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTaxasMediasIndexadorasValorMobiliario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtTaxasMediasIndexadorasValorMobiliario.Leave += new System.EventHandler(this.txtTaxasMediasIndexadorasValorMobiliario_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 119);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(246, 15);
            this.label14.TabIndex = 164;
            this.label14.Tag = "1_9";
            this.label14.Text = "Taxas Médias e Indexadores do Valor Mobiliário";
            // 
            // txtPeriodicidadeAmortizacao
            // 
            // 
            // 
            // 
            this.txtPeriodicidadeAmortizacao.CustomButton.Image = null;
            this.txtPeriodicidadeAmortizacao.CustomButton.Location = new System.Drawing.Point(680, 2);
            this.txtPeriodicidadeAmortizacao.CustomButton.Name = "";
            this.txtPeriodicidadeAmortizacao.CustomButton.Size = new System.Drawing.Size(37, 37);
            this.txtPeriodicidadeAmortizacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtPeriodicidadeAmortizacao.CustomButton.TabIndex = 1;
            this.txtPeriodicidadeAmortizacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtPeriodicidadeAmortizacao.CustomButton.UseSelectable = true;
            this.txtPeriodicidadeAmortizacao.CustomButton.Visible = false;
            this.txtPeriodicidadeAmortizacao.Lines = new string[0];
            this.txtPeriodicidadeAmortizacao.Location = new System.Drawing.Point(7, 345);
            this.txtPeriodicidadeAmortizacao.MaxLength = 500;
            this.txtPeriodicidadeAmortizacao.Multiline = true;
            this.txtPeriodicidadeAmortizacao.Name = "txtPeriodicidadeAmortizacao";
            this.txtPeriodicidadeAmortizacao.PasswordChar = '\0';
            this.txtPeriodicidadeAmortizacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPeriodicidadeAmortizacao.SelectedText = "";
            this.txtPeriodicidadeAmortizacao.SelectionLength = 0;
            this.txtPeriodicidadeAmortizacao.SelectionStart = 0;
            this.txtPeriodicidadeAmortizacao.ShortcutsEnabled = true;
            this.txtPeriodicidadeAmortizacao.Size = new System.Drawing.Size(720, 42);
            this.txtPeriodicidadeAmortizacao.TabIndex = 8;
            this.txtPeriodicidadeAmortizacao.UseSelectable = true;
            this.txtPeriodicidadeAmortizacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPeriodicidadeAmortizacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtPeriodicidadeAmortizacao.Leave += new System.EventHandler(this.txtPeriodicidadeAmortizacao_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 328);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(257, 15);
            this.label8.TabIndex = 166;
            this.label8.Tag = "1_12";
            this.label8.Text = "Periodicidade de Amortização do Valor Mobiliário";
            // 
            // txtClassificacaoRisco
            // 
            // 
            // 
            // 
            this.txtClassificacaoRisco.CustomButton.Image = null;
            this.txtClassificacaoRisco.CustomButton.Location = new System.Drawing.Point(680, 2);
            this.txtClassificacaoRisco.CustomButton.Name = "";
            this.txtClassificacaoRisco.CustomButton.Size = new System.Drawing.Size(37, 37);
            this.txtClassificacaoRisco.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtClassificacaoRisco.CustomButton.TabIndex = 1;
            this.txtClassificacaoRisco.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtClassificacaoRisco.CustomButton.UseSelectable = true;
            this.txtClassificacaoRisco.CustomButton.Visible = false;
            this.txtClassificacaoRisco.Lines = new string[0];
            this.txtClassificacaoRisco.Location = new System.Drawing.Point(7, 203);
            this.txtClassificacaoRisco.MaxLength = 500;
            this.txtClassificacaoRisco.Multiline = true;
            this.txtClassificacaoRisco.Name = "txtClassificacaoRisco";
            this.txtClassificacaoRisco.PasswordChar = '\0';
            this.txtClassificacaoRisco.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtClassificacaoRisco.SelectedText = "";
            this.txtClassificacaoRisco.SelectionLength = 0;
            this.txtClassificacaoRisco.SelectionStart = 0;
            this.txtClassificacaoRisco.ShortcutsEnabled = true;
            this.txtClassificacaoRisco.Size = new System.Drawing.Size(720, 42);
            this.txtClassificacaoRisco.TabIndex = 6;
            this.txtClassificacaoRisco.UseSelectable = true;
            this.txtClassificacaoRisco.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtClassificacaoRisco.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtClassificacaoRisco.Leave += new System.EventHandler(this.txtClassificacaoRisco_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 186);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(417, 15);
            this.label10.TabIndex = 170;
            this.label10.Tag = "1_10";
            this.label10.Text = "Classificação de Risco - Agência Classificadora de Risco (informar, se não se  a" +
                "plica)";
            // 
            // txtDataVencimento
            // 
            this.txtDataVencimento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDataVencimento.Location = new System.Drawing.Point(619, 82);
            this.txtDataVencimento.Mask = "00/00/0000";
            this.txtDataVencimento.Name = "txtDataVencimento";
            this.txtDataVencimento.Size = new System.Drawing.Size(101, 22);
            this.txtDataVencimento.TabIndex = 4;
            this.txtDataVencimento.ValidatingType = typeof(System.DateTime);
            this.txtDataVencimento.Leave += new System.EventHandler(this.txtDataVencimento_Leave);
            // 
            // lblDataEntrega
            // 
            this.lblDataEntrega.AutoSize = true;
            this.lblDataEntrega.Location = new System.Drawing.Point(616, 64);
            this.lblDataEntrega.Name = "lblDataEntrega";
            this.lblDataEntrega.Size = new System.Drawing.Size(109, 15);
            this.lblDataEntrega.TabIndex = 175;
            this.lblDataEntrega.Tag = "1_8";
            this.lblDataEntrega.Text = "Data de Vencimento";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtSerie);
            this.panel2.Controls.Add(this.txtRegimeFiduciario);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtValorMobiliario);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.txtEmissao);
            this.panel2.Controls.Add(this.label1);
            this.panel2.HorizontalScrollbarBarColor = true;
            this.panel2.HorizontalScrollbarHighlightOnWheel = false;
            this.panel2.HorizontalScrollbarSize = 10;
            this.panel2.Location = new System.Drawing.Point(0, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(724, 47);
            this.panel2.TabIndex = 178;
            this.panel2.VerticalScrollbarBarColor = true;
            this.panel2.VerticalScrollbarHighlightOnWheel = false;
            this.panel2.VerticalScrollbarSize = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(467, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 175;
            this.label2.Tag = "1_3";
            this.label2.Text = "Série";
            // 
            // txtSerie
            // 
            // 
            // 
            // 
            this.txtSerie.CustomButton.Image = null;
            this.txtSerie.CustomButton.Location = new System.Drawing.Point(124, 2);
            this.txtSerie.CustomButton.Name = "";
            this.txtSerie.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie.CustomButton.TabIndex = 1;
            this.txtSerie.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie.CustomButton.UseSelectable = true;
            this.txtSerie.CustomButton.Visible = false;
            this.txtSerie.Enabled = false;
            this.txtSerie.Lines = new string[0];
            this.txtSerie.Location = new System.Drawing.Point(468, 21);
            this.txtSerie.MaxLength = 32767;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.PasswordChar = '\0';
            this.txtSerie.ReadOnly = true;
            this.txtSerie.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie.SelectedText = "";
            this.txtSerie.SelectionLength = 0;
            this.txtSerie.SelectionStart = 0;
            this.txtSerie.ShortcutsEnabled = true;
            this.txtSerie.Size = new System.Drawing.Size(142, 20);
            this.txtSerie.TabIndex = 174;
            this.txtSerie.UseSelectable = true;
            this.txtSerie.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtRegimeFiduciario
            // 
            // 
            // 
            // 
            this.txtRegimeFiduciario.CustomButton.Image = null;
            this.txtRegimeFiduciario.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.txtRegimeFiduciario.CustomButton.Name = "";
            this.txtRegimeFiduciario.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtRegimeFiduciario.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtRegimeFiduciario.CustomButton.TabIndex = 1;
            this.txtRegimeFiduciario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtRegimeFiduciario.CustomButton.UseSelectable = true;
            this.txtRegimeFiduciario.CustomButton.Visible = false;
            this.txtRegimeFiduciario.Enabled = false;
            this.txtRegimeFiduciario.Lines = new string[0];
            this.txtRegimeFiduciario.Location = new System.Drawing.Point(619, 21);
            this.txtRegimeFiduciario.MaxLength = 32767;
            this.txtRegimeFiduciario.Name = "txtRegimeFiduciario";
            this.txtRegimeFiduciario.PasswordChar = '\0';
            this.txtRegimeFiduciario.ReadOnly = true;
            this.txtRegimeFiduciario.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRegimeFiduciario.SelectedText = "";
            this.txtRegimeFiduciario.SelectionLength = 0;
            this.txtRegimeFiduciario.SelectionStart = 0;
            this.txtRegimeFiduciario.ShortcutsEnabled = true;
            this.txtRegimeFiduciario.Size = new System.Drawing.Size(100, 20);
            this.txtRegimeFiduciario.TabIndex = 173;
            this.txtRegimeFiduciario.UseSelectable = true;
            this.txtRegimeFiduciario.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtRegimeFiduciario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 15);
            this.label13.TabIndex = 172;
            this.label13.Tag = "1_1";
            this.label13.Text = "Valor Mobiliário";
            // 
            // txtValorMobiliario
            // 
            // 
            // 
            // 
            this.txtValorMobiliario.CustomButton.Image = null;
            this.txtValorMobiliario.CustomButton.Location = new System.Drawing.Point(284, 2);
            this.txtValorMobiliario.CustomButton.Name = "";
            this.txtValorMobiliario.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtValorMobiliario.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtValorMobiliario.CustomButton.TabIndex = 1;
            this.txtValorMobiliario.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtValorMobiliario.CustomButton.UseSelectable = true;
            this.txtValorMobiliario.CustomButton.Visible = false;
            this.txtValorMobiliario.Enabled = false;
            this.txtValorMobiliario.Lines = new string[0];
            this.txtValorMobiliario.Location = new System.Drawing.Point(8, 21);
            this.txtValorMobiliario.MaxLength = 32767;
            this.txtValorMobiliario.Name = "txtValorMobiliario";
            this.txtValorMobiliario.PasswordChar = '\0';
            this.txtValorMobiliario.ReadOnly = true;
            this.txtValorMobiliario.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtValorMobiliario.SelectedText = "";
            this.txtValorMobiliario.SelectionLength = 0;
            this.txtValorMobiliario.SelectionStart = 0;
            this.txtValorMobiliario.ShortcutsEnabled = true;
            this.txtValorMobiliario.Size = new System.Drawing.Size(302, 20);
            this.txtValorMobiliario.TabIndex = 171;
            this.txtValorMobiliario.UseSelectable = true;
            this.txtValorMobiliario.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtValorMobiliario.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(317, 5);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(48, 15);
            this.label28.TabIndex = 170;
            this.label28.Tag = "1_2";
            this.label28.Text = "Emissão";
            // 
            // txtEmissao
            // 
            // 
            // 
            // 
            this.txtEmissao.CustomButton.Image = null;
            this.txtEmissao.CustomButton.Location = new System.Drawing.Point(124, 2);
            this.txtEmissao.CustomButton.Name = "";
            this.txtEmissao.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao.CustomButton.TabIndex = 1;
            this.txtEmissao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao.CustomButton.UseSelectable = true;
            this.txtEmissao.CustomButton.Visible = false;
            this.txtEmissao.Enabled = false;
            this.txtEmissao.Lines = new string[0];
            this.txtEmissao.Location = new System.Drawing.Point(320, 21);
            this.txtEmissao.MaxLength = 32767;
            this.txtEmissao.Name = "txtEmissao";
            this.txtEmissao.PasswordChar = '\0';
            this.txtEmissao.ReadOnly = true;
            this.txtEmissao.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao.SelectedText = "";
            this.txtEmissao.SelectionLength = 0;
            this.txtEmissao.SelectionStart = 0;
            this.txtEmissao.ShortcutsEnabled = true;
            this.txtEmissao.Size = new System.Drawing.Size(142, 20);
            this.txtEmissao.TabIndex = 169;
            this.txtEmissao.UseSelectable = true;
            this.txtEmissao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(617, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 15);
            this.label1.TabIndex = 168;
            this.label1.Tag = "1_4";
            this.label1.Text = "Regime fiduciário";
            // 
            // FormularioCadastroCaracteristicaValorMobiliario
            // 
            this.Caption = "Cadastro de Características dos Valores Mobiliários";
            this.ClientSize = new System.Drawing.Size(734, 562);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.txtDataVencimento);
            this.Controls.Add(this.lblDataEntrega);
            this.Controls.Add(this.txtClassificacaoRisco);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtPeriodicidadeAmortizacao);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTaxasMediasIndexadorasValorMobiliario);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtNivelSubordinacao);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.cmbClasse);
            this.Controls.Add(this.lblEscalaMoeda);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.mtxtValor);
            this.Controls.Add(this.lblEscalaQuantidade);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.mtxtQuantidade);
            this.Controls.Add(this.lblProtocoloEntrega);
            this.Name = "FormularioCadastroCaracteristicaValorMobiliario";
            this.Load += new System.EventHandler(this.FormularioCadastroCaracteristicaValorMobiliario_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Apresentacao.Controles.ComboBoxPadrao cmbClasse;
        private MetroFramework.Controls.MetroLabel lblEscalaMoeda;
        private MetroFramework.Controls.MetroLabel label18;
        private Apresentacao.Controles.TextBoxValor mtxtValor;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidade;
        private MetroFramework.Controls.MetroLabel label16;
        private Apresentacao.Controles.TextBoxNumerico mtxtQuantidade;
        private MetroFramework.Controls.MetroLabel lblProtocoloEntrega;
        private Apresentacao.Controles.ButtonPadrao btnSalvar;
        private Controles.TextBoxPadrao txtNivelSubordinacao;
        private MetroFramework.Controls.MetroLabel label21;
        private Controles.TextBoxPadrao txtTaxasMediasIndexadorasValorMobiliario;
        private MetroFramework.Controls.MetroLabel label14;
        private Controles.TextBoxPadrao txtPeriodicidadeAmortizacao;
        private MetroFramework.Controls.MetroLabel label8;
        private Controles.TextBoxPadrao txtClassificacaoRisco;
        private MetroFramework.Controls.MetroLabel label10;
        private Controles.MaskedTextBoxData txtDataVencimento;
        private MetroFramework.Controls.MetroLabel lblDataEntrega;
        private MetroFramework.Controls.MetroPanel panel2;
        private MetroFramework.Controls.MetroLabel label2;
        private Controles.TextBoxPadrao txtSerie;
        private Controles.TextBoxPadrao txtRegimeFiduciario;
        private MetroFramework.Controls.MetroLabel label13;
        private Controles.TextBoxPadrao txtValorMobiliario;
        private MetroFramework.Controls.MetroLabel label28;
        private Controles.TextBoxPadrao txtEmissao;
        private MetroFramework.Controls.MetroLabel label1;
    }
}
