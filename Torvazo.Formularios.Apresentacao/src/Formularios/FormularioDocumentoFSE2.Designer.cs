using Torvazo.Formularios.Apresentacao.Controles;
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioDocumentoFSE2
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new MetroFramework.Controls.MetroPanel();
            this.lblEmpresas = new MetroFramework.Controls.MetroLabel();
            this.txtResponsavelEntrega = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblResponsavelEntrega = new MetroFramework.Controls.MetroLabel();
            this.lblDocumentoRelacionado = new MetroFramework.Controls.MetroLabel();
            this.cmbDocumentoRelacionado = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbEmpresas = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtProtocoloEntrega = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblProtocoloEntrega = new MetroFramework.Controls.MetroLabel();
            this.txtVersaoAnteriorDocumento = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cmbTipoDocumento = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtDataEntrega = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblVersaoAnteriorDocumento = new MetroFramework.Controls.MetroLabel();
            this.lblReferencia = new MetroFramework.Controls.MetroLabel();
            this.lblDataEntrega = new MetroFramework.Controls.MetroLabel();
            this.lblTipoDocumento = new MetroFramework.Controls.MetroLabel();
            this.mtxtReferencia = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.tabFSE = new MetroFramework.Controls.MetroTabControl();
            this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.pnlMotivoReapresentacao = new MetroFramework.Controls.MetroPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblProtocoloIpe = new MetroFramework.Controls.MetroLabel();
            this.txtProtocoloIpe = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.dgvMotivosReapresentacoes = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtMotivoReapresentacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblMotivoReapresentacao = new MetroFramework.Controls.MetroLabel();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.dgvMotivosReapresentacoesAnteriores = new System.Windows.Forms.DataGridView();
            this.txtNumeroExigencia = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblMotivosReapresentacoesAnteriores = new MetroFramework.Controls.MetroLabel();
            this.lblNumeroExigencia = new MetroFramework.Controls.MetroLabel();
            this.cmbTipoApresentacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblTipoApresentacao = new MetroFramework.Controls.MetroLabel();
            this.gbxExerciciosSociais = new System.Windows.Forms.GroupBox();
            this.lblPeriodoSecuritizadora = new MetroFramework.Controls.MetroLabel();
            this.cmbPeriodoSecuritizadora = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.gpbTrimestreAtual = new System.Windows.Forms.GroupBox();
            this.mtxtDataTerminoTrimestre = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataInicioTrimestre = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataTerminoTrimestre = new MetroFramework.Controls.MetroLabel();
            this.lblDataInicioTrimestre = new MetroFramework.Controls.MetroLabel();
            this.gpbExercicioSocial = new System.Windows.Forms.GroupBox();
            this.mtxtDataTerminoExSo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataInicioExSo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataTerminoExso = new MetroFramework.Controls.MetroLabel();
            this.lblDataInicioExso = new MetroFramework.Controls.MetroLabel();
            this.pnlTipoDocumento = new MetroFramework.Controls.MetroPanel();
            this.lblMoeda = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaMoeda = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidade = new MetroFramework.Controls.MetroLabel();
            this.cmbMoeda = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbEscalaMoeda = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbEscalaQuantidade = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.tabPage2 = new MetroFramework.Controls.MetroTabPage();
            this.gdvEmissaoSerie = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.panel14 = new MetroFramework.Controls.MetroPanel();
            this.btnAdicionarEmissao = new System.Windows.Forms.Button();
            this.panel13 = new MetroFramework.Controls.MetroPanel();
            this.txtSerie_9 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.txtEmissao_9 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.panel12 = new MetroFramework.Controls.MetroPanel();
            this.txtSerie_8 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.txtEmissao_8 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.panel11 = new MetroFramework.Controls.MetroPanel();
            this.txtSerie_7 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.txtEmissao_7 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.panel10 = new MetroFramework.Controls.MetroPanel();
            this.txtSerie_6 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.txtEmissao_6 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.panel8 = new MetroFramework.Controls.MetroPanel();
            this.txtSerie_5 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.txtEmissao_5 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.panel7 = new MetroFramework.Controls.MetroPanel();
            this.txtSerie_4 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.txtEmissao_4 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.panel6 = new MetroFramework.Controls.MetroPanel();
            this.txtSerie_3 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.txtEmissao_3 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.panel4 = new MetroFramework.Controls.MetroPanel();
            this.txtSerie_2 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.txtEmissao_2 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.panel9 = new MetroFramework.Controls.MetroPanel();
            this.txtSerie_1 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.txtEmissao_1 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.panel5 = new MetroFramework.Controls.MetroPanel();
            this.txtSerie_0 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.txtEmissao_0 = new Torvazo.Formularios.Apresentacao.Controles.TextBoxEmissaoSerie();
            this.panel3 = new MetroFramework.Controls.MetroPanel();
            this.btnImportacaoArquivoSec = new System.Windows.Forms.Button();
            this.lblEmissao = new MetroFramework.Controls.MetroLabel();
            this.lblSerie = new MetroFramework.Controls.MetroLabel();
            this.lblValorMobiliario = new MetroFramework.Controls.MetroLabel();
            this.cmbRegimeFiduciario = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblRegimeFiduciario = new MetroFramework.Controls.MetroLabel();
            this.cmbValorMobiliario = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.panel2 = new MetroFramework.Controls.MetroPanel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabFSE.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlMotivoReapresentacao.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMotivosReapresentacoesAnteriores)).BeginInit();
            this.gbxExerciciosSociais.SuspendLayout();
            this.gpbTrimestreAtual.SuspendLayout();
            this.gpbExercicioSocial.SuspendLayout();
            this.pnlTipoDocumento.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblEmpresas);
            this.panel1.Controls.Add(this.txtResponsavelEntrega);
            this.panel1.Controls.Add(this.lblResponsavelEntrega);
            this.panel1.Controls.Add(this.lblDocumentoRelacionado);
            this.panel1.Controls.Add(this.cmbDocumentoRelacionado);
            this.panel1.Controls.Add(this.cmbEmpresas);
            this.panel1.Controls.Add(this.txtProtocoloEntrega);
            this.panel1.Controls.Add(this.lblProtocoloEntrega);
            this.panel1.Controls.Add(this.txtVersaoAnteriorDocumento);
            this.panel1.Controls.Add(this.cmbTipoDocumento);
            this.panel1.Controls.Add(this.txtDataEntrega);
            this.panel1.Controls.Add(this.lblVersaoAnteriorDocumento);
            this.panel1.Controls.Add(this.lblReferencia);
            this.panel1.Controls.Add(this.lblDataEntrega);
            this.panel1.Controls.Add(this.lblTipoDocumento);
            this.panel1.Controls.Add(this.mtxtReferencia);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.HorizontalScrollbarBarColor = true;
            this.panel1.HorizontalScrollbarHighlightOnWheel = false;
            this.panel1.HorizontalScrollbarSize = 10;
            this.panel1.Location = new System.Drawing.Point(20, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 145);
            this.panel1.TabIndex = 0;
            this.panel1.VerticalScrollbarBarColor = true;
            this.panel1.VerticalScrollbarHighlightOnWheel = false;
            this.panel1.VerticalScrollbarSize = 10;
            // 
            // lblEmpresas
            // 
            this.lblEmpresas.AutoSize = true;
            this.lblEmpresas.Location = new System.Drawing.Point(12, 9);
            this.lblEmpresas.Name = "lblEmpresas";
            this.lblEmpresas.Size = new System.Drawing.Size(117, 15);
            this.lblEmpresas.TabIndex = 87;
            this.lblEmpresas.Text = "Empresa #TFRECOAB";
            // 
            // txtResponsavelEntrega
            // 
            this.txtResponsavelEntrega.CustomButton.Image = null;
            this.txtResponsavelEntrega.CustomButton.Location = new System.Drawing.Point(155, 2);
            this.txtResponsavelEntrega.CustomButton.Name = "";
            this.txtResponsavelEntrega.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtResponsavelEntrega.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtResponsavelEntrega.CustomButton.TabIndex = 1;
            this.txtResponsavelEntrega.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtResponsavelEntrega.CustomButton.UseSelectable = true;
            this.txtResponsavelEntrega.CustomButton.Visible = false;
            this.txtResponsavelEntrega.Enabled = false;
            this.txtResponsavelEntrega.Lines = new string[0];
            this.txtResponsavelEntrega.Location = new System.Drawing.Point(406, 116);
            this.txtResponsavelEntrega.MaxLength = 32767;
            this.txtResponsavelEntrega.Name = "txtResponsavelEntrega";
            this.txtResponsavelEntrega.PasswordChar = '\0';
            this.txtResponsavelEntrega.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtResponsavelEntrega.SelectedText = "";
            this.txtResponsavelEntrega.SelectionLength = 0;
            this.txtResponsavelEntrega.SelectionStart = 0;
            this.txtResponsavelEntrega.ShortcutsEnabled = true;
            this.txtResponsavelEntrega.Size = new System.Drawing.Size(173, 20);
            this.txtResponsavelEntrega.TabIndex = 79;
            this.txtResponsavelEntrega.UseSelectable = true;
            this.txtResponsavelEntrega.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtResponsavelEntrega.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtResponsavelEntrega.TextChanged += new System.EventHandler(this.txtResponsavelEntrega_TextChanged);
            // 
            // lblResponsavelEntrega
            // 
            this.lblResponsavelEntrega.AutoSize = true;
            this.lblResponsavelEntrega.Location = new System.Drawing.Point(403, 99);
            this.lblResponsavelEntrega.Name = "lblResponsavelEntrega";
            this.lblResponsavelEntrega.Size = new System.Drawing.Size(136, 15);
            this.lblResponsavelEntrega.TabIndex = 85;
            this.lblResponsavelEntrega.Text = "RESPONSAVEL ENTREGA";
            // 
            // lblDocumentoRelacionado
            // 
            this.lblDocumentoRelacionado.AutoSize = true;
            this.lblDocumentoRelacionado.Location = new System.Drawing.Point(564, 64);
            this.lblDocumentoRelacionado.Name = "lblDocumentoRelacionado";
            this.lblDocumentoRelacionado.Size = new System.Drawing.Size(163, 15);
            this.lblDocumentoRelacionado.TabIndex = 86;
            this.lblDocumentoRelacionado.Text = "DOCUMENTO_RELACIONADO";
            this.lblDocumentoRelacionado.Visible = false;
            // 
            // cmbDocumentoRelacionado
            // 
            this.cmbDocumentoRelacionado.FormattingEnabled = true;
            this.cmbDocumentoRelacionado.ItemHeight = 19;
            this.cmbDocumentoRelacionado.Location = new System.Drawing.Point(567, 81);
            this.cmbDocumentoRelacionado.Name = "cmbDocumentoRelacionado";
            this.cmbDocumentoRelacionado.Size = new System.Drawing.Size(171, 25);
            this.cmbDocumentoRelacionado.TabIndex = 2;
            this.cmbDocumentoRelacionado.UseSelectable = true;
            this.cmbDocumentoRelacionado.Visible = false;
            // 
            // cmbEmpresas
            // 
            this.cmbEmpresas.FormattingEnabled = true;
            this.cmbEmpresas.ItemHeight = 19;
            this.cmbEmpresas.Location = new System.Drawing.Point(12, 25);
            this.cmbEmpresas.Name = "cmbEmpresas";
            this.cmbEmpresas.Size = new System.Drawing.Size(763, 25);
            this.cmbEmpresas.TabIndex = 1;
            this.cmbEmpresas.UseSelectable = true;
            this.cmbEmpresas.SelectedIndexChanged += new System.EventHandler(this.cmbEmpresas_SelectedIndexChanged);
            // 
            // txtProtocoloEntrega
            // 
            this.txtProtocoloEntrega.CustomButton.Image = null;
            this.txtProtocoloEntrega.CustomButton.Location = new System.Drawing.Point(172, 2);
            this.txtProtocoloEntrega.CustomButton.Name = "";
            this.txtProtocoloEntrega.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtProtocoloEntrega.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProtocoloEntrega.CustomButton.TabIndex = 1;
            this.txtProtocoloEntrega.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProtocoloEntrega.CustomButton.UseSelectable = true;
            this.txtProtocoloEntrega.CustomButton.Visible = false;
            this.txtProtocoloEntrega.Enabled = false;
            this.txtProtocoloEntrega.Lines = new string[0];
            this.txtProtocoloEntrega.Location = new System.Drawing.Point(14, 116);
            this.txtProtocoloEntrega.MaxLength = 32767;
            this.txtProtocoloEntrega.Name = "txtProtocoloEntrega";
            this.txtProtocoloEntrega.PasswordChar = '\0';
            this.txtProtocoloEntrega.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProtocoloEntrega.SelectedText = "";
            this.txtProtocoloEntrega.SelectionLength = 0;
            this.txtProtocoloEntrega.SelectionStart = 0;
            this.txtProtocoloEntrega.ShortcutsEnabled = true;
            this.txtProtocoloEntrega.Size = new System.Drawing.Size(190, 20);
            this.txtProtocoloEntrega.TabIndex = 77;
            this.txtProtocoloEntrega.UseSelectable = true;
            this.txtProtocoloEntrega.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtProtocoloEntrega.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtProtocoloEntrega.TextChanged += new System.EventHandler(this.txtProtocoloEntrega_TextChanged);
            // 
            // lblProtocoloEntrega
            // 
            this.lblProtocoloEntrega.AutoSize = true;
            this.lblProtocoloEntrega.Location = new System.Drawing.Point(14, 99);
            this.lblProtocoloEntrega.Name = "lblProtocoloEntrega";
            this.lblProtocoloEntrega.Size = new System.Drawing.Size(128, 15);
            this.lblProtocoloEntrega.TabIndex = 84;
            this.lblProtocoloEntrega.Text = "PROTOCOLO ENTREGA";
            // 
            // txtVersaoAnteriorDocumento
            // 
            this.txtVersaoAnteriorDocumento.CustomButton.Image = null;
            this.txtVersaoAnteriorDocumento.CustomButton.Location = new System.Drawing.Point(49, 2);
            this.txtVersaoAnteriorDocumento.CustomButton.Name = "";
            this.txtVersaoAnteriorDocumento.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtVersaoAnteriorDocumento.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtVersaoAnteriorDocumento.CustomButton.TabIndex = 1;
            this.txtVersaoAnteriorDocumento.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtVersaoAnteriorDocumento.CustomButton.UseSelectable = true;
            this.txtVersaoAnteriorDocumento.CustomButton.Visible = false;
            this.txtVersaoAnteriorDocumento.Enabled = false;
            this.txtVersaoAnteriorDocumento.Lines = new string[0];
            this.txtVersaoAnteriorDocumento.Location = new System.Drawing.Point(406, 68);
            this.txtVersaoAnteriorDocumento.MaxLength = 32767;
            this.txtVersaoAnteriorDocumento.Name = "txtVersaoAnteriorDocumento";
            this.txtVersaoAnteriorDocumento.PasswordChar = '\0';
            this.txtVersaoAnteriorDocumento.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtVersaoAnteriorDocumento.SelectedText = "";
            this.txtVersaoAnteriorDocumento.SelectionLength = 0;
            this.txtVersaoAnteriorDocumento.SelectionStart = 0;
            this.txtVersaoAnteriorDocumento.ShortcutsEnabled = true;
            this.txtVersaoAnteriorDocumento.Size = new System.Drawing.Size(67, 20);
            this.txtVersaoAnteriorDocumento.TabIndex = 75;
            this.txtVersaoAnteriorDocumento.UseSelectable = true;
            this.txtVersaoAnteriorDocumento.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtVersaoAnteriorDocumento.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtVersaoAnteriorDocumento.TextChanged += new System.EventHandler(this.txtVersaoAnteriorDocumento_TextChanged);
            // 
            // cmbTipoDocumento
            // 
            this.cmbTipoDocumento.FormattingEnabled = true;
            this.cmbTipoDocumento.ItemHeight = 19;
            this.cmbTipoDocumento.Location = new System.Drawing.Point(12, 70);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.Size = new System.Drawing.Size(212, 25);
            this.cmbTipoDocumento.TabIndex = 73;
            this.cmbTipoDocumento.UseSelectable = true;
            this.cmbTipoDocumento.SelectedIndexChanged += new System.EventHandler(this.cmbTipoDocumento_SelectedIndexChanged);
            // 
            // txtDataEntrega
            // 
            this.txtDataEntrega.CustomButton.Image = null;
            this.txtDataEntrega.CustomButton.Location = new System.Drawing.Point(83, 2);
            this.txtDataEntrega.CustomButton.Name = "";
            this.txtDataEntrega.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtDataEntrega.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDataEntrega.CustomButton.TabIndex = 1;
            this.txtDataEntrega.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDataEntrega.CustomButton.UseSelectable = true;
            this.txtDataEntrega.CustomButton.Visible = false;
            this.txtDataEntrega.Enabled = false;
            this.txtDataEntrega.Lines = new string[0];
            this.txtDataEntrega.Location = new System.Drawing.Point(246, 116);
            this.txtDataEntrega.MaxLength = 32767;
            this.txtDataEntrega.Name = "txtDataEntrega";
            this.txtDataEntrega.PasswordChar = '\0';
            this.txtDataEntrega.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDataEntrega.SelectedText = "";
            this.txtDataEntrega.SelectionLength = 0;
            this.txtDataEntrega.SelectionStart = 0;
            this.txtDataEntrega.ShortcutsEnabled = true;
            this.txtDataEntrega.Size = new System.Drawing.Size(101, 20);
            this.txtDataEntrega.TabIndex = 78;
            this.txtDataEntrega.UseSelectable = true;
            this.txtDataEntrega.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtDataEntrega.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtDataEntrega.TextChanged += new System.EventHandler(this.txtDataEntrega_TextChanged);
            // 
            // lblVersaoAnteriorDocumento
            // 
            this.lblVersaoAnteriorDocumento.AutoSize = true;
            this.lblVersaoAnteriorDocumento.Location = new System.Drawing.Point(403, 51);
            this.lblVersaoAnteriorDocumento.Name = "lblVersaoAnteriorDocumento";
            this.lblVersaoAnteriorDocumento.Size = new System.Drawing.Size(50, 15);
            this.lblVersaoAnteriorDocumento.TabIndex = 82;
            this.lblVersaoAnteriorDocumento.Text = "VERSAO";
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.Location = new System.Drawing.Point(243, 50);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(72, 15);
            this.lblReferencia.TabIndex = 81;
            this.lblReferencia.Text = "REFERENCIA";
            // 
            // lblDataEntrega
            // 
            this.lblDataEntrega.AutoSize = true;
            this.lblDataEntrega.Location = new System.Drawing.Point(244, 99);
            this.lblDataEntrega.Name = "lblDataEntrega";
            this.lblDataEntrega.Size = new System.Drawing.Size(90, 15);
            this.lblDataEntrega.TabIndex = 83;
            this.lblDataEntrega.Text = "DATA ENTREGA";
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.Location = new System.Drawing.Point(11, 53);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(115, 15);
            this.lblTipoDocumento.TabIndex = 80;
            this.lblTipoDocumento.Text = "TIPO_DOCUEMENTO";
            // 
            // mtxtReferencia
            // 
            this.mtxtReferencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtReferencia.Enabled = false;
            this.mtxtReferencia.Location = new System.Drawing.Point(246, 68);
            this.mtxtReferencia.Mask = "00/00/0000";
            this.mtxtReferencia.Name = "mtxtReferencia";
            this.mtxtReferencia.ReadOnly = true;
            this.mtxtReferencia.Size = new System.Drawing.Size(109, 22);
            this.mtxtReferencia.TabIndex = 74;
            this.mtxtReferencia.ValidatingType = typeof(System.DateTime);
            this.mtxtReferencia.TextChanged += new System.EventHandler(this.mtxtReferencia_TextChanged);
            // 
            // tabFSE
            // 
            this.tabFSE.Controls.Add(this.tabPage1);
            this.tabFSE.Controls.Add(this.tabPage2);
            this.tabFSE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFSE.Location = new System.Drawing.Point(20, 175);
            this.tabFSE.Name = "tabFSE";
            this.tabFSE.SelectedIndex = 0;
            this.tabFSE.Size = new System.Drawing.Size(745, 534);
            this.tabFSE.TabIndex = 2;
            this.tabFSE.UseSelectable = true;
            this.tabFSE.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabFSE_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlMotivoReapresentacao);
            this.tabPage1.Controls.Add(this.gbxExerciciosSociais);
            this.tabPage1.Controls.Add(this.pnlTipoDocumento);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(737, 492);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "DADOS GERAIS";
            this.tabPage1.Value = null;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // pnlMotivoReapresentacao
            // 
            this.pnlMotivoReapresentacao.Controls.Add(this.groupBox1);
            this.pnlMotivoReapresentacao.Controls.Add(this.reportViewer1);
            this.pnlMotivoReapresentacao.Controls.Add(this.dgvMotivosReapresentacoesAnteriores);
            this.pnlMotivoReapresentacao.Controls.Add(this.txtNumeroExigencia);
            this.pnlMotivoReapresentacao.Controls.Add(this.lblMotivosReapresentacoesAnteriores);
            this.pnlMotivoReapresentacao.Controls.Add(this.lblNumeroExigencia);
            this.pnlMotivoReapresentacao.Controls.Add(this.cmbTipoApresentacao);
            this.pnlMotivoReapresentacao.Controls.Add(this.lblTipoApresentacao);
            this.pnlMotivoReapresentacao.HorizontalScrollbarBarColor = true;
            this.pnlMotivoReapresentacao.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlMotivoReapresentacao.HorizontalScrollbarSize = 10;
            this.pnlMotivoReapresentacao.Location = new System.Drawing.Point(305, 67);
            this.pnlMotivoReapresentacao.Name = "pnlMotivoReapresentacao";
            this.pnlMotivoReapresentacao.Size = new System.Drawing.Size(472, 424);
            this.pnlMotivoReapresentacao.TabIndex = 77;
            this.pnlMotivoReapresentacao.VerticalScrollbarBarColor = true;
            this.pnlMotivoReapresentacao.VerticalScrollbarHighlightOnWheel = false;
            this.pnlMotivoReapresentacao.VerticalScrollbarSize = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.lblProtocoloIpe);
            this.groupBox1.Controls.Add(this.txtProtocoloIpe);
            this.groupBox1.Controls.Add(this.dgvMotivosReapresentacoes);
            this.groupBox1.Controls.Add(this.txtMotivoReapresentacao);
            this.groupBox1.Controls.Add(this.lblMotivoReapresentacao);
            this.groupBox1.Location = new System.Drawing.Point(6, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 206);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            // 
            // lblProtocoloIpe
            // 
            this.lblProtocoloIpe.AutoSize = true;
            this.lblProtocoloIpe.BackColor = System.Drawing.Color.Transparent;
            this.lblProtocoloIpe.Location = new System.Drawing.Point(3, 16);
            this.lblProtocoloIpe.Name = "lblProtocoloIpe";
            this.lblProtocoloIpe.Size = new System.Drawing.Size(94, 15);
            this.lblProtocoloIpe.TabIndex = 36;
            this.lblProtocoloIpe.Text = "PROTOCOLO IPE";
            // 
            // txtProtocoloIpe
            // 
            this.txtProtocoloIpe.CustomButton.Image = null;
            this.txtProtocoloIpe.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.txtProtocoloIpe.CustomButton.Name = "";
            this.txtProtocoloIpe.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtProtocoloIpe.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProtocoloIpe.CustomButton.TabIndex = 1;
            this.txtProtocoloIpe.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProtocoloIpe.CustomButton.UseSelectable = true;
            this.txtProtocoloIpe.CustomButton.Visible = false;
            this.txtProtocoloIpe.Enabled = false;
            this.txtProtocoloIpe.Lines = new string[0];
            this.txtProtocoloIpe.Location = new System.Drawing.Point(6, 33);
            this.txtProtocoloIpe.MaxLength = 10;
            this.txtProtocoloIpe.Name = "txtProtocoloIpe";
            this.txtProtocoloIpe.PasswordChar = '\0';
            this.txtProtocoloIpe.ReadOnly = true;
            this.txtProtocoloIpe.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProtocoloIpe.SelectedText = "";
            this.txtProtocoloIpe.SelectionLength = 0;
            this.txtProtocoloIpe.SelectionStart = 0;
            this.txtProtocoloIpe.ShortcutsEnabled = true;
            this.txtProtocoloIpe.Size = new System.Drawing.Size(100, 20);
            this.txtProtocoloIpe.TabIndex = 13;
            this.txtProtocoloIpe.UseSelectable = true;
            this.txtProtocoloIpe.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtProtocoloIpe.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // dgvMotivosReapresentacoes
            // 
            this.dgvMotivosReapresentacoes.BackColor = System.Drawing.Color.Transparent;
            this.dgvMotivosReapresentacoes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvMotivosReapresentacoes.DataGridDataSource = null;
            this.dgvMotivosReapresentacoes.EstaCarregando = false;
            this.dgvMotivosReapresentacoes.Location = new System.Drawing.Point(6, 85);
            this.dgvMotivosReapresentacoes.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvMotivosReapresentacoes.Name = "dgvMotivosReapresentacoes";
            this.dgvMotivosReapresentacoes.Size = new System.Drawing.Size(448, 113);
            this.dgvMotivosReapresentacoes.TabIndex = 17;
            this.dgvMotivosReapresentacoes.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvMotivosReapresentacoes.UseSelectable = true;
            this.dgvMotivosReapresentacoes.BotaoIncluirClick += new System.EventHandler(this.dgvMotivosReapresentacoes_BotaoIncluirClick);
            this.dgvMotivosReapresentacoes.BotaoExcluirClick += new System.EventHandler(this.dgvMotivosReapresentacoes_BotaoExcluirClick);
            this.dgvMotivosReapresentacoes.BotaoSalvarClick += new System.EventHandler(this.dgvMotivosReapresentacoes_BotaoSalvarClick);
            this.dgvMotivosReapresentacoes.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvMotivosReapresentacoes_DataGridRowSelected);
            // 
            // txtMotivoReapresentacao
            // 
            this.txtMotivoReapresentacao.CustomButton.Image = null;
            this.txtMotivoReapresentacao.CustomButton.Location = new System.Drawing.Point(295, 2);
            this.txtMotivoReapresentacao.CustomButton.Name = "";
            this.txtMotivoReapresentacao.CustomButton.Size = new System.Drawing.Size(41, 41);
            this.txtMotivoReapresentacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMotivoReapresentacao.CustomButton.TabIndex = 1;
            this.txtMotivoReapresentacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMotivoReapresentacao.CustomButton.UseSelectable = true;
            this.txtMotivoReapresentacao.CustomButton.Visible = false;
            this.txtMotivoReapresentacao.Lines = new string[0];
            this.txtMotivoReapresentacao.Location = new System.Drawing.Point(113, 32);
            this.txtMotivoReapresentacao.MaxLength = 4000;
            this.txtMotivoReapresentacao.Multiline = true;
            this.txtMotivoReapresentacao.Name = "txtMotivoReapresentacao";
            this.txtMotivoReapresentacao.PasswordChar = '\0';
            this.txtMotivoReapresentacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMotivoReapresentacao.SelectedText = "";
            this.txtMotivoReapresentacao.SelectionLength = 0;
            this.txtMotivoReapresentacao.SelectionStart = 0;
            this.txtMotivoReapresentacao.ShortcutsEnabled = true;
            this.txtMotivoReapresentacao.Size = new System.Drawing.Size(339, 46);
            this.txtMotivoReapresentacao.TabIndex = 13;
            this.txtMotivoReapresentacao.UseSelectable = true;
            this.txtMotivoReapresentacao.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtMotivoReapresentacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblMotivoReapresentacao
            // 
            this.lblMotivoReapresentacao.AutoSize = true;
            this.lblMotivoReapresentacao.BackColor = System.Drawing.Color.Transparent;
            this.lblMotivoReapresentacao.Location = new System.Drawing.Point(113, 15);
            this.lblMotivoReapresentacao.Name = "lblMotivoReapresentacao";
            this.lblMotivoReapresentacao.Size = new System.Drawing.Size(154, 15);
            this.lblMotivoReapresentacao.TabIndex = 34;
            this.lblMotivoReapresentacao.Text = "MOTIVO REAPRESENTACAO";
            // 
            // reportViewer1
            // 
            this.reportViewer1.Location = new System.Drawing.Point(9, 279);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Remote;
            this.reportViewer1.ShowContextMenu = false;
            this.reportViewer1.ShowToolBar = false;
            this.reportViewer1.Size = new System.Drawing.Size(452, 135);
            this.reportViewer1.TabIndex = 40;
            // 
            // dgvMotivosReapresentacoesAnteriores
            // 
            this.dgvMotivosReapresentacoesAnteriores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMotivosReapresentacoesAnteriores.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMotivosReapresentacoesAnteriores.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMotivosReapresentacoesAnteriores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMotivosReapresentacoesAnteriores.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMotivosReapresentacoesAnteriores.Location = new System.Drawing.Point(9, 279);
            this.dgvMotivosReapresentacoesAnteriores.Name = "dgvMotivosReapresentacoesAnteriores";
            this.dgvMotivosReapresentacoesAnteriores.Size = new System.Drawing.Size(452, 135);
            this.dgvMotivosReapresentacoesAnteriores.TabIndex = 39;
            // 
            // txtNumeroExigencia
            // 
            this.txtNumeroExigencia.CustomButton.Image = null;
            this.txtNumeroExigencia.CustomButton.Location = new System.Drawing.Point(228, 2);
            this.txtNumeroExigencia.CustomButton.Name = "";
            this.txtNumeroExigencia.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtNumeroExigencia.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtNumeroExigencia.CustomButton.TabIndex = 1;
            this.txtNumeroExigencia.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtNumeroExigencia.CustomButton.UseSelectable = true;
            this.txtNumeroExigencia.CustomButton.Visible = false;
            this.txtNumeroExigencia.Enabled = false;
            this.txtNumeroExigencia.Lines = new string[0];
            this.txtNumeroExigencia.Location = new System.Drawing.Point(216, 27);
            this.txtNumeroExigencia.MaxLength = 50;
            this.txtNumeroExigencia.Name = "txtNumeroExigencia";
            this.txtNumeroExigencia.PasswordChar = '\0';
            this.txtNumeroExigencia.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNumeroExigencia.SelectedText = "";
            this.txtNumeroExigencia.SelectionLength = 0;
            this.txtNumeroExigencia.SelectionStart = 0;
            this.txtNumeroExigencia.ShortcutsEnabled = true;
            this.txtNumeroExigencia.Size = new System.Drawing.Size(246, 20);
            this.txtNumeroExigencia.TabIndex = 12;
            this.txtNumeroExigencia.UseSelectable = true;
            this.txtNumeroExigencia.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtNumeroExigencia.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtNumeroExigencia.Leave += new System.EventHandler(this.txtNumeroExigencia_Leave);
            // 
            // lblMotivosReapresentacoesAnteriores
            // 
            this.lblMotivosReapresentacoesAnteriores.AutoSize = true;
            this.lblMotivosReapresentacoesAnteriores.Location = new System.Drawing.Point(10, 262);
            this.lblMotivosReapresentacoesAnteriores.Name = "lblMotivosReapresentacoesAnteriores";
            this.lblMotivosReapresentacoesAnteriores.Size = new System.Drawing.Size(336, 15);
            this.lblMotivosReapresentacoesAnteriores.TabIndex = 35;
            this.lblMotivosReapresentacoesAnteriores.Text = "Objeto Alteração Cadastral ou Motivo Reapresentação Anteriores";
            // 
            // lblNumeroExigencia
            // 
            this.lblNumeroExigencia.AutoSize = true;
            this.lblNumeroExigencia.Location = new System.Drawing.Point(216, 8);
            this.lblNumeroExigencia.Name = "lblNumeroExigencia";
            this.lblNumeroExigencia.Size = new System.Drawing.Size(116, 15);
            this.lblNumeroExigencia.TabIndex = 21;
            this.lblNumeroExigencia.Text = "NUMERO EXIGENCIA";
            // 
            // cmbTipoApresentacao
            // 
            this.cmbTipoApresentacao.FormattingEnabled = true;
            this.cmbTipoApresentacao.ItemHeight = 19;
            this.cmbTipoApresentacao.Location = new System.Drawing.Point(7, 24);
            this.cmbTipoApresentacao.Name = "cmbTipoApresentacao";
            this.cmbTipoApresentacao.Size = new System.Drawing.Size(200, 25);
            this.cmbTipoApresentacao.TabIndex = 11;
            this.cmbTipoApresentacao.UseSelectable = true;
            this.cmbTipoApresentacao.SelectedIndexChanged += new System.EventHandler(this.cmbTipoApresentacao_SelectedIndexChanged);
            // 
            // lblTipoApresentacao
            // 
            this.lblTipoApresentacao.AutoSize = true;
            this.lblTipoApresentacao.Location = new System.Drawing.Point(10, 6);
            this.lblTipoApresentacao.Name = "lblTipoApresentacao";
            this.lblTipoApresentacao.Size = new System.Drawing.Size(124, 15);
            this.lblTipoApresentacao.TabIndex = 17;
            this.lblTipoApresentacao.Text = "Tipo Apresentação #23";
            // 
            // gbxExerciciosSociais
            // 
            this.gbxExerciciosSociais.BackColor = System.Drawing.Color.Transparent;
            this.gbxExerciciosSociais.Controls.Add(this.lblPeriodoSecuritizadora);
            this.gbxExerciciosSociais.Controls.Add(this.cmbPeriodoSecuritizadora);
            this.gbxExerciciosSociais.Controls.Add(this.gpbTrimestreAtual);
            this.gbxExerciciosSociais.Controls.Add(this.gpbExercicioSocial);
            this.gbxExerciciosSociais.Location = new System.Drawing.Point(6, 71);
            this.gbxExerciciosSociais.Name = "gbxExerciciosSociais";
            this.gbxExerciciosSociais.Size = new System.Drawing.Size(285, 209);
            this.gbxExerciciosSociais.TabIndex = 76;
            this.gbxExerciciosSociais.TabStop = false;
            this.gbxExerciciosSociais.Tag = "";
            // 
            // lblPeriodoSecuritizadora
            // 
            this.lblPeriodoSecuritizadora.AutoSize = true;
            this.lblPeriodoSecuritizadora.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriodoSecuritizadora.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblPeriodoSecuritizadora.Location = new System.Drawing.Point(15, 16);
            this.lblPeriodoSecuritizadora.Name = "lblPeriodoSecuritizadora";
            this.lblPeriodoSecuritizadora.Size = new System.Drawing.Size(96, 15);
            this.lblPeriodoSecuritizadora.TabIndex = 49;
            this.lblPeriodoSecuritizadora.Text = "Período FSE #98";
            // 
            // cmbPeriodoSecuritizadora
            // 
            this.cmbPeriodoSecuritizadora.FormattingEnabled = true;
            this.cmbPeriodoSecuritizadora.ItemHeight = 19;
            this.cmbPeriodoSecuritizadora.Location = new System.Drawing.Point(13, 34);
            this.cmbPeriodoSecuritizadora.Name = "cmbPeriodoSecuritizadora";
            this.cmbPeriodoSecuritizadora.Size = new System.Drawing.Size(219, 25);
            this.cmbPeriodoSecuritizadora.TabIndex = 6;
            this.cmbPeriodoSecuritizadora.UseSelectable = true;
            this.cmbPeriodoSecuritizadora.SelectedIndexChanged += new System.EventHandler(this.cmbPeriodoSecuritizadora_SelectedIndexChanged);
            // 
            // gpbTrimestreAtual
            // 
            this.gpbTrimestreAtual.Controls.Add(this.mtxtDataTerminoTrimestre);
            this.gpbTrimestreAtual.Controls.Add(this.mtxtDataInicioTrimestre);
            this.gpbTrimestreAtual.Controls.Add(this.lblDataTerminoTrimestre);
            this.gpbTrimestreAtual.Controls.Add(this.lblDataInicioTrimestre);
            this.gpbTrimestreAtual.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpbTrimestreAtual.Location = new System.Drawing.Point(14, 135);
            this.gpbTrimestreAtual.Name = "gpbTrimestreAtual";
            this.gpbTrimestreAtual.Size = new System.Drawing.Size(218, 62);
            this.gpbTrimestreAtual.TabIndex = 4;
            this.gpbTrimestreAtual.TabStop = false;
            this.gpbTrimestreAtual.Tag = "TRIMESTRE";
            this.gpbTrimestreAtual.Text = "TRIMESTRE ATUAL";
            // 
            // mtxtDataTerminoTrimestre
            // 
            this.mtxtDataTerminoTrimestre.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mtxtDataTerminoTrimestre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoTrimestre.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mtxtDataTerminoTrimestre.Location = new System.Drawing.Point(120, 34);
            this.mtxtDataTerminoTrimestre.Mask = "00/00/0000";
            this.mtxtDataTerminoTrimestre.Name = "mtxtDataTerminoTrimestre";
            this.mtxtDataTerminoTrimestre.Size = new System.Drawing.Size(83, 23);
            this.mtxtDataTerminoTrimestre.TabIndex = 10;
            this.mtxtDataTerminoTrimestre.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoTrimestre.Leave += new System.EventHandler(this.mtxtDataTerminoTrimestre_Leave);
            // 
            // mtxtDataInicioTrimestre
            // 
            this.mtxtDataInicioTrimestre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioTrimestre.Location = new System.Drawing.Point(9, 36);
            this.mtxtDataInicioTrimestre.Mask = "00/00/0000";
            this.mtxtDataInicioTrimestre.Name = "mtxtDataInicioTrimestre";
            this.mtxtDataInicioTrimestre.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataInicioTrimestre.TabIndex = 9;
            this.mtxtDataInicioTrimestre.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioTrimestre.Leave += new System.EventHandler(this.mtxtDataInicioTrimestre_Leave);
            // 
            // lblDataTerminoTrimestre
            // 
            this.lblDataTerminoTrimestre.AutoSize = true;
            this.lblDataTerminoTrimestre.BackColor = System.Drawing.Color.Transparent;
            this.lblDataTerminoTrimestre.Location = new System.Drawing.Point(117, 16);
            this.lblDataTerminoTrimestre.Name = "lblDataTerminoTrimestre";
            this.lblDataTerminoTrimestre.Size = new System.Drawing.Size(90, 15);
            this.lblDataTerminoTrimestre.TabIndex = 40;
            this.lblDataTerminoTrimestre.Tag = "DATA_TERMINO";
            this.lblDataTerminoTrimestre.Text = "DATA TERMINO";
            // 
            // lblDataInicioTrimestre
            // 
            this.lblDataInicioTrimestre.AutoSize = true;
            this.lblDataInicioTrimestre.BackColor = System.Drawing.Color.Transparent;
            this.lblDataInicioTrimestre.Location = new System.Drawing.Point(6, 16);
            this.lblDataInicioTrimestre.Name = "lblDataInicioTrimestre";
            this.lblDataInicioTrimestre.Size = new System.Drawing.Size(74, 15);
            this.lblDataInicioTrimestre.TabIndex = 39;
            this.lblDataInicioTrimestre.Tag = "DATA_INICIO";
            this.lblDataInicioTrimestre.Text = "DATA INICIO";
            // 
            // gpbExercicioSocial
            // 
            this.gpbExercicioSocial.Controls.Add(this.mtxtDataTerminoExSo);
            this.gpbExercicioSocial.Controls.Add(this.mtxtDataInicioExSo);
            this.gpbExercicioSocial.Controls.Add(this.lblDataTerminoExso);
            this.gpbExercicioSocial.Controls.Add(this.lblDataInicioExso);
            this.gpbExercicioSocial.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpbExercicioSocial.Location = new System.Drawing.Point(14, 67);
            this.gpbExercicioSocial.Name = "gpbExercicioSocial";
            this.gpbExercicioSocial.Size = new System.Drawing.Size(218, 62);
            this.gpbExercicioSocial.TabIndex = 3;
            this.gpbExercicioSocial.TabStop = false;
            this.gpbExercicioSocial.Tag = "EXERCICIO";
            this.gpbExercicioSocial.Text = "EXSO EM CURSO";
            // 
            // mtxtDataTerminoExSo
            // 
            this.mtxtDataTerminoExSo.BackColor = System.Drawing.Color.White;
            this.mtxtDataTerminoExSo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoExSo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mtxtDataTerminoExSo.Location = new System.Drawing.Point(120, 34);
            this.mtxtDataTerminoExSo.Mask = "00/00/0000";
            this.mtxtDataTerminoExSo.Name = "mtxtDataTerminoExSo";
            this.mtxtDataTerminoExSo.Size = new System.Drawing.Size(83, 23);
            this.mtxtDataTerminoExSo.TabIndex = 8;
            this.mtxtDataTerminoExSo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoExSo.Leave += new System.EventHandler(this.mtxtDataTerminoExSo_Leave);
            // 
            // mtxtDataInicioExSo
            // 
            this.mtxtDataInicioExSo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioExSo.Location = new System.Drawing.Point(9, 36);
            this.mtxtDataInicioExSo.Mask = "00/00/0000";
            this.mtxtDataInicioExSo.Name = "mtxtDataInicioExSo";
            this.mtxtDataInicioExSo.Size = new System.Drawing.Size(83, 22);
            this.mtxtDataInicioExSo.TabIndex = 7;
            this.mtxtDataInicioExSo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioExSo.Leave += new System.EventHandler(this.mtxtDataInicioExSo_Leave);
            // 
            // lblDataTerminoExso
            // 
            this.lblDataTerminoExso.AutoSize = true;
            this.lblDataTerminoExso.BackColor = System.Drawing.Color.Transparent;
            this.lblDataTerminoExso.Location = new System.Drawing.Point(117, 16);
            this.lblDataTerminoExso.Name = "lblDataTerminoExso";
            this.lblDataTerminoExso.Size = new System.Drawing.Size(90, 15);
            this.lblDataTerminoExso.TabIndex = 40;
            this.lblDataTerminoExso.Tag = "DATA_TERMINO";
            this.lblDataTerminoExso.Text = "DATA TERMINO";
            // 
            // lblDataInicioExso
            // 
            this.lblDataInicioExso.AutoSize = true;
            this.lblDataInicioExso.BackColor = System.Drawing.Color.Transparent;
            this.lblDataInicioExso.Location = new System.Drawing.Point(6, 16);
            this.lblDataInicioExso.Name = "lblDataInicioExso";
            this.lblDataInicioExso.Size = new System.Drawing.Size(74, 15);
            this.lblDataInicioExso.TabIndex = 39;
            this.lblDataInicioExso.Tag = "DATA_INICIO";
            this.lblDataInicioExso.Text = "DATA INICIO";
            // 
            // pnlTipoDocumento
            // 
            this.pnlTipoDocumento.Controls.Add(this.lblMoeda);
            this.pnlTipoDocumento.Controls.Add(this.lblEscalaMoeda);
            this.pnlTipoDocumento.Controls.Add(this.lblEscalaQuantidade);
            this.pnlTipoDocumento.Controls.Add(this.cmbMoeda);
            this.pnlTipoDocumento.Controls.Add(this.cmbEscalaMoeda);
            this.pnlTipoDocumento.Controls.Add(this.cmbEscalaQuantidade);
            this.pnlTipoDocumento.HorizontalScrollbarBarColor = true;
            this.pnlTipoDocumento.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlTipoDocumento.HorizontalScrollbarSize = 10;
            this.pnlTipoDocumento.Location = new System.Drawing.Point(6, 6);
            this.pnlTipoDocumento.Name = "pnlTipoDocumento";
            this.pnlTipoDocumento.Size = new System.Drawing.Size(771, 55);
            this.pnlTipoDocumento.TabIndex = 75;
            this.pnlTipoDocumento.VerticalScrollbarBarColor = true;
            this.pnlTipoDocumento.VerticalScrollbarHighlightOnWheel = false;
            this.pnlTipoDocumento.VerticalScrollbarSize = 10;
            // 
            // lblMoeda
            // 
            this.lblMoeda.AutoSize = true;
            this.lblMoeda.Location = new System.Drawing.Point(2, 8);
            this.lblMoeda.Name = "lblMoeda";
            this.lblMoeda.Size = new System.Drawing.Size(59, 15);
            this.lblMoeda.TabIndex = 14;
            this.lblMoeda.Text = "Moeda #1";
            // 
            // lblEscalaMoeda
            // 
            this.lblEscalaMoeda.AutoSize = true;
            this.lblEscalaMoeda.Location = new System.Drawing.Point(141, 8);
            this.lblEscalaMoeda.Name = "lblEscalaMoeda";
            this.lblEscalaMoeda.Size = new System.Drawing.Size(92, 15);
            this.lblEscalaMoeda.TabIndex = 15;
            this.lblEscalaMoeda.Text = "Escala Moeda #2";
            // 
            // lblEscalaQuantidade
            // 
            this.lblEscalaQuantidade.AutoSize = true;
            this.lblEscalaQuantidade.Location = new System.Drawing.Point(279, 8);
            this.lblEscalaQuantidade.Name = "lblEscalaQuantidade";
            this.lblEscalaQuantidade.Size = new System.Drawing.Size(115, 15);
            this.lblEscalaQuantidade.TabIndex = 16;
            this.lblEscalaQuantidade.Text = "Escala Quantidade #3";
            // 
            // cmbMoeda
            // 
            this.cmbMoeda.FormattingEnabled = true;
            this.cmbMoeda.ItemHeight = 19;
            this.cmbMoeda.Location = new System.Drawing.Point(3, 26);
            this.cmbMoeda.Name = "cmbMoeda";
            this.cmbMoeda.Size = new System.Drawing.Size(124, 25);
            this.cmbMoeda.TabIndex = 3;
            this.cmbMoeda.UseSelectable = true;
            this.cmbMoeda.SelectedIndexChanged += new System.EventHandler(this.cmbMoeda_SelectedIndexChanged);
            // 
            // cmbEscalaMoeda
            // 
            this.cmbEscalaMoeda.FormattingEnabled = true;
            this.cmbEscalaMoeda.ItemHeight = 19;
            this.cmbEscalaMoeda.Location = new System.Drawing.Point(145, 26);
            this.cmbEscalaMoeda.Name = "cmbEscalaMoeda";
            this.cmbEscalaMoeda.Size = new System.Drawing.Size(124, 25);
            this.cmbEscalaMoeda.TabIndex = 4;
            this.cmbEscalaMoeda.UseSelectable = true;
            this.cmbEscalaMoeda.SelectedIndexChanged += new System.EventHandler(this.cmbEscalaMoeda_SelectedIndexChanged);
            // 
            // cmbEscalaQuantidade
            // 
            this.cmbEscalaQuantidade.FormattingEnabled = true;
            this.cmbEscalaQuantidade.ItemHeight = 19;
            this.cmbEscalaQuantidade.Location = new System.Drawing.Point(280, 26);
            this.cmbEscalaQuantidade.Name = "cmbEscalaQuantidade";
            this.cmbEscalaQuantidade.Size = new System.Drawing.Size(161, 25);
            this.cmbEscalaQuantidade.TabIndex = 5;
            this.cmbEscalaQuantidade.UseSelectable = true;
            this.cmbEscalaQuantidade.SelectedIndexChanged += new System.EventHandler(this.cmbEscalaQuantidade_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gdvEmissaoSerie);
            this.tabPage2.Controls.Add(this.panel14);
            this.tabPage2.Controls.Add(this.panel13);
            this.tabPage2.Controls.Add(this.panel12);
            this.tabPage2.Controls.Add(this.panel11);
            this.tabPage2.Controls.Add(this.panel10);
            this.tabPage2.Controls.Add(this.panel8);
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Controls.Add(this.panel9);
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.HorizontalScrollbarBarColor = true;
            this.tabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage2.HorizontalScrollbarSize = 10;
            this.tabPage2.Location = new System.Drawing.Point(4, 35);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(737, 495);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "CADASTRO EMISSAO SERIE";
            this.tabPage2.Value = null;
            this.tabPage2.VerticalScrollbarBarColor = true;
            this.tabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage2.VerticalScrollbarSize = 10;
            // 
            // gdvEmissaoSerie
            // 
            this.gdvEmissaoSerie.BackColor = System.Drawing.Color.Transparent;
            this.gdvEmissaoSerie.DataGridDataSource = null;
            this.gdvEmissaoSerie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdvEmissaoSerie.EstaCarregando = false;
            this.gdvEmissaoSerie.Location = new System.Drawing.Point(3, 350);
            this.gdvEmissaoSerie.MensagemErro = "CERTEZA_EXCLUIR";
            this.gdvEmissaoSerie.Name = "gdvEmissaoSerie";
            this.gdvEmissaoSerie.Size = new System.Drawing.Size(731, 142);
            this.gdvEmissaoSerie.TabIndex = 170;
            this.gdvEmissaoSerie.TituloMensagemErro = "EXCLUIR_ITEM";
            this.gdvEmissaoSerie.UseSelectable = true;
            this.gdvEmissaoSerie.BotaoIncluirClick += new System.EventHandler(this.gdvEmissaoSerie_BotaoIncluirClick);
            this.gdvEmissaoSerie.BotaoExcluirClick += new System.EventHandler(this.gdvEmissaoSerie_BotaoExcluirClick);
            this.gdvEmissaoSerie.BotaoSalvarClick += new System.EventHandler(this.gdvEmissaoSerie_BotaoSalvarClick);
            this.gdvEmissaoSerie.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gdvEmissaoSerie_DataGridRowSelected);
            // 
            // panel14
            // 
            this.panel14.AutoSize = true;
            this.panel14.Controls.Add(this.btnAdicionarEmissao);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.HorizontalScrollbarBarColor = true;
            this.panel14.HorizontalScrollbarHighlightOnWheel = false;
            this.panel14.HorizontalScrollbarSize = 10;
            this.panel14.Location = new System.Drawing.Point(3, 323);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(731, 27);
            this.panel14.TabIndex = 180;
            this.panel14.VerticalScrollbarBarColor = true;
            this.panel14.VerticalScrollbarHighlightOnWheel = false;
            this.panel14.VerticalScrollbarSize = 10;
            // 
            // btnAdicionarEmissao
            // 
            this.btnAdicionarEmissao.Enabled = false;
            this.btnAdicionarEmissao.Location = new System.Drawing.Point(602, 1);
            this.btnAdicionarEmissao.Name = "btnAdicionarEmissao";
            this.btnAdicionarEmissao.Size = new System.Drawing.Size(128, 23);
            this.btnAdicionarEmissao.TabIndex = 149;
            this.btnAdicionarEmissao.Text = "ADICIONAR_EMISSAO";
            this.btnAdicionarEmissao.Visible = false;
            this.btnAdicionarEmissao.Click += new System.EventHandler(this.btnAdicionarEmissao_Click);
            // 
            // panel13
            // 
            this.panel13.AutoSize = true;
            this.panel13.Controls.Add(this.txtSerie_9);
            this.panel13.Controls.Add(this.txtEmissao_9);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.HorizontalScrollbarBarColor = true;
            this.panel13.HorizontalScrollbarHighlightOnWheel = false;
            this.panel13.HorizontalScrollbarSize = 10;
            this.panel13.Location = new System.Drawing.Point(3, 297);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(731, 26);
            this.panel13.TabIndex = 178;
            this.panel13.VerticalScrollbarBarColor = true;
            this.panel13.VerticalScrollbarHighlightOnWheel = false;
            this.panel13.VerticalScrollbarSize = 10;
            // 
            // txtSerie_9
            // 
            this.txtSerie_9.CustomButton.Image = null;
            this.txtSerie_9.CustomButton.Location = new System.Drawing.Point(471, 2);
            this.txtSerie_9.CustomButton.Name = "";
            this.txtSerie_9.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie_9.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie_9.CustomButton.TabIndex = 1;
            this.txtSerie_9.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie_9.CustomButton.UseSelectable = true;
            this.txtSerie_9.CustomButton.Visible = false;
            this.txtSerie_9.Lines = new string[0];
            this.txtSerie_9.Location = new System.Drawing.Point(155, 3);
            this.txtSerie_9.MaxLength = 100;
            this.txtSerie_9.Name = "txtSerie_9";
            this.txtSerie_9.PasswordChar = '\0';
            this.txtSerie_9.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie_9.SelectedText = "";
            this.txtSerie_9.SelectionLength = 0;
            this.txtSerie_9.SelectionStart = 0;
            this.txtSerie_9.Serie = true;
            this.txtSerie_9.ShortcutsEnabled = true;
            this.txtSerie_9.Size = new System.Drawing.Size(489, 20);
            this.txtSerie_9.TabIndex = 36;
            this.txtSerie_9.UseSelectable = true;
            this.txtSerie_9.Visible = false;
            this.txtSerie_9.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie_9.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSerie_9.Leave += new System.EventHandler(this.txtSerie_9_Leave);
            // 
            // txtEmissao_9
            // 
            this.txtEmissao_9.CustomButton.Image = null;
            this.txtEmissao_9.CustomButton.Location = new System.Drawing.Point(122, 2);
            this.txtEmissao_9.CustomButton.Name = "";
            this.txtEmissao_9.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao_9.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao_9.CustomButton.TabIndex = 1;
            this.txtEmissao_9.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao_9.CustomButton.UseSelectable = true;
            this.txtEmissao_9.CustomButton.Visible = false;
            this.txtEmissao_9.Lines = new string[0];
            this.txtEmissao_9.Location = new System.Drawing.Point(9, 3);
            this.txtEmissao_9.MaxLength = 100;
            this.txtEmissao_9.Name = "txtEmissao_9";
            this.txtEmissao_9.PasswordChar = '\0';
            this.txtEmissao_9.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao_9.SelectedText = "";
            this.txtEmissao_9.SelectionLength = 0;
            this.txtEmissao_9.SelectionStart = 0;
            this.txtEmissao_9.Serie = false;
            this.txtEmissao_9.ShortcutsEnabled = true;
            this.txtEmissao_9.Size = new System.Drawing.Size(140, 20);
            this.txtEmissao_9.TabIndex = 35;
            this.txtEmissao_9.UseSelectable = true;
            this.txtEmissao_9.Visible = false;
            this.txtEmissao_9.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao_9.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmissao_9.Leave += new System.EventHandler(this.txtEmissao_9_Leave);
            // 
            // panel12
            // 
            this.panel12.AutoSize = true;
            this.panel12.Controls.Add(this.txtSerie_8);
            this.panel12.Controls.Add(this.txtEmissao_8);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.HorizontalScrollbarBarColor = true;
            this.panel12.HorizontalScrollbarHighlightOnWheel = false;
            this.panel12.HorizontalScrollbarSize = 10;
            this.panel12.Location = new System.Drawing.Point(3, 271);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(731, 26);
            this.panel12.TabIndex = 177;
            this.panel12.VerticalScrollbarBarColor = true;
            this.panel12.VerticalScrollbarHighlightOnWheel = false;
            this.panel12.VerticalScrollbarSize = 10;
            // 
            // txtSerie_8
            // 
            this.txtSerie_8.CustomButton.Image = null;
            this.txtSerie_8.CustomButton.Location = new System.Drawing.Point(471, 2);
            this.txtSerie_8.CustomButton.Name = "";
            this.txtSerie_8.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie_8.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie_8.CustomButton.TabIndex = 1;
            this.txtSerie_8.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie_8.CustomButton.UseSelectable = true;
            this.txtSerie_8.CustomButton.Visible = false;
            this.txtSerie_8.Lines = new string[0];
            this.txtSerie_8.Location = new System.Drawing.Point(155, 3);
            this.txtSerie_8.MaxLength = 100;
            this.txtSerie_8.Name = "txtSerie_8";
            this.txtSerie_8.PasswordChar = '\0';
            this.txtSerie_8.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie_8.SelectedText = "";
            this.txtSerie_8.SelectionLength = 0;
            this.txtSerie_8.SelectionStart = 0;
            this.txtSerie_8.Serie = true;
            this.txtSerie_8.ShortcutsEnabled = true;
            this.txtSerie_8.Size = new System.Drawing.Size(489, 20);
            this.txtSerie_8.TabIndex = 34;
            this.txtSerie_8.UseSelectable = true;
            this.txtSerie_8.Visible = false;
            this.txtSerie_8.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie_8.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSerie_8.Leave += new System.EventHandler(this.txtSerie_8_Leave);
            // 
            // txtEmissao_8
            // 
            this.txtEmissao_8.CustomButton.Image = null;
            this.txtEmissao_8.CustomButton.Location = new System.Drawing.Point(122, 2);
            this.txtEmissao_8.CustomButton.Name = "";
            this.txtEmissao_8.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao_8.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao_8.CustomButton.TabIndex = 1;
            this.txtEmissao_8.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao_8.CustomButton.UseSelectable = true;
            this.txtEmissao_8.CustomButton.Visible = false;
            this.txtEmissao_8.Lines = new string[0];
            this.txtEmissao_8.Location = new System.Drawing.Point(9, 3);
            this.txtEmissao_8.MaxLength = 100;
            this.txtEmissao_8.Name = "txtEmissao_8";
            this.txtEmissao_8.PasswordChar = '\0';
            this.txtEmissao_8.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao_8.SelectedText = "";
            this.txtEmissao_8.SelectionLength = 0;
            this.txtEmissao_8.SelectionStart = 0;
            this.txtEmissao_8.Serie = false;
            this.txtEmissao_8.ShortcutsEnabled = true;
            this.txtEmissao_8.Size = new System.Drawing.Size(140, 20);
            this.txtEmissao_8.TabIndex = 33;
            this.txtEmissao_8.UseSelectable = true;
            this.txtEmissao_8.Visible = false;
            this.txtEmissao_8.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao_8.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmissao_8.Leave += new System.EventHandler(this.txtEmissao_8_Leave);
            // 
            // panel11
            // 
            this.panel11.AutoSize = true;
            this.panel11.Controls.Add(this.txtSerie_7);
            this.panel11.Controls.Add(this.txtEmissao_7);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.HorizontalScrollbarBarColor = true;
            this.panel11.HorizontalScrollbarHighlightOnWheel = false;
            this.panel11.HorizontalScrollbarSize = 10;
            this.panel11.Location = new System.Drawing.Point(3, 245);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(731, 26);
            this.panel11.TabIndex = 176;
            this.panel11.VerticalScrollbarBarColor = true;
            this.panel11.VerticalScrollbarHighlightOnWheel = false;
            this.panel11.VerticalScrollbarSize = 10;
            // 
            // txtSerie_7
            // 
            this.txtSerie_7.CustomButton.Image = null;
            this.txtSerie_7.CustomButton.Location = new System.Drawing.Point(471, 2);
            this.txtSerie_7.CustomButton.Name = "";
            this.txtSerie_7.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie_7.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie_7.CustomButton.TabIndex = 1;
            this.txtSerie_7.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie_7.CustomButton.UseSelectable = true;
            this.txtSerie_7.CustomButton.Visible = false;
            this.txtSerie_7.Lines = new string[0];
            this.txtSerie_7.Location = new System.Drawing.Point(155, 3);
            this.txtSerie_7.MaxLength = 100;
            this.txtSerie_7.Name = "txtSerie_7";
            this.txtSerie_7.PasswordChar = '\0';
            this.txtSerie_7.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie_7.SelectedText = "";
            this.txtSerie_7.SelectionLength = 0;
            this.txtSerie_7.SelectionStart = 0;
            this.txtSerie_7.Serie = true;
            this.txtSerie_7.ShortcutsEnabled = true;
            this.txtSerie_7.Size = new System.Drawing.Size(489, 20);
            this.txtSerie_7.TabIndex = 32;
            this.txtSerie_7.UseSelectable = true;
            this.txtSerie_7.Visible = false;
            this.txtSerie_7.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie_7.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSerie_7.Leave += new System.EventHandler(this.txtSerie_7_Leave);
            // 
            // txtEmissao_7
            // 
            this.txtEmissao_7.CustomButton.Image = null;
            this.txtEmissao_7.CustomButton.Location = new System.Drawing.Point(122, 2);
            this.txtEmissao_7.CustomButton.Name = "";
            this.txtEmissao_7.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao_7.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao_7.CustomButton.TabIndex = 1;
            this.txtEmissao_7.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao_7.CustomButton.UseSelectable = true;
            this.txtEmissao_7.CustomButton.Visible = false;
            this.txtEmissao_7.Lines = new string[0];
            this.txtEmissao_7.Location = new System.Drawing.Point(9, 3);
            this.txtEmissao_7.MaxLength = 100;
            this.txtEmissao_7.Name = "txtEmissao_7";
            this.txtEmissao_7.PasswordChar = '\0';
            this.txtEmissao_7.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao_7.SelectedText = "";
            this.txtEmissao_7.SelectionLength = 0;
            this.txtEmissao_7.SelectionStart = 0;
            this.txtEmissao_7.Serie = false;
            this.txtEmissao_7.ShortcutsEnabled = true;
            this.txtEmissao_7.Size = new System.Drawing.Size(140, 20);
            this.txtEmissao_7.TabIndex = 31;
            this.txtEmissao_7.UseSelectable = true;
            this.txtEmissao_7.Visible = false;
            this.txtEmissao_7.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao_7.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmissao_7.Leave += new System.EventHandler(this.txtEmissao_7_Leave);
            // 
            // panel10
            // 
            this.panel10.AutoSize = true;
            this.panel10.Controls.Add(this.txtSerie_6);
            this.panel10.Controls.Add(this.txtEmissao_6);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.HorizontalScrollbarBarColor = true;
            this.panel10.HorizontalScrollbarHighlightOnWheel = false;
            this.panel10.HorizontalScrollbarSize = 10;
            this.panel10.Location = new System.Drawing.Point(3, 219);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(731, 26);
            this.panel10.TabIndex = 175;
            this.panel10.VerticalScrollbarBarColor = true;
            this.panel10.VerticalScrollbarHighlightOnWheel = false;
            this.panel10.VerticalScrollbarSize = 10;
            // 
            // txtSerie_6
            // 
            this.txtSerie_6.CustomButton.Image = null;
            this.txtSerie_6.CustomButton.Location = new System.Drawing.Point(471, 2);
            this.txtSerie_6.CustomButton.Name = "";
            this.txtSerie_6.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie_6.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie_6.CustomButton.TabIndex = 1;
            this.txtSerie_6.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie_6.CustomButton.UseSelectable = true;
            this.txtSerie_6.CustomButton.Visible = false;
            this.txtSerie_6.Lines = new string[0];
            this.txtSerie_6.Location = new System.Drawing.Point(155, 3);
            this.txtSerie_6.MaxLength = 100;
            this.txtSerie_6.Name = "txtSerie_6";
            this.txtSerie_6.PasswordChar = '\0';
            this.txtSerie_6.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie_6.SelectedText = "";
            this.txtSerie_6.SelectionLength = 0;
            this.txtSerie_6.SelectionStart = 0;
            this.txtSerie_6.Serie = true;
            this.txtSerie_6.ShortcutsEnabled = true;
            this.txtSerie_6.Size = new System.Drawing.Size(489, 20);
            this.txtSerie_6.TabIndex = 30;
            this.txtSerie_6.UseSelectable = true;
            this.txtSerie_6.Visible = false;
            this.txtSerie_6.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie_6.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSerie_6.Leave += new System.EventHandler(this.txtSerie_6_Leave);
            // 
            // txtEmissao_6
            // 
            this.txtEmissao_6.CustomButton.Image = null;
            this.txtEmissao_6.CustomButton.Location = new System.Drawing.Point(122, 2);
            this.txtEmissao_6.CustomButton.Name = "";
            this.txtEmissao_6.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao_6.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao_6.CustomButton.TabIndex = 1;
            this.txtEmissao_6.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao_6.CustomButton.UseSelectable = true;
            this.txtEmissao_6.CustomButton.Visible = false;
            this.txtEmissao_6.Lines = new string[0];
            this.txtEmissao_6.Location = new System.Drawing.Point(9, 3);
            this.txtEmissao_6.MaxLength = 100;
            this.txtEmissao_6.Name = "txtEmissao_6";
            this.txtEmissao_6.PasswordChar = '\0';
            this.txtEmissao_6.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao_6.SelectedText = "";
            this.txtEmissao_6.SelectionLength = 0;
            this.txtEmissao_6.SelectionStart = 0;
            this.txtEmissao_6.Serie = false;
            this.txtEmissao_6.ShortcutsEnabled = true;
            this.txtEmissao_6.Size = new System.Drawing.Size(140, 20);
            this.txtEmissao_6.TabIndex = 29;
            this.txtEmissao_6.UseSelectable = true;
            this.txtEmissao_6.Visible = false;
            this.txtEmissao_6.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao_6.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmissao_6.Leave += new System.EventHandler(this.txtEmissao_6_Leave);
            // 
            // panel8
            // 
            this.panel8.AutoSize = true;
            this.panel8.Controls.Add(this.txtSerie_5);
            this.panel8.Controls.Add(this.txtEmissao_5);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.HorizontalScrollbarBarColor = true;
            this.panel8.HorizontalScrollbarHighlightOnWheel = false;
            this.panel8.HorizontalScrollbarSize = 10;
            this.panel8.Location = new System.Drawing.Point(3, 193);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(731, 26);
            this.panel8.TabIndex = 174;
            this.panel8.VerticalScrollbarBarColor = true;
            this.panel8.VerticalScrollbarHighlightOnWheel = false;
            this.panel8.VerticalScrollbarSize = 10;
            // 
            // txtSerie_5
            // 
            this.txtSerie_5.CustomButton.Image = null;
            this.txtSerie_5.CustomButton.Location = new System.Drawing.Point(471, 2);
            this.txtSerie_5.CustomButton.Name = "";
            this.txtSerie_5.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie_5.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie_5.CustomButton.TabIndex = 1;
            this.txtSerie_5.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie_5.CustomButton.UseSelectable = true;
            this.txtSerie_5.CustomButton.Visible = false;
            this.txtSerie_5.Lines = new string[0];
            this.txtSerie_5.Location = new System.Drawing.Point(155, 3);
            this.txtSerie_5.MaxLength = 100;
            this.txtSerie_5.Name = "txtSerie_5";
            this.txtSerie_5.PasswordChar = '\0';
            this.txtSerie_5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie_5.SelectedText = "";
            this.txtSerie_5.SelectionLength = 0;
            this.txtSerie_5.SelectionStart = 0;
            this.txtSerie_5.Serie = true;
            this.txtSerie_5.ShortcutsEnabled = true;
            this.txtSerie_5.Size = new System.Drawing.Size(489, 20);
            this.txtSerie_5.TabIndex = 28;
            this.txtSerie_5.UseSelectable = true;
            this.txtSerie_5.Visible = false;
            this.txtSerie_5.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie_5.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSerie_5.Leave += new System.EventHandler(this.txtSerie_5_Leave);
            // 
            // txtEmissao_5
            // 
            this.txtEmissao_5.CustomButton.Image = null;
            this.txtEmissao_5.CustomButton.Location = new System.Drawing.Point(122, 2);
            this.txtEmissao_5.CustomButton.Name = "";
            this.txtEmissao_5.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao_5.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao_5.CustomButton.TabIndex = 1;
            this.txtEmissao_5.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao_5.CustomButton.UseSelectable = true;
            this.txtEmissao_5.CustomButton.Visible = false;
            this.txtEmissao_5.Lines = new string[0];
            this.txtEmissao_5.Location = new System.Drawing.Point(9, 3);
            this.txtEmissao_5.MaxLength = 100;
            this.txtEmissao_5.Name = "txtEmissao_5";
            this.txtEmissao_5.PasswordChar = '\0';
            this.txtEmissao_5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao_5.SelectedText = "";
            this.txtEmissao_5.SelectionLength = 0;
            this.txtEmissao_5.SelectionStart = 0;
            this.txtEmissao_5.Serie = false;
            this.txtEmissao_5.ShortcutsEnabled = true;
            this.txtEmissao_5.Size = new System.Drawing.Size(140, 20);
            this.txtEmissao_5.TabIndex = 27;
            this.txtEmissao_5.UseSelectable = true;
            this.txtEmissao_5.Visible = false;
            this.txtEmissao_5.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao_5.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmissao_5.Leave += new System.EventHandler(this.txtEmissao_5_Leave);
            // 
            // panel7
            // 
            this.panel7.AutoSize = true;
            this.panel7.Controls.Add(this.txtSerie_4);
            this.panel7.Controls.Add(this.txtEmissao_4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.HorizontalScrollbarBarColor = true;
            this.panel7.HorizontalScrollbarHighlightOnWheel = false;
            this.panel7.HorizontalScrollbarSize = 10;
            this.panel7.Location = new System.Drawing.Point(3, 167);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(731, 26);
            this.panel7.TabIndex = 173;
            this.panel7.VerticalScrollbarBarColor = true;
            this.panel7.VerticalScrollbarHighlightOnWheel = false;
            this.panel7.VerticalScrollbarSize = 10;
            // 
            // txtSerie_4
            // 
            this.txtSerie_4.CustomButton.Image = null;
            this.txtSerie_4.CustomButton.Location = new System.Drawing.Point(471, 2);
            this.txtSerie_4.CustomButton.Name = "";
            this.txtSerie_4.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie_4.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie_4.CustomButton.TabIndex = 1;
            this.txtSerie_4.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie_4.CustomButton.UseSelectable = true;
            this.txtSerie_4.CustomButton.Visible = false;
            this.txtSerie_4.Lines = new string[0];
            this.txtSerie_4.Location = new System.Drawing.Point(155, 3);
            this.txtSerie_4.MaxLength = 100;
            this.txtSerie_4.Name = "txtSerie_4";
            this.txtSerie_4.PasswordChar = '\0';
            this.txtSerie_4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie_4.SelectedText = "";
            this.txtSerie_4.SelectionLength = 0;
            this.txtSerie_4.SelectionStart = 0;
            this.txtSerie_4.Serie = true;
            this.txtSerie_4.ShortcutsEnabled = true;
            this.txtSerie_4.Size = new System.Drawing.Size(489, 20);
            this.txtSerie_4.TabIndex = 26;
            this.txtSerie_4.UseSelectable = true;
            this.txtSerie_4.Visible = false;
            this.txtSerie_4.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie_4.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSerie_4.Leave += new System.EventHandler(this.txtSerie_4_Leave);
            // 
            // txtEmissao_4
            // 
            this.txtEmissao_4.CustomButton.Image = null;
            this.txtEmissao_4.CustomButton.Location = new System.Drawing.Point(122, 2);
            this.txtEmissao_4.CustomButton.Name = "";
            this.txtEmissao_4.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao_4.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao_4.CustomButton.TabIndex = 1;
            this.txtEmissao_4.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao_4.CustomButton.UseSelectable = true;
            this.txtEmissao_4.CustomButton.Visible = false;
            this.txtEmissao_4.Lines = new string[0];
            this.txtEmissao_4.Location = new System.Drawing.Point(9, 3);
            this.txtEmissao_4.MaxLength = 100;
            this.txtEmissao_4.Name = "txtEmissao_4";
            this.txtEmissao_4.PasswordChar = '\0';
            this.txtEmissao_4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao_4.SelectedText = "";
            this.txtEmissao_4.SelectionLength = 0;
            this.txtEmissao_4.SelectionStart = 0;
            this.txtEmissao_4.Serie = false;
            this.txtEmissao_4.ShortcutsEnabled = true;
            this.txtEmissao_4.Size = new System.Drawing.Size(140, 20);
            this.txtEmissao_4.TabIndex = 25;
            this.txtEmissao_4.UseSelectable = true;
            this.txtEmissao_4.Visible = false;
            this.txtEmissao_4.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao_4.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmissao_4.Leave += new System.EventHandler(this.txtEmissao_4_Leave);
            // 
            // panel6
            // 
            this.panel6.AutoSize = true;
            this.panel6.Controls.Add(this.txtSerie_3);
            this.panel6.Controls.Add(this.txtEmissao_3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.HorizontalScrollbarBarColor = true;
            this.panel6.HorizontalScrollbarHighlightOnWheel = false;
            this.panel6.HorizontalScrollbarSize = 10;
            this.panel6.Location = new System.Drawing.Point(3, 141);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(731, 26);
            this.panel6.TabIndex = 172;
            this.panel6.VerticalScrollbarBarColor = true;
            this.panel6.VerticalScrollbarHighlightOnWheel = false;
            this.panel6.VerticalScrollbarSize = 10;
            // 
            // txtSerie_3
            // 
            this.txtSerie_3.CustomButton.Image = null;
            this.txtSerie_3.CustomButton.Location = new System.Drawing.Point(471, 2);
            this.txtSerie_3.CustomButton.Name = "";
            this.txtSerie_3.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie_3.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie_3.CustomButton.TabIndex = 1;
            this.txtSerie_3.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie_3.CustomButton.UseSelectable = true;
            this.txtSerie_3.CustomButton.Visible = false;
            this.txtSerie_3.Lines = new string[0];
            this.txtSerie_3.Location = new System.Drawing.Point(155, 3);
            this.txtSerie_3.MaxLength = 100;
            this.txtSerie_3.Name = "txtSerie_3";
            this.txtSerie_3.PasswordChar = '\0';
            this.txtSerie_3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie_3.SelectedText = "";
            this.txtSerie_3.SelectionLength = 0;
            this.txtSerie_3.SelectionStart = 0;
            this.txtSerie_3.Serie = true;
            this.txtSerie_3.ShortcutsEnabled = true;
            this.txtSerie_3.Size = new System.Drawing.Size(489, 20);
            this.txtSerie_3.TabIndex = 24;
            this.txtSerie_3.UseSelectable = true;
            this.txtSerie_3.Visible = false;
            this.txtSerie_3.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie_3.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSerie_3.Leave += new System.EventHandler(this.txtSerie_3_Leave);
            // 
            // txtEmissao_3
            // 
            this.txtEmissao_3.CustomButton.Image = null;
            this.txtEmissao_3.CustomButton.Location = new System.Drawing.Point(122, 2);
            this.txtEmissao_3.CustomButton.Name = "";
            this.txtEmissao_3.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao_3.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao_3.CustomButton.TabIndex = 1;
            this.txtEmissao_3.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao_3.CustomButton.UseSelectable = true;
            this.txtEmissao_3.CustomButton.Visible = false;
            this.txtEmissao_3.Lines = new string[0];
            this.txtEmissao_3.Location = new System.Drawing.Point(9, 3);
            this.txtEmissao_3.MaxLength = 100;
            this.txtEmissao_3.Name = "txtEmissao_3";
            this.txtEmissao_3.PasswordChar = '\0';
            this.txtEmissao_3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao_3.SelectedText = "";
            this.txtEmissao_3.SelectionLength = 0;
            this.txtEmissao_3.SelectionStart = 0;
            this.txtEmissao_3.Serie = false;
            this.txtEmissao_3.ShortcutsEnabled = true;
            this.txtEmissao_3.Size = new System.Drawing.Size(140, 20);
            this.txtEmissao_3.TabIndex = 23;
            this.txtEmissao_3.UseSelectable = true;
            this.txtEmissao_3.Visible = false;
            this.txtEmissao_3.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao_3.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmissao_3.Leave += new System.EventHandler(this.txtEmissao_3_Leave);
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.Controls.Add(this.txtSerie_2);
            this.panel4.Controls.Add(this.txtEmissao_2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.HorizontalScrollbarBarColor = true;
            this.panel4.HorizontalScrollbarHighlightOnWheel = false;
            this.panel4.HorizontalScrollbarSize = 10;
            this.panel4.Location = new System.Drawing.Point(3, 115);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(731, 26);
            this.panel4.TabIndex = 171;
            this.panel4.VerticalScrollbarBarColor = true;
            this.panel4.VerticalScrollbarHighlightOnWheel = false;
            this.panel4.VerticalScrollbarSize = 10;
            // 
            // txtSerie_2
            // 
            this.txtSerie_2.CustomButton.Image = null;
            this.txtSerie_2.CustomButton.Location = new System.Drawing.Point(471, 2);
            this.txtSerie_2.CustomButton.Name = "";
            this.txtSerie_2.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie_2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie_2.CustomButton.TabIndex = 1;
            this.txtSerie_2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie_2.CustomButton.UseSelectable = true;
            this.txtSerie_2.CustomButton.Visible = false;
            this.txtSerie_2.Lines = new string[0];
            this.txtSerie_2.Location = new System.Drawing.Point(155, 3);
            this.txtSerie_2.MaxLength = 100;
            this.txtSerie_2.Name = "txtSerie_2";
            this.txtSerie_2.PasswordChar = '\0';
            this.txtSerie_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie_2.SelectedText = "";
            this.txtSerie_2.SelectionLength = 0;
            this.txtSerie_2.SelectionStart = 0;
            this.txtSerie_2.Serie = true;
            this.txtSerie_2.ShortcutsEnabled = true;
            this.txtSerie_2.Size = new System.Drawing.Size(489, 20);
            this.txtSerie_2.TabIndex = 22;
            this.txtSerie_2.UseSelectable = true;
            this.txtSerie_2.Visible = false;
            this.txtSerie_2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie_2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSerie_2.Leave += new System.EventHandler(this.txtSerie_2_Leave);
            // 
            // txtEmissao_2
            // 
            this.txtEmissao_2.CustomButton.Image = null;
            this.txtEmissao_2.CustomButton.Location = new System.Drawing.Point(122, 2);
            this.txtEmissao_2.CustomButton.Name = "";
            this.txtEmissao_2.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao_2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao_2.CustomButton.TabIndex = 1;
            this.txtEmissao_2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao_2.CustomButton.UseSelectable = true;
            this.txtEmissao_2.CustomButton.Visible = false;
            this.txtEmissao_2.Lines = new string[0];
            this.txtEmissao_2.Location = new System.Drawing.Point(9, 3);
            this.txtEmissao_2.MaxLength = 100;
            this.txtEmissao_2.Name = "txtEmissao_2";
            this.txtEmissao_2.PasswordChar = '\0';
            this.txtEmissao_2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao_2.SelectedText = "";
            this.txtEmissao_2.SelectionLength = 0;
            this.txtEmissao_2.SelectionStart = 0;
            this.txtEmissao_2.Serie = false;
            this.txtEmissao_2.ShortcutsEnabled = true;
            this.txtEmissao_2.Size = new System.Drawing.Size(140, 20);
            this.txtEmissao_2.TabIndex = 21;
            this.txtEmissao_2.UseSelectable = true;
            this.txtEmissao_2.Visible = false;
            this.txtEmissao_2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao_2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmissao_2.Leave += new System.EventHandler(this.txtEmissao_2_Leave);
            // 
            // panel9
            // 
            this.panel9.AutoSize = true;
            this.panel9.Controls.Add(this.txtSerie_1);
            this.panel9.Controls.Add(this.txtEmissao_1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.HorizontalScrollbarBarColor = true;
            this.panel9.HorizontalScrollbarHighlightOnWheel = false;
            this.panel9.HorizontalScrollbarSize = 10;
            this.panel9.Location = new System.Drawing.Point(3, 89);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(731, 26);
            this.panel9.TabIndex = 179;
            this.panel9.VerticalScrollbarBarColor = true;
            this.panel9.VerticalScrollbarHighlightOnWheel = false;
            this.panel9.VerticalScrollbarSize = 10;
            // 
            // txtSerie_1
            // 
            this.txtSerie_1.CustomButton.Image = null;
            this.txtSerie_1.CustomButton.Location = new System.Drawing.Point(471, 2);
            this.txtSerie_1.CustomButton.Name = "";
            this.txtSerie_1.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie_1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie_1.CustomButton.TabIndex = 1;
            this.txtSerie_1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie_1.CustomButton.UseSelectable = true;
            this.txtSerie_1.CustomButton.Visible = false;
            this.txtSerie_1.Lines = new string[0];
            this.txtSerie_1.Location = new System.Drawing.Point(155, 3);
            this.txtSerie_1.MaxLength = 100;
            this.txtSerie_1.Name = "txtSerie_1";
            this.txtSerie_1.PasswordChar = '\0';
            this.txtSerie_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie_1.SelectedText = "";
            this.txtSerie_1.SelectionLength = 0;
            this.txtSerie_1.SelectionStart = 0;
            this.txtSerie_1.Serie = true;
            this.txtSerie_1.ShortcutsEnabled = true;
            this.txtSerie_1.Size = new System.Drawing.Size(489, 20);
            this.txtSerie_1.TabIndex = 20;
            this.txtSerie_1.UseSelectable = true;
            this.txtSerie_1.Visible = false;
            this.txtSerie_1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie_1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSerie_1.Leave += new System.EventHandler(this.txtSerie_1_Leave);
            // 
            // txtEmissao_1
            // 
            this.txtEmissao_1.CustomButton.Image = null;
            this.txtEmissao_1.CustomButton.Location = new System.Drawing.Point(122, 2);
            this.txtEmissao_1.CustomButton.Name = "";
            this.txtEmissao_1.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao_1.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao_1.CustomButton.TabIndex = 1;
            this.txtEmissao_1.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao_1.CustomButton.UseSelectable = true;
            this.txtEmissao_1.CustomButton.Visible = false;
            this.txtEmissao_1.Lines = new string[0];
            this.txtEmissao_1.Location = new System.Drawing.Point(9, 3);
            this.txtEmissao_1.MaxLength = 100;
            this.txtEmissao_1.Name = "txtEmissao_1";
            this.txtEmissao_1.PasswordChar = '\0';
            this.txtEmissao_1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao_1.SelectedText = "";
            this.txtEmissao_1.SelectionLength = 0;
            this.txtEmissao_1.SelectionStart = 0;
            this.txtEmissao_1.Serie = false;
            this.txtEmissao_1.ShortcutsEnabled = true;
            this.txtEmissao_1.Size = new System.Drawing.Size(140, 20);
            this.txtEmissao_1.TabIndex = 19;
            this.txtEmissao_1.UseSelectable = true;
            this.txtEmissao_1.Visible = false;
            this.txtEmissao_1.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao_1.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmissao_1.Leave += new System.EventHandler(this.txtEmissao_1_Leave);
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.Controls.Add(this.txtSerie_0);
            this.panel5.Controls.Add(this.txtEmissao_0);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.HorizontalScrollbarBarColor = true;
            this.panel5.HorizontalScrollbarHighlightOnWheel = false;
            this.panel5.HorizontalScrollbarSize = 10;
            this.panel5.Location = new System.Drawing.Point(3, 63);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(731, 26);
            this.panel5.TabIndex = 166;
            this.panel5.VerticalScrollbarBarColor = true;
            this.panel5.VerticalScrollbarHighlightOnWheel = false;
            this.panel5.VerticalScrollbarSize = 10;
            // 
            // txtSerie_0
            // 
            this.txtSerie_0.CustomButton.Image = null;
            this.txtSerie_0.CustomButton.Location = new System.Drawing.Point(471, 2);
            this.txtSerie_0.CustomButton.Name = "";
            this.txtSerie_0.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtSerie_0.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtSerie_0.CustomButton.TabIndex = 1;
            this.txtSerie_0.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtSerie_0.CustomButton.UseSelectable = true;
            this.txtSerie_0.CustomButton.Visible = false;
            this.txtSerie_0.Lines = new string[0];
            this.txtSerie_0.Location = new System.Drawing.Point(155, 3);
            this.txtSerie_0.MaxLength = 100;
            this.txtSerie_0.Name = "txtSerie_0";
            this.txtSerie_0.PasswordChar = '\0';
            this.txtSerie_0.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSerie_0.SelectedText = "";
            this.txtSerie_0.SelectionLength = 0;
            this.txtSerie_0.SelectionStart = 0;
            this.txtSerie_0.Serie = true;
            this.txtSerie_0.ShortcutsEnabled = true;
            this.txtSerie_0.Size = new System.Drawing.Size(489, 20);
            this.txtSerie_0.TabIndex = 18;
            this.txtSerie_0.UseSelectable = true;
            this.txtSerie_0.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtSerie_0.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtSerie_0.Leave += new System.EventHandler(this.txtSerie_0_Leave);
            // 
            // txtEmissao_0
            // 
            this.txtEmissao_0.CustomButton.Image = null;
            this.txtEmissao_0.CustomButton.Location = new System.Drawing.Point(122, 2);
            this.txtEmissao_0.CustomButton.Name = "";
            this.txtEmissao_0.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtEmissao_0.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtEmissao_0.CustomButton.TabIndex = 1;
            this.txtEmissao_0.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtEmissao_0.CustomButton.UseSelectable = true;
            this.txtEmissao_0.CustomButton.Visible = false;
            this.txtEmissao_0.Lines = new string[0];
            this.txtEmissao_0.Location = new System.Drawing.Point(9, 3);
            this.txtEmissao_0.MaxLength = 100;
            this.txtEmissao_0.Name = "txtEmissao_0";
            this.txtEmissao_0.PasswordChar = '\0';
            this.txtEmissao_0.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtEmissao_0.SelectedText = "";
            this.txtEmissao_0.SelectionLength = 0;
            this.txtEmissao_0.SelectionStart = 0;
            this.txtEmissao_0.Serie = false;
            this.txtEmissao_0.ShortcutsEnabled = true;
            this.txtEmissao_0.Size = new System.Drawing.Size(140, 20);
            this.txtEmissao_0.TabIndex = 17;
            this.txtEmissao_0.UseSelectable = true;
            this.txtEmissao_0.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtEmissao_0.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmissao_0.Leave += new System.EventHandler(this.txtEmissao_0_Leave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnImportacaoArquivoSec);
            this.panel3.Controls.Add(this.lblEmissao);
            this.panel3.Controls.Add(this.lblSerie);
            this.panel3.Controls.Add(this.lblValorMobiliario);
            this.panel3.Controls.Add(this.cmbRegimeFiduciario);
            this.panel3.Controls.Add(this.lblRegimeFiduciario);
            this.panel3.Controls.Add(this.cmbValorMobiliario);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.HorizontalScrollbarBarColor = true;
            this.panel3.HorizontalScrollbarHighlightOnWheel = false;
            this.panel3.HorizontalScrollbarSize = 10;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(731, 60);
            this.panel3.TabIndex = 154;
            this.panel3.VerticalScrollbarBarColor = true;
            this.panel3.VerticalScrollbarHighlightOnWheel = false;
            this.panel3.VerticalScrollbarSize = 10;
            // 
            // btnImportacaoArquivoSec
            // 
            this.btnImportacaoArquivoSec.BackColor = System.Drawing.Color.Transparent;
            this.btnImportacaoArquivoSec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportacaoArquivoSec.ForeColor = System.Drawing.Color.White;
            this.ProvedorErro.SetIconAlignment(this.btnImportacaoArquivoSec, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.btnImportacaoArquivoSec.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.btnImportacaoArquivoSec;
            this.btnImportacaoArquivoSec.Location = new System.Drawing.Point(676, 5);
            this.btnImportacaoArquivoSec.Name = "btnImportacaoArquivoSec";
            this.btnImportacaoArquivoSec.Size = new System.Drawing.Size(55, 42);
            this.btnImportacaoArquivoSec.TabIndex = 154;
            this.btnImportacaoArquivoSec.Tag = "IMPORTAR_DADOS";
            this.btnImportacaoArquivoSec.UseVisualStyleBackColor = false;
            this.btnImportacaoArquivoSec.UseWaitCursor = true;
            this.btnImportacaoArquivoSec.Click += new System.EventHandler(this.btnImportacaoArquivoSec_Click);
            // 
            // lblEmissao
            // 
            this.lblEmissao.AutoSize = true;
            this.lblEmissao.Location = new System.Drawing.Point(12, 46);
            this.lblEmissao.Name = "lblEmissao";
            this.lblEmissao.Size = new System.Drawing.Size(55, 15);
            this.lblEmissao.TabIndex = 152;
            this.lblEmissao.Text = "EMISSAO";
            // 
            // lblSerie
            // 
            this.lblSerie.AutoSize = true;
            this.lblSerie.Location = new System.Drawing.Point(158, 46);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Size = new System.Drawing.Size(41, 15);
            this.lblSerie.TabIndex = 153;
            this.lblSerie.Text = "SERIES";
            // 
            // lblValorMobiliario
            // 
            this.lblValorMobiliario.AutoSize = true;
            this.lblValorMobiliario.Location = new System.Drawing.Point(6, 3);
            this.lblValorMobiliario.Name = "lblValorMobiliario";
            this.lblValorMobiliario.Size = new System.Drawing.Size(113, 15);
            this.lblValorMobiliario.TabIndex = 139;
            this.lblValorMobiliario.Text = "Valor Mobiliário #100";
            // 
            // cmbRegimeFiduciario
            // 
            this.cmbRegimeFiduciario.FormattingEnabled = true;
            this.cmbRegimeFiduciario.ItemHeight = 19;
            this.cmbRegimeFiduciario.Items.AddRange(new object[] {
            "SIM",
            "NÃO"});
            this.cmbRegimeFiduciario.Location = new System.Drawing.Point(495, 19);
            this.cmbRegimeFiduciario.Name = "cmbRegimeFiduciario";
            this.cmbRegimeFiduciario.Size = new System.Drawing.Size(149, 25);
            this.cmbRegimeFiduciario.TabIndex = 16;
            this.cmbRegimeFiduciario.UseSelectable = true;
            this.cmbRegimeFiduciario.SelectedIndexChanged += new System.EventHandler(this.cmbRegimeFiduciario_SelectedIndexChanged);
            // 
            // lblRegimeFiduciario
            // 
            this.lblRegimeFiduciario.AutoSize = true;
            this.lblRegimeFiduciario.Location = new System.Drawing.Point(492, 2);
            this.lblRegimeFiduciario.Name = "lblRegimeFiduciario";
            this.lblRegimeFiduciario.Size = new System.Drawing.Size(117, 15);
            this.lblRegimeFiduciario.TabIndex = 141;
            this.lblRegimeFiduciario.Text = "Regime Fiduciário #92";
            // 
            // cmbValorMobiliario
            // 
            this.cmbValorMobiliario.FormattingEnabled = true;
            this.cmbValorMobiliario.ItemHeight = 19;
            this.cmbValorMobiliario.Location = new System.Drawing.Point(9, 19);
            this.cmbValorMobiliario.Name = "cmbValorMobiliario";
            this.cmbValorMobiliario.Size = new System.Drawing.Size(433, 25);
            this.cmbValorMobiliario.TabIndex = 15;
            this.cmbValorMobiliario.UseSelectable = true;
            this.cmbValorMobiliario.SelectedIndexChanged += new System.EventHandler(this.cmbValorMobiliario_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSalvar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.HorizontalScrollbarBarColor = true;
            this.panel2.HorizontalScrollbarHighlightOnWheel = false;
            this.panel2.HorizontalScrollbarSize = 10;
            this.panel2.Location = new System.Drawing.Point(20, 698);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(765, 31);
            this.panel2.TabIndex = 2;
            this.panel2.VerticalScrollbarBarColor = true;
            this.panel2.VerticalScrollbarHighlightOnWheel = false;
            this.panel2.VerticalScrollbarSize = 10;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(684, 4);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 19;
            this.btnSalvar.Tag = "SALVAR";
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // FormularioDocumentoFSE2
            // 
            this.Caption = "FormularioDocumentoFSE2";
            this.ClientSize = new System.Drawing.Size(792, 677);
            this.Controls.Add(this.tabFSE);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FormularioDocumentoFSE2";
            this.Load += new System.EventHandler(this.FormularioDocumentoFSE2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabFSE.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlMotivoReapresentacao.ResumeLayout(false);
            this.pnlMotivoReapresentacao.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMotivosReapresentacoesAnteriores)).EndInit();
            this.gbxExerciciosSociais.ResumeLayout(false);
            this.gbxExerciciosSociais.PerformLayout();
            this.gpbTrimestreAtual.ResumeLayout(false);
            this.gpbTrimestreAtual.PerformLayout();
            this.gpbExercicioSocial.ResumeLayout(false);
            this.gpbExercicioSocial.PerformLayout();
            this.pnlTipoDocumento.ResumeLayout(false);
            this.pnlTipoDocumento.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TextBoxPadrao txtResponsavelEntrega;
        private ComboBoxPadrao cmbEmpresas;
        private TextBoxPadrao txtProtocoloEntrega;
        private TextBoxPadrao txtVersaoAnteriorDocumento;
        private TextBoxPadrao txtDataEntrega;
        private MaskedTextBoxData mtxtReferencia;
        private ComboBoxPadrao cmbTipoDocumento;
    }
}
