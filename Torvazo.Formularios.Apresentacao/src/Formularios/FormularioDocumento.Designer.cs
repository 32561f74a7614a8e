using System;
using Torvazo.Formularios.Apresentacao.Controles;


using System.Windows.Forms;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulario de DOCUMENTO.
    /// </summary>
    public partial class FormularioDocumento : FormularioBase, Torvazo.Formularios.Apresentacao.Interface.IFormulario
    {
        /// <summary>
        /// Monta o Layout da Tela de Documento.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTipoDocumento = new MetroFramework.Controls.MetroLabel();
            this.lblReferencia = new MetroFramework.Controls.MetroLabel();
            this.lblVersaoAnteriorDocumento = new MetroFramework.Controls.MetroLabel();
            this.lblEmpresas = new MetroFramework.Controls.MetroLabel();
            this.dgvMotivosReapresentacoesAnteriores = new MetroFramework.Controls.MetroGrid();
            this.lblProtocoloIpe = new MetroFramework.Controls.MetroLabel();
            this.lblMotivoReapresentacao = new MetroFramework.Controls.MetroLabel();
            this.lblMotivosReapresentacoesAnteriores = new MetroFramework.Controls.MetroLabel();
            this.pnlMotivoReapresentacao = new MetroFramework.Controls.MetroPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtProtocoloIpe = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.dgvMotivosReapresentacoes = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.txtMotivoReapresentacao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.txtNumeroExigencia = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblNumeroExigencia = new MetroFramework.Controls.MetroLabel();
            this.cmbTipoApresentacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblTipoApresentacao = new MetroFramework.Controls.MetroLabel();
            this.pnlDfp = new MetroFramework.Controls.MetroPanel();
            this.gbxPeriodosDfp = new System.Windows.Forms.GroupBox();
            this.gbxDfpAntepenultimo = new System.Windows.Forms.GroupBox();
            this.mtxtDataFimAntepenultimoDfp = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataInicioAntepenultimoDfp = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicioAntepenultimoDfp = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataFimAntepenultimoDfp = new MetroFramework.Controls.MetroLabel();
            this.gbxDfpPenultimo = new System.Windows.Forms.GroupBox();
            this.mtxtDataFimPenultimoDfp = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataInicioPenultimoDfp = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicioPenultimoDfp = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataFimPenultimoDfp = new MetroFramework.Controls.MetroLabel();
            this.gbxDfpUltimo = new System.Windows.Forms.GroupBox();
            this.mtxtDataFimUltimoDfp = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataInicioUltimoDfp = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicioUltimoDfp = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataFimUltimoDfp = new MetroFramework.Controls.MetroLabel();
            this.pnlItr = new MetroFramework.Controls.MetroPanel();
            this.gbxPeriodosItr = new System.Windows.Forms.GroupBox();
            this.gbxItrTrimestreAtual = new System.Windows.Forms.GroupBox();
            this.lblNumeroTrimestreItr = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataFimTrimestreItr = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataInicioTrimestreItr = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicioTrimestreItr = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataFimTrimestreItr = new MetroFramework.Controls.MetroLabel();
            this.txtNumeroTrimestreItr = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.gbxItrEmCurso = new System.Windows.Forms.GroupBox();
            this.mtxtDataFimEmCursoItr = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataInicioEmCursoItr = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicioEmCursoItr = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataFimEmCursoItr = new MetroFramework.Controls.MetroLabel();
            this.gbxItrAnterior = new System.Windows.Forms.GroupBox();
            this.mtxtDataFimAnteriorItr = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataInicioAnteriorItr = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicioAnteriorItr = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataFimAnteriorItr = new MetroFramework.Controls.MetroLabel();
            this.lblDocumentoRelacionado = new MetroFramework.Controls.MetroLabel();
            this.gbxExerciciosSociais = new System.Windows.Forms.GroupBox();
            this.mtxtDataTerminoExSoEmCurso = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataTerminoAntePenultimoExSo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblEmCurso = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicioAntePenultimoExSo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataTerminoPenultimoExSo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataInicioPenultimoExSo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataTerminoUltimoExSo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataInicioUltimoExSo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataTerminoExerciciosSociais = new MetroFramework.Controls.MetroLabel();
            this.lblDataInicioExerciciosSociais = new MetroFramework.Controls.MetroLabel();
            this.lblAntepenultimo = new MetroFramework.Controls.MetroLabel();
            this.lblPenultimo = new MetroFramework.Controls.MetroLabel();
            this.lblUltimo = new MetroFramework.Controls.MetroLabel();
            this.lblCategoriaEmissor = new MetroFramework.Controls.MetroLabel();
            this.pnlTipoDocumento = new MetroFramework.Controls.MetroPanel();
            this.lblMoeda = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaMoeda = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidade = new MetroFramework.Controls.MetroLabel();
            this.cmbMoeda = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbEscalaMoeda = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.cmbEscalaQuantidade = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblResponsavelEntrega = new MetroFramework.Controls.MetroLabel();
            this.lblProtocoloEntrega = new MetroFramework.Controls.MetroLabel();
            this.lblDataEntrega = new MetroFramework.Controls.MetroLabel();
            this.gbxRegistro = new System.Windows.Forms.GroupBox();
            this.lblInforme = new MetroFramework.Controls.MetroLabel();
            this.grpPossuiTrimestre = new System.Windows.Forms.GroupBox();
            this.lblReapresentacao = new MetroFramework.Controls.MetroLabel();
            this.rbtNao = new MetroFramework.Controls.MetroRadioButton();
            this.rbtSim = new MetroFramework.Controls.MetroRadioButton();
            this.mtxtDataTerminoTrimestre = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.mtxtDataInicioTrimestre = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataTerminoInforme = new MetroFramework.Controls.MetroLabel();
            this.lblDataInicioInforme = new MetroFramework.Controls.MetroLabel();
            this.btnRecuperarBackup = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.pnlExerciciosSociaisTrimestres = new MetroFramework.Controls.MetroPanel();
            this.cmbCategoriaEmissor = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.pnlTreeViewModalidade = new MetroFramework.Controls.MetroPanel();
            this.lblDemonstrativoModalidade = new MetroFramework.Controls.MetroLabel();
            this.trvDemonstrativoModalidade = new System.Windows.Forms.TreeView();
            this.cmbTipoEmpresa = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblTipoEmpresa = new MetroFramework.Controls.MetroLabel();
            this.txtResponsavelEntrega = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.cmbDocumentoRelacionado = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.mtxtAno = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxAno();
            this.cmbEmpresas = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtProtocoloEntrega = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.txtVersaoAnteriorDocumento = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.cmbTipoDocumento = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.txtDataEntrega = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.mtxtReferencia = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.btnImportacaoArquivoItrDfp = new System.Windows.Forms.Button();
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMotivosReapresentacoesAnteriores)).BeginInit();
            this.pnlMotivoReapresentacao.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlDfp.SuspendLayout();
            this.gbxPeriodosDfp.SuspendLayout();
            this.gbxDfpAntepenultimo.SuspendLayout();
            this.gbxDfpPenultimo.SuspendLayout();
            this.gbxDfpUltimo.SuspendLayout();
            this.pnlItr.SuspendLayout();
            this.gbxPeriodosItr.SuspendLayout();
            this.gbxItrTrimestreAtual.SuspendLayout();
            this.gbxItrEmCurso.SuspendLayout();
            this.gbxItrAnterior.SuspendLayout();
            this.gbxExerciciosSociais.SuspendLayout();
            this.pnlTipoDocumento.SuspendLayout();
            this.gbxRegistro.SuspendLayout();
            this.grpPossuiTrimestre.SuspendLayout();
            this.pnlExerciciosSociaisTrimestres.SuspendLayout();
            this.pnlTreeViewModalidade.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.Location = new System.Drawing.Point(9, 53);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(109, 15);
            this.lblTipoDocumento.TabIndex = 12;
            this.lblTipoDocumento.Text = "TIPO_DOCUMENTO";
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.Location = new System.Drawing.Point(315, 53);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(72, 15);
            this.lblReferencia.TabIndex = 13;
            this.lblReferencia.Text = "REFERENCIA";
            // 
            // lblVersaoAnteriorDocumento
            // 
            this.lblVersaoAnteriorDocumento.AutoSize = true;
            this.lblVersaoAnteriorDocumento.Location = new System.Drawing.Point(468, 53);
            this.lblVersaoAnteriorDocumento.Name = "lblVersaoAnteriorDocumento";
            this.lblVersaoAnteriorDocumento.Size = new System.Drawing.Size(127, 15);
            this.lblVersaoAnteriorDocumento.TabIndex = 18;
            this.lblVersaoAnteriorDocumento.Text = "VERSAO_DOCUMENTO";
            // 
            // lblEmpresas
            // 
            this.lblEmpresas.AutoSize = true;
            this.lblEmpresas.Location = new System.Drawing.Point(9, 7);
            this.lblEmpresas.Name = "lblEmpresas";
            this.lblEmpresas.Size = new System.Drawing.Size(63, 15);
            this.lblEmpresas.TabIndex = 11;
            this.lblEmpresas.Text = "EMPRESAS";
            // 
            // dgvMotivosReapresentacoesAnteriores
            // 
            this.dgvMotivosReapresentacoesAnteriores.AllowUserToResizeRows = false;
            this.dgvMotivosReapresentacoesAnteriores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMotivosReapresentacoesAnteriores.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgvMotivosReapresentacoesAnteriores.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMotivosReapresentacoesAnteriores.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvMotivosReapresentacoesAnteriores.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMotivosReapresentacoesAnteriores.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvMotivosReapresentacoesAnteriores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMotivosReapresentacoesAnteriores.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvMotivosReapresentacoesAnteriores.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMotivosReapresentacoesAnteriores.EnableHeadersVisualStyles = false;
            this.dgvMotivosReapresentacoesAnteriores.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvMotivosReapresentacoesAnteriores.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgvMotivosReapresentacoesAnteriores.Location = new System.Drawing.Point(9, 286);
            this.dgvMotivosReapresentacoesAnteriores.Name = "dgvMotivosReapresentacoesAnteriores";
            this.dgvMotivosReapresentacoesAnteriores.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMotivosReapresentacoesAnteriores.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvMotivosReapresentacoesAnteriores.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvMotivosReapresentacoesAnteriores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMotivosReapresentacoesAnteriores.Size = new System.Drawing.Size(452, 130);
            this.dgvMotivosReapresentacoesAnteriores.TabIndex = 39;
            // 
            // lblProtocoloIpe
            // 
            this.lblProtocoloIpe.AutoSize = true;
            this.lblProtocoloIpe.Location = new System.Drawing.Point(6, 17);
            this.lblProtocoloIpe.Name = "lblProtocoloIpe";
            this.lblProtocoloIpe.Size = new System.Drawing.Size(96, 15);
            this.lblProtocoloIpe.TabIndex = 36;
            this.lblProtocoloIpe.Text = "PROTOCOLO_IPE";
            // 
            // lblMotivoReapresentacao
            // 
            this.lblMotivoReapresentacao.AutoSize = true;
            this.lblMotivoReapresentacao.Location = new System.Drawing.Point(127, 17);
            this.lblMotivoReapresentacao.Name = "lblMotivoReapresentacao";
            this.lblMotivoReapresentacao.Size = new System.Drawing.Size(361, 15);
            this.lblMotivoReapresentacao.TabIndex = 34;
            this.lblMotivoReapresentacao.Text = "OBJETO_ALTERACAO_CADASTRAL_OU_MOTIVO_REAPRESENTACAO";
            this.lblMotivoReapresentacao.Visible = false;
            // 
            // lblMotivosReapresentacoesAnteriores
            // 
            this.lblMotivosReapresentacoesAnteriores.AutoSize = true;
            this.lblMotivosReapresentacoesAnteriores.Location = new System.Drawing.Point(6, 269);
            this.lblMotivosReapresentacoesAnteriores.Name = "lblMotivosReapresentacoesAnteriores";
            this.lblMotivosReapresentacoesAnteriores.Size = new System.Drawing.Size(451, 15);
            this.lblMotivosReapresentacoesAnteriores.TabIndex = 35;
            this.lblMotivosReapresentacoesAnteriores.Text = "OBJETO_ALTERACOES_CADASTRAIS_OU_MOTIVOS_REAPRESENTACOES_ANTERIORES";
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
            this.pnlMotivoReapresentacao.Location = new System.Drawing.Point(308, 194);
            this.pnlMotivoReapresentacao.Name = "pnlMotivoReapresentacao";
            this.pnlMotivoReapresentacao.Size = new System.Drawing.Size(473, 424);
            this.pnlMotivoReapresentacao.TabIndex = 40;
            this.pnlMotivoReapresentacao.VerticalScrollbarBarColor = true;
            this.pnlMotivoReapresentacao.VerticalScrollbarHighlightOnWheel = false;
            this.pnlMotivoReapresentacao.VerticalScrollbarSize = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblProtocoloIpe);
            this.groupBox1.Controls.Add(this.txtProtocoloIpe);
            this.groupBox1.Controls.Add(this.dgvMotivosReapresentacoes);
            this.groupBox1.Controls.Add(this.txtMotivoReapresentacao);
            this.groupBox1.Controls.Add(this.lblMotivoReapresentacao);
            this.groupBox1.Location = new System.Drawing.Point(6, 59);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 206);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            // 
            // txtProtocoloIpe
            // 
            // 
            // 
            // 
            this.txtProtocoloIpe.CustomButton.Image = null;
            this.txtProtocoloIpe.CustomButton.Location = new System.Drawing.Point(78, 1);
            this.txtProtocoloIpe.CustomButton.Name = "";
            this.txtProtocoloIpe.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtProtocoloIpe.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProtocoloIpe.CustomButton.TabIndex = 1;
            this.txtProtocoloIpe.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProtocoloIpe.CustomButton.UseSelectable = true;
            this.txtProtocoloIpe.CustomButton.Visible = false;
            this.txtProtocoloIpe.Lines = new string[0];
            this.txtProtocoloIpe.Location = new System.Drawing.Point(354, 91);
            this.txtProtocoloIpe.MaxLength = 10;
            this.txtProtocoloIpe.Name = "txtProtocoloIpe";
            this.txtProtocoloIpe.PasswordChar = '\0';
            this.txtProtocoloIpe.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProtocoloIpe.SelectedText = "";
            this.txtProtocoloIpe.SelectionLength = 0;
            this.txtProtocoloIpe.SelectionStart = 0;
            this.txtProtocoloIpe.ShortcutsEnabled = true;
            this.txtProtocoloIpe.Size = new System.Drawing.Size(100, 23);
            this.txtProtocoloIpe.TabIndex = 13;
            this.txtProtocoloIpe.UseSelectable = true;
            this.txtProtocoloIpe.Visible = false;
            this.txtProtocoloIpe.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtProtocoloIpe.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // dgvMotivosReapresentacoes
            // 
            this.dgvMotivosReapresentacoes.BackColor = System.Drawing.Color.Transparent;
            this.dgvMotivosReapresentacoes.DataGridDataSource = null;
            this.dgvMotivosReapresentacoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvMotivosReapresentacoes.EstaCarregando = false;
            this.dgvMotivosReapresentacoes.Location = new System.Drawing.Point(3, 90);
            this.dgvMotivosReapresentacoes.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvMotivosReapresentacoes.Name = "dgvMotivosReapresentacoes";
            this.dgvMotivosReapresentacoes.Size = new System.Drawing.Size(454, 113);
            this.dgvMotivosReapresentacoes.TabIndex = 17;
            this.dgvMotivosReapresentacoes.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvMotivosReapresentacoes.UseSelectable = true;
            this.dgvMotivosReapresentacoes.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvMotivosReapresentacoes_DataGridRowSelected);
            // 
            // txtMotivoReapresentacao
            // 
            // 
            // 
            // 
            this.txtMotivoReapresentacao.CustomButton.Image = null;
            this.txtMotivoReapresentacao.CustomButton.Location = new System.Drawing.Point(404, 1);
            this.txtMotivoReapresentacao.CustomButton.Name = "";
            this.txtMotivoReapresentacao.CustomButton.Size = new System.Drawing.Size(43, 43);
            this.txtMotivoReapresentacao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMotivoReapresentacao.CustomButton.TabIndex = 1;
            this.txtMotivoReapresentacao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMotivoReapresentacao.CustomButton.UseSelectable = true;
            this.txtMotivoReapresentacao.CustomButton.Visible = false;
            this.txtMotivoReapresentacao.Lines = new string[0];
            this.txtMotivoReapresentacao.Location = new System.Drawing.Point(6, 38);
            this.txtMotivoReapresentacao.MaxLength = 4000;
            this.txtMotivoReapresentacao.Multiline = true;
            this.txtMotivoReapresentacao.Name = "txtMotivoReapresentacao";
            this.txtMotivoReapresentacao.PasswordChar = '\0';
            this.txtMotivoReapresentacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMotivoReapresentacao.SelectedText = "";
            this.txtMotivoReapresentacao.SelectionLength = 0;
            this.txtMotivoReapresentacao.SelectionStart = 0;
            this.txtMotivoReapresentacao.ShortcutsEnabled = true;
            this.txtMotivoReapresentacao.Size = new System.Drawing.Size(448, 45);
            this.txtMotivoReapresentacao.TabIndex = 16;
            this.txtMotivoReapresentacao.UseSelectable = true;
            this.txtMotivoReapresentacao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtMotivoReapresentacao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Location = new System.Drawing.Point(9, 287);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Remote;
            this.reportViewer1.ShowContextMenu = false;
            this.reportViewer1.ShowToolBar = false;
            this.reportViewer1.Size = new System.Drawing.Size(452, 130);
            this.reportViewer1.TabIndex = 40;
            // 
            // txtNumeroExigencia
            // 
            // 
            // 
            // 
            this.txtNumeroExigencia.CustomButton.Image = null;
            this.txtNumeroExigencia.CustomButton.Location = new System.Drawing.Point(228, 1);
            this.txtNumeroExigencia.CustomButton.Name = "";
            this.txtNumeroExigencia.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtNumeroExigencia.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtNumeroExigencia.CustomButton.TabIndex = 1;
            this.txtNumeroExigencia.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtNumeroExigencia.CustomButton.UseSelectable = true;
            this.txtNumeroExigencia.CustomButton.Visible = false;
            this.txtNumeroExigencia.Enabled = false;
            this.txtNumeroExigencia.Lines = new string[0];
            this.txtNumeroExigencia.Location = new System.Drawing.Point(218, 32);
            this.txtNumeroExigencia.MaxLength = 50;
            this.txtNumeroExigencia.Name = "txtNumeroExigencia";
            this.txtNumeroExigencia.PasswordChar = '\0';
            this.txtNumeroExigencia.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNumeroExigencia.SelectedText = "";
            this.txtNumeroExigencia.SelectionLength = 0;
            this.txtNumeroExigencia.SelectionStart = 0;
            this.txtNumeroExigencia.ShortcutsEnabled = true;
            this.txtNumeroExigencia.Size = new System.Drawing.Size(250, 23);
            this.txtNumeroExigencia.TabIndex = 15;
            this.txtNumeroExigencia.UseSelectable = true;
            this.txtNumeroExigencia.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtNumeroExigencia.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtNumeroExigencia.Leave += new System.EventHandler(this.txtNumeroExigencia_Leave);
            // 
            // lblNumeroExigencia
            // 
            this.lblNumeroExigencia.AutoSize = true;
            this.lblNumeroExigencia.Location = new System.Drawing.Point(217, 13);
            this.lblNumeroExigencia.Name = "lblNumeroExigencia";
            this.lblNumeroExigencia.Size = new System.Drawing.Size(118, 15);
            this.lblNumeroExigencia.TabIndex = 21;
            this.lblNumeroExigencia.Text = "NUMERO_EXIGENCIA";
            // 
            // cmbTipoApresentacao
            // 
            this.cmbTipoApresentacao.FormattingEnabled = true;
            this.cmbTipoApresentacao.ItemHeight = 19;
            this.cmbTipoApresentacao.Location = new System.Drawing.Point(9, 31);
            this.cmbTipoApresentacao.Name = "cmbTipoApresentacao";
            this.cmbTipoApresentacao.Size = new System.Drawing.Size(200, 25);
            this.cmbTipoApresentacao.TabIndex = 14;
            this.cmbTipoApresentacao.UseSelectable = true;
            this.cmbTipoApresentacao.SelectedIndexChanged += new System.EventHandler(this.cmbTipoApresentacao_SelectedIndexChanged);
            // 
            // lblTipoApresentacao
            // 
            this.lblTipoApresentacao.AutoSize = true;
            this.lblTipoApresentacao.Location = new System.Drawing.Point(11, 13);
            this.lblTipoApresentacao.Name = "lblTipoApresentacao";
            this.lblTipoApresentacao.Size = new System.Drawing.Size(124, 15);
            this.lblTipoApresentacao.TabIndex = 17;
            this.lblTipoApresentacao.Text = "TIPO_APRESENTACAO";
            // 
            // pnlDfp
            // 
            this.pnlDfp.Controls.Add(this.gbxPeriodosDfp);
            this.pnlDfp.HorizontalScrollbarBarColor = true;
            this.pnlDfp.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlDfp.HorizontalScrollbarSize = 10;
            this.pnlDfp.Location = new System.Drawing.Point(918, 253);
            this.pnlDfp.Name = "pnlDfp";
            this.pnlDfp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlDfp.Size = new System.Drawing.Size(291, 237);
            this.pnlDfp.TabIndex = 54;
            this.pnlDfp.VerticalScrollbarBarColor = true;
            this.pnlDfp.VerticalScrollbarHighlightOnWheel = false;
            this.pnlDfp.VerticalScrollbarSize = 10;
            // 
            // gbxPeriodosDfp
            // 
            this.gbxPeriodosDfp.Controls.Add(this.gbxDfpAntepenultimo);
            this.gbxPeriodosDfp.Controls.Add(this.gbxDfpPenultimo);
            this.gbxPeriodosDfp.Controls.Add(this.gbxDfpUltimo);
            this.gbxPeriodosDfp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxPeriodosDfp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxPeriodosDfp.Location = new System.Drawing.Point(0, 0);
            this.gbxPeriodosDfp.Name = "gbxPeriodosDfp";
            this.gbxPeriodosDfp.Size = new System.Drawing.Size(291, 237);
            this.gbxPeriodosDfp.TabIndex = 12;
            this.gbxPeriodosDfp.TabStop = false;
            this.gbxPeriodosDfp.Tag = "PERIODOS_DFP";
            this.gbxPeriodosDfp.Text = "PERIODOS_DFP";
            // 
            // gbxDfpAntepenultimo
            // 
            this.gbxDfpAntepenultimo.Controls.Add(this.mtxtDataFimAntepenultimoDfp);
            this.gbxDfpAntepenultimo.Controls.Add(this.lblDataInicioAntepenultimoDfp);
            this.gbxDfpAntepenultimo.Controls.Add(this.mtxtDataInicioAntepenultimoDfp);
            this.gbxDfpAntepenultimo.Controls.Add(this.lblDataFimAntepenultimoDfp);
            this.gbxDfpAntepenultimo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxDfpAntepenultimo.Location = new System.Drawing.Point(3, 153);
            this.gbxDfpAntepenultimo.Name = "gbxDfpAntepenultimo";
            this.gbxDfpAntepenultimo.Size = new System.Drawing.Size(285, 67);
            this.gbxDfpAntepenultimo.TabIndex = 19;
            this.gbxDfpAntepenultimo.TabStop = false;
            this.gbxDfpAntepenultimo.Tag = "ANTEPENULTIMO_EX";
            this.gbxDfpAntepenultimo.Text = "ANTEPENULTIMO_EX";
            // 
            // mtxtDataFimAntepenultimoDfp
            // 
            this.mtxtDataFimAntepenultimoDfp.BackColor = System.Drawing.SystemColors.Window;
            this.mtxtDataFimAntepenultimoDfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataFimAntepenultimoDfp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mtxtDataFimAntepenultimoDfp.Location = new System.Drawing.Point(105, 40);
            this.mtxtDataFimAntepenultimoDfp.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataFimAntepenultimoDfp.Mask = "00/00/0000";
            this.mtxtDataFimAntepenultimoDfp.Name = "mtxtDataFimAntepenultimoDfp";
            this.mtxtDataFimAntepenultimoDfp.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataFimAntepenultimoDfp.TabIndex = 21;
            this.mtxtDataFimAntepenultimoDfp.ValidatingType = typeof(System.DateTime);
            this.mtxtDataFimAntepenultimoDfp.Leave += new System.EventHandler(this.mtxtDataFimAntepenultimoDfp_Leave);
            // 
            // lblDataInicioAntepenultimoDfp
            // 
            this.lblDataInicioAntepenultimoDfp.AutoSize = true;
            this.lblDataInicioAntepenultimoDfp.Location = new System.Drawing.Point(6, 21);
            this.lblDataInicioAntepenultimoDfp.Name = "lblDataInicioAntepenultimoDfp";
            this.lblDataInicioAntepenultimoDfp.Size = new System.Drawing.Size(76, 15);
            this.lblDataInicioAntepenultimoDfp.TabIndex = 48;
            this.lblDataInicioAntepenultimoDfp.Tag = "DATA_INICIO";
            this.lblDataInicioAntepenultimoDfp.Text = "DATA_INICIO";
            // 
            // mtxtDataInicioAntepenultimoDfp
            // 
            this.mtxtDataInicioAntepenultimoDfp.BackColor = System.Drawing.SystemColors.Window;
            this.mtxtDataInicioAntepenultimoDfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioAntepenultimoDfp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtDataInicioAntepenultimoDfp.Location = new System.Drawing.Point(6, 40);
            this.mtxtDataInicioAntepenultimoDfp.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataInicioAntepenultimoDfp.Mask = "00/00/0000";
            this.mtxtDataInicioAntepenultimoDfp.Name = "mtxtDataInicioAntepenultimoDfp";
            this.mtxtDataInicioAntepenultimoDfp.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataInicioAntepenultimoDfp.TabIndex = 20;
            this.mtxtDataInicioAntepenultimoDfp.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioAntepenultimoDfp.Leave += new System.EventHandler(this.mtxtDataInicioAntepenultimoDfp_Leave);
            // 
            // lblDataFimAntepenultimoDfp
            // 
            this.lblDataFimAntepenultimoDfp.AutoSize = true;
            this.lblDataFimAntepenultimoDfp.Location = new System.Drawing.Point(105, 23);
            this.lblDataFimAntepenultimoDfp.Name = "lblDataFimAntepenultimoDfp";
            this.lblDataFimAntepenultimoDfp.Size = new System.Drawing.Size(92, 15);
            this.lblDataFimAntepenultimoDfp.TabIndex = 49;
            this.lblDataFimAntepenultimoDfp.Tag = "DATA_TERMINO";
            this.lblDataFimAntepenultimoDfp.Text = "DATA_TERMINO";
            // 
            // gbxDfpPenultimo
            // 
            this.gbxDfpPenultimo.Controls.Add(this.mtxtDataFimPenultimoDfp);
            this.gbxDfpPenultimo.Controls.Add(this.lblDataInicioPenultimoDfp);
            this.gbxDfpPenultimo.Controls.Add(this.mtxtDataInicioPenultimoDfp);
            this.gbxDfpPenultimo.Controls.Add(this.lblDataFimPenultimoDfp);
            this.gbxDfpPenultimo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxDfpPenultimo.Location = new System.Drawing.Point(3, 86);
            this.gbxDfpPenultimo.Name = "gbxDfpPenultimo";
            this.gbxDfpPenultimo.Size = new System.Drawing.Size(285, 67);
            this.gbxDfpPenultimo.TabIndex = 16;
            this.gbxDfpPenultimo.TabStop = false;
            this.gbxDfpPenultimo.Tag = "PENULTIMO_EX";
            this.gbxDfpPenultimo.Text = "PENULTIMO_EX";
            // 
            // mtxtDataFimPenultimoDfp
            // 
            this.mtxtDataFimPenultimoDfp.BackColor = System.Drawing.SystemColors.Window;
            this.mtxtDataFimPenultimoDfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataFimPenultimoDfp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mtxtDataFimPenultimoDfp.Location = new System.Drawing.Point(106, 38);
            this.mtxtDataFimPenultimoDfp.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataFimPenultimoDfp.Mask = "00/00/0000";
            this.mtxtDataFimPenultimoDfp.Name = "mtxtDataFimPenultimoDfp";
            this.mtxtDataFimPenultimoDfp.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataFimPenultimoDfp.TabIndex = 18;
            this.mtxtDataFimPenultimoDfp.ValidatingType = typeof(System.DateTime);
            this.mtxtDataFimPenultimoDfp.Leave += new System.EventHandler(this.mtxtDataFimPenultimoDfp_Leave);
            // 
            // lblDataInicioPenultimoDfp
            // 
            this.lblDataInicioPenultimoDfp.AutoSize = true;
            this.lblDataInicioPenultimoDfp.Location = new System.Drawing.Point(6, 19);
            this.lblDataInicioPenultimoDfp.Name = "lblDataInicioPenultimoDfp";
            this.lblDataInicioPenultimoDfp.Size = new System.Drawing.Size(76, 15);
            this.lblDataInicioPenultimoDfp.TabIndex = 48;
            this.lblDataInicioPenultimoDfp.Tag = "DATA_INICIO";
            this.lblDataInicioPenultimoDfp.Text = "DATA_INICIO";
            // 
            // mtxtDataInicioPenultimoDfp
            // 
            this.mtxtDataInicioPenultimoDfp.BackColor = System.Drawing.SystemColors.Window;
            this.mtxtDataInicioPenultimoDfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioPenultimoDfp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtDataInicioPenultimoDfp.Location = new System.Drawing.Point(6, 39);
            this.mtxtDataInicioPenultimoDfp.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataInicioPenultimoDfp.Mask = "00/00/0000";
            this.mtxtDataInicioPenultimoDfp.Name = "mtxtDataInicioPenultimoDfp";
            this.mtxtDataInicioPenultimoDfp.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataInicioPenultimoDfp.TabIndex = 17;
            this.mtxtDataInicioPenultimoDfp.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioPenultimoDfp.Leave += new System.EventHandler(this.mtxtDataInicioPenultimoDfp_Leave);
            // 
            // lblDataFimPenultimoDfp
            // 
            this.lblDataFimPenultimoDfp.AutoSize = true;
            this.lblDataFimPenultimoDfp.Location = new System.Drawing.Point(106, 19);
            this.lblDataFimPenultimoDfp.Name = "lblDataFimPenultimoDfp";
            this.lblDataFimPenultimoDfp.Size = new System.Drawing.Size(92, 15);
            this.lblDataFimPenultimoDfp.TabIndex = 49;
            this.lblDataFimPenultimoDfp.Tag = "DATA_TERMINO";
            this.lblDataFimPenultimoDfp.Text = "DATA_TERMINO";
            // 
            // gbxDfpUltimo
            // 
            this.gbxDfpUltimo.Controls.Add(this.mtxtDataFimUltimoDfp);
            this.gbxDfpUltimo.Controls.Add(this.lblDataInicioUltimoDfp);
            this.gbxDfpUltimo.Controls.Add(this.mtxtDataInicioUltimoDfp);
            this.gbxDfpUltimo.Controls.Add(this.lblDataFimUltimoDfp);
            this.gbxDfpUltimo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxDfpUltimo.Location = new System.Drawing.Point(3, 19);
            this.gbxDfpUltimo.Name = "gbxDfpUltimo";
            this.gbxDfpUltimo.Size = new System.Drawing.Size(285, 67);
            this.gbxDfpUltimo.TabIndex = 13;
            this.gbxDfpUltimo.TabStop = false;
            this.gbxDfpUltimo.Tag = "ULTIMO_EX";
            this.gbxDfpUltimo.Text = "ULTIMO_EX";
            // 
            // mtxtDataFimUltimoDfp
            // 
            this.mtxtDataFimUltimoDfp.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mtxtDataFimUltimoDfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataFimUltimoDfp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mtxtDataFimUltimoDfp.Location = new System.Drawing.Point(106, 39);
            this.mtxtDataFimUltimoDfp.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataFimUltimoDfp.Mask = "00/00/0000";
            this.mtxtDataFimUltimoDfp.Name = "mtxtDataFimUltimoDfp";
            this.mtxtDataFimUltimoDfp.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataFimUltimoDfp.TabIndex = 15;
            this.mtxtDataFimUltimoDfp.ValidatingType = typeof(System.DateTime);
            this.mtxtDataFimUltimoDfp.Leave += new System.EventHandler(this.mtxtDataFimUltimoDfp_Leave);
            // 
            // lblDataInicioUltimoDfp
            // 
            this.lblDataInicioUltimoDfp.AutoSize = true;
            this.lblDataInicioUltimoDfp.Location = new System.Drawing.Point(6, 19);
            this.lblDataInicioUltimoDfp.Name = "lblDataInicioUltimoDfp";
            this.lblDataInicioUltimoDfp.Size = new System.Drawing.Size(76, 15);
            this.lblDataInicioUltimoDfp.TabIndex = 48;
            this.lblDataInicioUltimoDfp.Tag = "DATA_INICIO";
            this.lblDataInicioUltimoDfp.Text = "DATA_INICIO";
            // 
            // mtxtDataInicioUltimoDfp
            // 
            this.mtxtDataInicioUltimoDfp.BackColor = System.Drawing.SystemColors.Window;
            this.mtxtDataInicioUltimoDfp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioUltimoDfp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtDataInicioUltimoDfp.Location = new System.Drawing.Point(6, 39);
            this.mtxtDataInicioUltimoDfp.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataInicioUltimoDfp.Mask = "00/00/0000";
            this.mtxtDataInicioUltimoDfp.Name = "mtxtDataInicioUltimoDfp";
            this.mtxtDataInicioUltimoDfp.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataInicioUltimoDfp.TabIndex = 14;
            this.mtxtDataInicioUltimoDfp.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioUltimoDfp.Leave += new System.EventHandler(this.mtxtDataInicioUltimoDfp_Leave);
            // 
            // lblDataFimUltimoDfp
            // 
            this.lblDataFimUltimoDfp.AutoSize = true;
            this.lblDataFimUltimoDfp.Location = new System.Drawing.Point(106, 20);
            this.lblDataFimUltimoDfp.Name = "lblDataFimUltimoDfp";
            this.lblDataFimUltimoDfp.Size = new System.Drawing.Size(92, 15);
            this.lblDataFimUltimoDfp.TabIndex = 49;
            this.lblDataFimUltimoDfp.Tag = "DATA_TERMINO";
            this.lblDataFimUltimoDfp.Text = "DATA_TERMINO";
            // 
            // pnlItr
            // 
            this.pnlItr.Controls.Add(this.gbxPeriodosItr);
            this.pnlItr.HorizontalScrollbarBarColor = false;
            this.pnlItr.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlItr.HorizontalScrollbarSize = 10;
            this.pnlItr.Location = new System.Drawing.Point(915, 7);
            this.pnlItr.Name = "pnlItr";
            this.pnlItr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlItr.Size = new System.Drawing.Size(291, 238);
            this.pnlItr.TabIndex = 53;
            this.pnlItr.VerticalScrollbarBarColor = false;
            this.pnlItr.VerticalScrollbarHighlightOnWheel = false;
            this.pnlItr.VerticalScrollbarSize = 10;
            // 
            // gbxPeriodosItr
            // 
            this.gbxPeriodosItr.Controls.Add(this.gbxItrTrimestreAtual);
            this.gbxPeriodosItr.Controls.Add(this.gbxItrEmCurso);
            this.gbxPeriodosItr.Controls.Add(this.gbxItrAnterior);
            this.gbxPeriodosItr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxPeriodosItr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxPeriodosItr.Location = new System.Drawing.Point(0, 0);
            this.gbxPeriodosItr.Name = "gbxPeriodosItr";
            this.gbxPeriodosItr.Size = new System.Drawing.Size(291, 238);
            this.gbxPeriodosItr.TabIndex = 12;
            this.gbxPeriodosItr.TabStop = false;
            this.gbxPeriodosItr.Tag = "PERIODOS_ITR";
            this.gbxPeriodosItr.Text = "PERIODOS_ITR";
            // 
            // gbxItrTrimestreAtual
            // 
            this.gbxItrTrimestreAtual.Controls.Add(this.lblNumeroTrimestreItr);
            this.gbxItrTrimestreAtual.Controls.Add(this.mtxtDataFimTrimestreItr);
            this.gbxItrTrimestreAtual.Controls.Add(this.lblDataInicioTrimestreItr);
            this.gbxItrTrimestreAtual.Controls.Add(this.mtxtDataInicioTrimestreItr);
            this.gbxItrTrimestreAtual.Controls.Add(this.lblDataFimTrimestreItr);
            this.gbxItrTrimestreAtual.Controls.Add(this.txtNumeroTrimestreItr);
            this.gbxItrTrimestreAtual.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxItrTrimestreAtual.Location = new System.Drawing.Point(3, 86);
            this.gbxItrTrimestreAtual.Name = "gbxItrTrimestreAtual";
            this.gbxItrTrimestreAtual.Size = new System.Drawing.Size(285, 67);
            this.gbxItrTrimestreAtual.TabIndex = 16;
            this.gbxItrTrimestreAtual.TabStop = false;
            this.gbxItrTrimestreAtual.Tag = "TRIMESTRE_ATUAL_";
            this.gbxItrTrimestreAtual.Text = "TRIMESTRE_ATUAL";
            // 
            // lblNumeroTrimestreItr
            // 
            this.lblNumeroTrimestreItr.AutoSize = true;
            this.lblNumeroTrimestreItr.Location = new System.Drawing.Point(204, 18);
            this.lblNumeroTrimestreItr.Name = "lblNumeroTrimestreItr";
            this.lblNumeroTrimestreItr.Size = new System.Drawing.Size(56, 15);
            this.lblNumeroTrimestreItr.TabIndex = 51;
            this.lblNumeroTrimestreItr.Tag = "NUMERO";
            this.lblNumeroTrimestreItr.Text = "NUMERO";
            // 
            // mtxtDataFimTrimestreItr
            // 
            this.mtxtDataFimTrimestreItr.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mtxtDataFimTrimestreItr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataFimTrimestreItr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mtxtDataFimTrimestreItr.Location = new System.Drawing.Point(105, 37);
            this.mtxtDataFimTrimestreItr.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataFimTrimestreItr.Mask = "00/00/0000";
            this.mtxtDataFimTrimestreItr.Name = "mtxtDataFimTrimestreItr";
            this.mtxtDataFimTrimestreItr.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataFimTrimestreItr.TabIndex = 18;
            this.mtxtDataFimTrimestreItr.ValidatingType = typeof(System.DateTime);
            this.mtxtDataFimTrimestreItr.Leave += new System.EventHandler(this.mtxtDataFimTrimestreItr_Leave);
            // 
            // lblDataInicioTrimestreItr
            // 
            this.lblDataInicioTrimestreItr.AutoSize = true;
            this.lblDataInicioTrimestreItr.Location = new System.Drawing.Point(6, 19);
            this.lblDataInicioTrimestreItr.Name = "lblDataInicioTrimestreItr";
            this.lblDataInicioTrimestreItr.Size = new System.Drawing.Size(76, 15);
            this.lblDataInicioTrimestreItr.TabIndex = 48;
            this.lblDataInicioTrimestreItr.Tag = "DATA_INICIO";
            this.lblDataInicioTrimestreItr.Text = "DATA_INICIO";
            // 
            // mtxtDataInicioTrimestreItr
            // 
            this.mtxtDataInicioTrimestreItr.BackColor = System.Drawing.SystemColors.Window;
            this.mtxtDataInicioTrimestreItr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioTrimestreItr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtDataInicioTrimestreItr.Location = new System.Drawing.Point(6, 37);
            this.mtxtDataInicioTrimestreItr.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataInicioTrimestreItr.Mask = "00/00/0000";
            this.mtxtDataInicioTrimestreItr.Name = "mtxtDataInicioTrimestreItr";
            this.mtxtDataInicioTrimestreItr.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataInicioTrimestreItr.TabIndex = 17;
            this.mtxtDataInicioTrimestreItr.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioTrimestreItr.Leave += new System.EventHandler(this.mtxtDataInicioTrimestreItr_Leave);
            // 
            // lblDataFimTrimestreItr
            // 
            this.lblDataFimTrimestreItr.AutoSize = true;
            this.lblDataFimTrimestreItr.Location = new System.Drawing.Point(101, 19);
            this.lblDataFimTrimestreItr.Name = "lblDataFimTrimestreItr";
            this.lblDataFimTrimestreItr.Size = new System.Drawing.Size(92, 15);
            this.lblDataFimTrimestreItr.TabIndex = 49;
            this.lblDataFimTrimestreItr.Tag = "DATA_TERMINO";
            this.lblDataFimTrimestreItr.Text = "DATA_TERMINO";
            // 
            // txtNumeroTrimestreItr
            // 
            // 
            // 
            // 
            this.txtNumeroTrimestreItr.CustomButton.Image = null;
            this.txtNumeroTrimestreItr.CustomButton.Location = new System.Drawing.Point(46, 1);
            this.txtNumeroTrimestreItr.CustomButton.Name = "";
            this.txtNumeroTrimestreItr.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtNumeroTrimestreItr.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtNumeroTrimestreItr.CustomButton.TabIndex = 1;
            this.txtNumeroTrimestreItr.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtNumeroTrimestreItr.CustomButton.UseSelectable = true;
            this.txtNumeroTrimestreItr.CustomButton.Visible = false;
            this.txtNumeroTrimestreItr.Lines = new string[] {
        "0"};
            this.txtNumeroTrimestreItr.Location = new System.Drawing.Point(205, 37);
            this.txtNumeroTrimestreItr.MaxLength = 1;
            this.txtNumeroTrimestreItr.Name = "txtNumeroTrimestreItr";
            this.txtNumeroTrimestreItr.PasswordChar = '\0';
            this.txtNumeroTrimestreItr.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtNumeroTrimestreItr.SelectedText = "";
            this.txtNumeroTrimestreItr.SelectionLength = 0;
            this.txtNumeroTrimestreItr.SelectionStart = 0;
            this.txtNumeroTrimestreItr.ShortcutsEnabled = true;
            this.txtNumeroTrimestreItr.Size = new System.Drawing.Size(68, 23);
            this.txtNumeroTrimestreItr.TabIndex = 19;
            this.txtNumeroTrimestreItr.Text = "0";
            this.txtNumeroTrimestreItr.UseSelectable = true;
            this.txtNumeroTrimestreItr.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtNumeroTrimestreItr.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtNumeroTrimestreItr.TextChanged += new System.EventHandler(this.txtNumeroTrimestreItr_TextChanged);
            this.txtNumeroTrimestreItr.Leave += new System.EventHandler(this.txtNumeroTrimestreItr_Leave);
            // 
            // gbxItrEmCurso
            // 
            this.gbxItrEmCurso.Controls.Add(this.mtxtDataFimEmCursoItr);
            this.gbxItrEmCurso.Controls.Add(this.lblDataInicioEmCursoItr);
            this.gbxItrEmCurso.Controls.Add(this.mtxtDataInicioEmCursoItr);
            this.gbxItrEmCurso.Controls.Add(this.lblDataFimEmCursoItr);
            this.gbxItrEmCurso.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxItrEmCurso.Location = new System.Drawing.Point(3, 19);
            this.gbxItrEmCurso.Name = "gbxItrEmCurso";
            this.gbxItrEmCurso.Size = new System.Drawing.Size(285, 67);
            this.gbxItrEmCurso.TabIndex = 13;
            this.gbxItrEmCurso.TabStop = false;
            this.gbxItrEmCurso.Tag = "EX_SOCIAL_EM_CURSO";
            this.gbxItrEmCurso.Text = "EX_SOCIAL_EM_CURSO";
            // 
            // mtxtDataFimEmCursoItr
            // 
            this.mtxtDataFimEmCursoItr.BackColor = System.Drawing.SystemColors.Window;
            this.mtxtDataFimEmCursoItr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataFimEmCursoItr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mtxtDataFimEmCursoItr.Location = new System.Drawing.Point(106, 40);
            this.mtxtDataFimEmCursoItr.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataFimEmCursoItr.Mask = "00/00/0000";
            this.mtxtDataFimEmCursoItr.Name = "mtxtDataFimEmCursoItr";
            this.mtxtDataFimEmCursoItr.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataFimEmCursoItr.TabIndex = 15;
            this.mtxtDataFimEmCursoItr.ValidatingType = typeof(System.DateTime);
            this.mtxtDataFimEmCursoItr.Leave += new System.EventHandler(this.mtxtDataFimEmCursoItr_Leave);
            // 
            // lblDataInicioEmCursoItr
            // 
            this.lblDataInicioEmCursoItr.AutoSize = true;
            this.lblDataInicioEmCursoItr.Location = new System.Drawing.Point(6, 23);
            this.lblDataInicioEmCursoItr.Name = "lblDataInicioEmCursoItr";
            this.lblDataInicioEmCursoItr.Size = new System.Drawing.Size(76, 15);
            this.lblDataInicioEmCursoItr.TabIndex = 48;
            this.lblDataInicioEmCursoItr.Tag = "DATA_INICIO";
            this.lblDataInicioEmCursoItr.Text = "DATA_INICIO";
            // 
            // mtxtDataInicioEmCursoItr
            // 
            this.mtxtDataInicioEmCursoItr.BackColor = System.Drawing.SystemColors.Window;
            this.mtxtDataInicioEmCursoItr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioEmCursoItr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtDataInicioEmCursoItr.Location = new System.Drawing.Point(6, 41);
            this.mtxtDataInicioEmCursoItr.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataInicioEmCursoItr.Mask = "00/00/0000";
            this.mtxtDataInicioEmCursoItr.Name = "mtxtDataInicioEmCursoItr";
            this.mtxtDataInicioEmCursoItr.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataInicioEmCursoItr.TabIndex = 14;
            this.mtxtDataInicioEmCursoItr.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioEmCursoItr.Leave += new System.EventHandler(this.mtxtDataInicioEmCursoItr_Leave);
            // 
            // lblDataFimEmCursoItr
            // 
            this.lblDataFimEmCursoItr.AutoSize = true;
            this.lblDataFimEmCursoItr.Location = new System.Drawing.Point(105, 22);
            this.lblDataFimEmCursoItr.Name = "lblDataFimEmCursoItr";
            this.lblDataFimEmCursoItr.Size = new System.Drawing.Size(92, 15);
            this.lblDataFimEmCursoItr.TabIndex = 49;
            this.lblDataFimEmCursoItr.Tag = "DATA_TERMINO";
            this.lblDataFimEmCursoItr.Text = "DATA_TERMINO";
            // 
            // gbxItrAnterior
            // 
            this.gbxItrAnterior.Controls.Add(this.mtxtDataFimAnteriorItr);
            this.gbxItrAnterior.Controls.Add(this.lblDataInicioAnteriorItr);
            this.gbxItrAnterior.Controls.Add(this.mtxtDataInicioAnteriorItr);
            this.gbxItrAnterior.Controls.Add(this.lblDataFimAnteriorItr);
            this.gbxItrAnterior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxItrAnterior.Location = new System.Drawing.Point(3, 168);
            this.gbxItrAnterior.Name = "gbxItrAnterior";
            this.gbxItrAnterior.Size = new System.Drawing.Size(285, 67);
            this.gbxItrAnterior.TabIndex = 20;
            this.gbxItrAnterior.TabStop = false;
            this.gbxItrAnterior.Tag = "EX_SOCIAL_ANTERIOR";
            this.gbxItrAnterior.Text = "EX_SOCIAL_ANTERIOR";
            // 
            // mtxtDataFimAnteriorItr
            // 
            this.mtxtDataFimAnteriorItr.BackColor = System.Drawing.SystemColors.Window;
            this.mtxtDataFimAnteriorItr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataFimAnteriorItr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mtxtDataFimAnteriorItr.Location = new System.Drawing.Point(106, 38);
            this.mtxtDataFimAnteriorItr.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataFimAnteriorItr.Mask = "00/00/0000";
            this.mtxtDataFimAnteriorItr.Name = "mtxtDataFimAnteriorItr";
            this.mtxtDataFimAnteriorItr.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataFimAnteriorItr.TabIndex = 22;
            this.mtxtDataFimAnteriorItr.ValidatingType = typeof(System.DateTime);
            this.mtxtDataFimAnteriorItr.Leave += new System.EventHandler(this.mtxtDataFimAnteriorItr_Leave);
            // 
            // lblDataInicioAnteriorItr
            // 
            this.lblDataInicioAnteriorItr.AutoSize = true;
            this.lblDataInicioAnteriorItr.Location = new System.Drawing.Point(6, 20);
            this.lblDataInicioAnteriorItr.Name = "lblDataInicioAnteriorItr";
            this.lblDataInicioAnteriorItr.Size = new System.Drawing.Size(76, 15);
            this.lblDataInicioAnteriorItr.TabIndex = 48;
            this.lblDataInicioAnteriorItr.Tag = "DATA_INICIO";
            this.lblDataInicioAnteriorItr.Text = "DATA_INICIO";
            // 
            // mtxtDataInicioAnteriorItr
            // 
            this.mtxtDataInicioAnteriorItr.BackColor = System.Drawing.SystemColors.Window;
            this.mtxtDataInicioAnteriorItr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioAnteriorItr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtDataInicioAnteriorItr.Location = new System.Drawing.Point(7, 37);
            this.mtxtDataInicioAnteriorItr.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataInicioAnteriorItr.Mask = "00/00/0000";
            this.mtxtDataInicioAnteriorItr.Name = "mtxtDataInicioAnteriorItr";
            this.mtxtDataInicioAnteriorItr.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataInicioAnteriorItr.TabIndex = 21;
            this.mtxtDataInicioAnteriorItr.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioAnteriorItr.Leave += new System.EventHandler(this.mtxtDataInicioAnteriorItr_Leave);
            // 
            // lblDataFimAnteriorItr
            // 
            this.lblDataFimAnteriorItr.AutoSize = true;
            this.lblDataFimAnteriorItr.Location = new System.Drawing.Point(105, 21);
            this.lblDataFimAnteriorItr.Name = "lblDataFimAnteriorItr";
            this.lblDataFimAnteriorItr.Size = new System.Drawing.Size(92, 15);
            this.lblDataFimAnteriorItr.TabIndex = 49;
            this.lblDataFimAnteriorItr.Tag = "DATA_TERMINO";
            this.lblDataFimAnteriorItr.Text = "DATA_TERMINO";
            // 
            // lblDocumentoRelacionado
            // 
            this.lblDocumentoRelacionado.AutoSize = true;
            this.lblDocumentoRelacionado.Location = new System.Drawing.Point(673, 145);
            this.lblDocumentoRelacionado.Name = "lblDocumentoRelacionado";
            this.lblDocumentoRelacionado.Size = new System.Drawing.Size(163, 15);
            this.lblDocumentoRelacionado.TabIndex = 42;
            this.lblDocumentoRelacionado.Text = "DOCUMENTO_RELACIONADO";
            this.lblDocumentoRelacionado.Visible = false;
            // 
            // gbxExerciciosSociais
            // 
            this.gbxExerciciosSociais.Controls.Add(this.mtxtDataTerminoExSoEmCurso);
            this.gbxExerciciosSociais.Controls.Add(this.mtxtDataTerminoAntePenultimoExSo);
            this.gbxExerciciosSociais.Controls.Add(this.lblEmCurso);
            this.gbxExerciciosSociais.Controls.Add(this.mtxtDataInicioAntePenultimoExSo);
            this.gbxExerciciosSociais.Controls.Add(this.mtxtDataTerminoPenultimoExSo);
            this.gbxExerciciosSociais.Controls.Add(this.mtxtDataInicioPenultimoExSo);
            this.gbxExerciciosSociais.Controls.Add(this.mtxtDataTerminoUltimoExSo);
            this.gbxExerciciosSociais.Controls.Add(this.mtxtDataInicioUltimoExSo);
            this.gbxExerciciosSociais.Controls.Add(this.lblDataTerminoExerciciosSociais);
            this.gbxExerciciosSociais.Controls.Add(this.lblDataInicioExerciciosSociais);
            this.gbxExerciciosSociais.Controls.Add(this.lblAntepenultimo);
            this.gbxExerciciosSociais.Controls.Add(this.lblPenultimo);
            this.gbxExerciciosSociais.Controls.Add(this.lblUltimo);
            this.gbxExerciciosSociais.Location = new System.Drawing.Point(1, 64);
            this.gbxExerciciosSociais.Name = "gbxExerciciosSociais";
            this.gbxExerciciosSociais.Size = new System.Drawing.Size(285, 174);
            this.gbxExerciciosSociais.TabIndex = 43;
            this.gbxExerciciosSociais.TabStop = false;
            this.gbxExerciciosSociais.Tag = "EXERCICIOS_SOCIAIS";
            this.gbxExerciciosSociais.Text = "EXERCICIOS_SOCIAIS";
            // 
            // mtxtDataTerminoExSoEmCurso
            // 
            this.mtxtDataTerminoExSoEmCurso.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mtxtDataTerminoExSoEmCurso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoExSoEmCurso.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mtxtDataTerminoExSoEmCurso.Location = new System.Drawing.Point(194, 23);
            this.mtxtDataTerminoExSoEmCurso.Margin = new System.Windows.Forms.Padding(4);
            this.mtxtDataTerminoExSoEmCurso.Mask = "00/00/0000";
            this.mtxtDataTerminoExSoEmCurso.Name = "mtxtDataTerminoExSoEmCurso";
            this.mtxtDataTerminoExSoEmCurso.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataTerminoExSoEmCurso.TabIndex = 19;
            this.mtxtDataTerminoExSoEmCurso.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoExSoEmCurso.Leave += new System.EventHandler(this.mtxtDataTerminoExSoEmCurso_Leave);
            // 
            // mtxtDataTerminoAntePenultimoExSo
            // 
            this.mtxtDataTerminoAntePenultimoExSo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoAntePenultimoExSo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataTerminoAntePenultimoExSo.Location = new System.Drawing.Point(193, 141);
            this.mtxtDataTerminoAntePenultimoExSo.Mask = "00/00/0000";
            this.mtxtDataTerminoAntePenultimoExSo.Name = "mtxtDataTerminoAntePenultimoExSo";
            this.mtxtDataTerminoAntePenultimoExSo.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataTerminoAntePenultimoExSo.TabIndex = 25;
            this.mtxtDataTerminoAntePenultimoExSo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoAntePenultimoExSo.Leave += new System.EventHandler(this.mtxtDataTerminoAntePenultimoExSo_Leave);
            // 
            // lblEmCurso
            // 
            this.lblEmCurso.AutoSize = true;
            this.lblEmCurso.Location = new System.Drawing.Point(75, 29);
            this.lblEmCurso.Name = "lblEmCurso";
            this.lblEmCurso.Size = new System.Drawing.Size(97, 15);
            this.lblEmCurso.TabIndex = 44;
            this.lblEmCurso.Tag = "EM_CURSO";
            this.lblEmCurso.Text = "Referencia do FRE";
            this.lblEmCurso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataInicioAntePenultimoExSo
            // 
            this.mtxtDataInicioAntePenultimoExSo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioAntePenultimoExSo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataInicioAntePenultimoExSo.Location = new System.Drawing.Point(105, 141);
            this.mtxtDataInicioAntePenultimoExSo.Mask = "00/00/0000";
            this.mtxtDataInicioAntePenultimoExSo.Name = "mtxtDataInicioAntePenultimoExSo";
            this.mtxtDataInicioAntePenultimoExSo.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataInicioAntePenultimoExSo.TabIndex = 24;
            this.mtxtDataInicioAntePenultimoExSo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioAntePenultimoExSo.Leave += new System.EventHandler(this.mtxtDataInicioAntePenultimoExSo_Leave);
            // 
            // mtxtDataTerminoPenultimoExSo
            // 
            this.mtxtDataTerminoPenultimoExSo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoPenultimoExSo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataTerminoPenultimoExSo.Location = new System.Drawing.Point(194, 108);
            this.mtxtDataTerminoPenultimoExSo.Mask = "00/00/0000";
            this.mtxtDataTerminoPenultimoExSo.Name = "mtxtDataTerminoPenultimoExSo";
            this.mtxtDataTerminoPenultimoExSo.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataTerminoPenultimoExSo.TabIndex = 23;
            this.mtxtDataTerminoPenultimoExSo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoPenultimoExSo.Leave += new System.EventHandler(this.mtxtDataTerminoPenultimoExSo_Leave);
            // 
            // mtxtDataInicioPenultimoExSo
            // 
            this.mtxtDataInicioPenultimoExSo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioPenultimoExSo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataInicioPenultimoExSo.Location = new System.Drawing.Point(106, 108);
            this.mtxtDataInicioPenultimoExSo.Mask = "00/00/0000";
            this.mtxtDataInicioPenultimoExSo.Name = "mtxtDataInicioPenultimoExSo";
            this.mtxtDataInicioPenultimoExSo.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataInicioPenultimoExSo.TabIndex = 22;
            this.mtxtDataInicioPenultimoExSo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioPenultimoExSo.Leave += new System.EventHandler(this.mtxtDataInicioPenultimoExSo_Leave);
            // 
            // mtxtDataTerminoUltimoExSo
            // 
            this.mtxtDataTerminoUltimoExSo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoUltimoExSo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataTerminoUltimoExSo.Location = new System.Drawing.Point(194, 76);
            this.mtxtDataTerminoUltimoExSo.Mask = "00/00/0000";
            this.mtxtDataTerminoUltimoExSo.Name = "mtxtDataTerminoUltimoExSo";
            this.mtxtDataTerminoUltimoExSo.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataTerminoUltimoExSo.TabIndex = 21;
            this.mtxtDataTerminoUltimoExSo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoUltimoExSo.Leave += new System.EventHandler(this.mtxtDataTerminoUltimoExSo_Leave);
            // 
            // mtxtDataInicioUltimoExSo
            // 
            this.mtxtDataInicioUltimoExSo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioUltimoExSo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataInicioUltimoExSo.Location = new System.Drawing.Point(106, 76);
            this.mtxtDataInicioUltimoExSo.Mask = "00/00/0000";
            this.mtxtDataInicioUltimoExSo.Name = "mtxtDataInicioUltimoExSo";
            this.mtxtDataInicioUltimoExSo.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataInicioUltimoExSo.TabIndex = 20;
            this.mtxtDataInicioUltimoExSo.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioUltimoExSo.Leave += new System.EventHandler(this.mtxtDataInicioUltimoExSo_Leave);
            // 
            // lblDataTerminoExerciciosSociais
            // 
            this.lblDataTerminoExerciciosSociais.AutoSize = true;
            this.lblDataTerminoExerciciosSociais.Location = new System.Drawing.Point(191, 57);
            this.lblDataTerminoExerciciosSociais.Name = "lblDataTerminoExerciciosSociais";
            this.lblDataTerminoExerciciosSociais.Size = new System.Drawing.Size(92, 15);
            this.lblDataTerminoExerciciosSociais.TabIndex = 40;
            this.lblDataTerminoExerciciosSociais.Tag = "DATA_TERMINO";
            this.lblDataTerminoExerciciosSociais.Text = "DATA_TERMINO";
            // 
            // lblDataInicioExerciciosSociais
            // 
            this.lblDataInicioExerciciosSociais.AutoSize = true;
            this.lblDataInicioExerciciosSociais.Location = new System.Drawing.Point(103, 57);
            this.lblDataInicioExerciciosSociais.Name = "lblDataInicioExerciciosSociais";
            this.lblDataInicioExerciciosSociais.Size = new System.Drawing.Size(76, 15);
            this.lblDataInicioExerciciosSociais.TabIndex = 39;
            this.lblDataInicioExerciciosSociais.Tag = "DATA_INICIO";
            this.lblDataInicioExerciciosSociais.Text = "DATA_INICIO";
            // 
            // lblAntepenultimo
            // 
            this.lblAntepenultimo.AutoSize = true;
            this.lblAntepenultimo.Location = new System.Drawing.Point(8, 143);
            this.lblAntepenultimo.Name = "lblAntepenultimo";
            this.lblAntepenultimo.Size = new System.Drawing.Size(99, 15);
            this.lblAntepenultimo.TabIndex = 38;
            this.lblAntepenultimo.Tag = "ANTEPENULTIMO";
            this.lblAntepenultimo.Text = "ANTEPENULTIMO";
            this.lblAntepenultimo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPenultimo
            // 
            this.lblPenultimo.AutoSize = true;
            this.lblPenultimo.Location = new System.Drawing.Point(34, 111);
            this.lblPenultimo.Name = "lblPenultimo";
            this.lblPenultimo.Size = new System.Drawing.Size(70, 15);
            this.lblPenultimo.TabIndex = 37;
            this.lblPenultimo.Tag = "PENULTIMO";
            this.lblPenultimo.Text = "PENULTIMO";
            this.lblPenultimo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUltimo
            // 
            this.lblUltimo.AutoSize = true;
            this.lblUltimo.Location = new System.Drawing.Point(55, 81);
            this.lblUltimo.Name = "lblUltimo";
            this.lblUltimo.Size = new System.Drawing.Size(48, 15);
            this.lblUltimo.TabIndex = 36;
            this.lblUltimo.Tag = "ULTIMO";
            this.lblUltimo.Text = "ULTIMO";
            this.lblUltimo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCategoriaEmissor
            // 
            this.lblCategoriaEmissor.AutoSize = true;
            this.lblCategoriaEmissor.Location = new System.Drawing.Point(6, 9);
            this.lblCategoriaEmissor.Name = "lblCategoriaEmissor";
            this.lblCategoriaEmissor.Size = new System.Drawing.Size(121, 15);
            this.lblCategoriaEmissor.TabIndex = 45;
            this.lblCategoriaEmissor.Tag = "CATEGORIA_EMISSOR";
            this.lblCategoriaEmissor.Text = "CATEGORIA_EMISSOR";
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
            this.pnlTipoDocumento.Location = new System.Drawing.Point(6, 140);
            this.pnlTipoDocumento.Name = "pnlTipoDocumento";
            this.pnlTipoDocumento.Size = new System.Drawing.Size(661, 50);
            this.pnlTipoDocumento.TabIndex = 46;
            this.pnlTipoDocumento.VerticalScrollbarBarColor = true;
            this.pnlTipoDocumento.VerticalScrollbarHighlightOnWheel = false;
            this.pnlTipoDocumento.VerticalScrollbarSize = 10;
            this.pnlTipoDocumento.VisibleChanged += new System.EventHandler(this.pnlTipoDocumento_VisibleChanged);
            // 
            // lblMoeda
            // 
            this.lblMoeda.AutoSize = true;
            this.lblMoeda.Location = new System.Drawing.Point(5, 6);
            this.lblMoeda.Name = "lblMoeda";
            this.lblMoeda.Size = new System.Drawing.Size(48, 15);
            this.lblMoeda.TabIndex = 14;
            this.lblMoeda.Text = "MOEDA";
            // 
            // lblEscalaMoeda
            // 
            this.lblEscalaMoeda.AutoSize = true;
            this.lblEscalaMoeda.Location = new System.Drawing.Point(307, 6);
            this.lblEscalaMoeda.Name = "lblEscalaMoeda";
            this.lblEscalaMoeda.Size = new System.Drawing.Size(93, 15);
            this.lblEscalaMoeda.TabIndex = 15;
            this.lblEscalaMoeda.Text = "ESCALA_MOEDA";
            // 
            // lblEscalaQuantidade
            // 
            this.lblEscalaQuantidade.AutoSize = true;
            this.lblEscalaQuantidade.Location = new System.Drawing.Point(461, 5);
            this.lblEscalaQuantidade.Name = "lblEscalaQuantidade";
            this.lblEscalaQuantidade.Size = new System.Drawing.Size(125, 15);
            this.lblEscalaQuantidade.TabIndex = 16;
            this.lblEscalaQuantidade.Text = "ESCALA_QUANTIDADE";
            // 
            // cmbMoeda
            // 
            this.cmbMoeda.FormattingEnabled = true;
            this.cmbMoeda.ItemHeight = 19;
            this.cmbMoeda.Location = new System.Drawing.Point(5, 23);
            this.cmbMoeda.Name = "cmbMoeda";
            this.cmbMoeda.Size = new System.Drawing.Size(272, 25);
            this.cmbMoeda.TabIndex = 9;
            this.cmbMoeda.UseSelectable = true;
            // 
            // cmbEscalaMoeda
            // 
            this.cmbEscalaMoeda.FormattingEnabled = true;
            this.cmbEscalaMoeda.ItemHeight = 19;
            this.cmbEscalaMoeda.Location = new System.Drawing.Point(307, 23);
            this.cmbEscalaMoeda.Name = "cmbEscalaMoeda";
            this.cmbEscalaMoeda.Size = new System.Drawing.Size(96, 25);
            this.cmbEscalaMoeda.TabIndex = 10;
            this.cmbEscalaMoeda.UseSelectable = true;
            this.cmbEscalaMoeda.SelectedIndexChanged += new System.EventHandler(this.cmbEscalaMoeda_SelectedIndexChanged);
            // 
            // cmbEscalaQuantidade
            // 
            this.cmbEscalaQuantidade.FormattingEnabled = true;
            this.cmbEscalaQuantidade.ItemHeight = 19;
            this.cmbEscalaQuantidade.Location = new System.Drawing.Point(462, 22);
            this.cmbEscalaQuantidade.Name = "cmbEscalaQuantidade";
            this.cmbEscalaQuantidade.Size = new System.Drawing.Size(161, 25);
            this.cmbEscalaQuantidade.TabIndex = 11;
            this.cmbEscalaQuantidade.UseSelectable = true;
            this.cmbEscalaQuantidade.SelectedIndexChanged += new System.EventHandler(this.cmbEscalaQuantidade_SelectedIndexChanged);
            // 
            // lblResponsavelEntrega
            // 
            this.lblResponsavelEntrega.AutoSize = true;
            this.lblResponsavelEntrega.Location = new System.Drawing.Point(467, 99);
            this.lblResponsavelEntrega.Name = "lblResponsavelEntrega";
            this.lblResponsavelEntrega.Size = new System.Drawing.Size(138, 15);
            this.lblResponsavelEntrega.TabIndex = 27;
            this.lblResponsavelEntrega.Text = "RESPONSAVEL_ENTREGA";
            // 
            // lblProtocoloEntrega
            // 
            this.lblProtocoloEntrega.AutoSize = true;
            this.lblProtocoloEntrega.Location = new System.Drawing.Point(8, 99);
            this.lblProtocoloEntrega.Name = "lblProtocoloEntrega";
            this.lblProtocoloEntrega.Size = new System.Drawing.Size(130, 15);
            this.lblProtocoloEntrega.TabIndex = 25;
            this.lblProtocoloEntrega.Text = "PROTOCOLO_ENTREGA";
            // 
            // lblDataEntrega
            // 
            this.lblDataEntrega.AutoSize = true;
            this.lblDataEntrega.Location = new System.Drawing.Point(311, 100);
            this.lblDataEntrega.Name = "lblDataEntrega";
            this.lblDataEntrega.Size = new System.Drawing.Size(92, 15);
            this.lblDataEntrega.TabIndex = 23;
            this.lblDataEntrega.Text = "DATA_ENTREGA";
            // 
            // gbxRegistro
            // 
            this.gbxRegistro.Controls.Add(this.lblInforme);
            this.gbxRegistro.Controls.Add(this.grpPossuiTrimestre);
            this.gbxRegistro.Controls.Add(this.mtxtDataTerminoTrimestre);
            this.gbxRegistro.Controls.Add(this.mtxtDataInicioTrimestre);
            this.gbxRegistro.Controls.Add(this.lblDataTerminoInforme);
            this.gbxRegistro.Controls.Add(this.lblDataInicioInforme);
            this.gbxRegistro.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxRegistro.Location = new System.Drawing.Point(2, 241);
            this.gbxRegistro.Name = "gbxRegistro";
            this.gbxRegistro.Size = new System.Drawing.Size(283, 232);
            this.gbxRegistro.TabIndex = 47;
            this.gbxRegistro.TabStop = false;
            this.gbxRegistro.Tag = "REGISTRO_DE_DISTRIBUICAO_PUBLICA";
            this.gbxRegistro.Text = "REGISTRO_DE_DISTRIBUICAO_PUBLICA";
            // 
            // lblInforme
            // 
            this.lblInforme.Location = new System.Drawing.Point(6, 131);
            this.lblInforme.Name = "lblInforme";
            this.lblInforme.Size = new System.Drawing.Size(269, 42);
            this.lblInforme.TabIndex = 170;
            this.lblInforme.Tag = "DATAS_ULTIMA_INFORMACAO_CONTABIL_DIVULGADA_EXERCICIO_SOCIAL";
            this.lblInforme.Text = "INFORME_AS_DATAS_DA_ULTIMA_INFORMACAO_CONTABIL_DIVULGADA_NO_EXERCICIO_SOCIAL_EM_" +
    "CURSO";
            this.lblInforme.WrapToLine = true;
            // 
            // grpPossuiTrimestre
            // 
            this.grpPossuiTrimestre.Controls.Add(this.lblReapresentacao);
            this.grpPossuiTrimestre.Controls.Add(this.rbtNao);
            this.grpPossuiTrimestre.Controls.Add(this.rbtSim);
            this.grpPossuiTrimestre.Location = new System.Drawing.Point(3, 21);
            this.grpPossuiTrimestre.Name = "grpPossuiTrimestre";
            this.grpPossuiTrimestre.Size = new System.Drawing.Size(277, 100);
            this.grpPossuiTrimestre.TabIndex = 169;
            this.grpPossuiTrimestre.TabStop = false;
            this.grpPossuiTrimestre.Tag = "";
            // 
            // lblReapresentacao
            // 
            this.lblReapresentacao.Location = new System.Drawing.Point(5, 15);
            this.lblReapresentacao.Name = "lblReapresentacao";
            this.lblReapresentacao.Size = new System.Drawing.Size(265, 54);
            this.lblReapresentacao.TabIndex = 12;
            this.lblReapresentacao.Tag = "REAPRESENTACAO_POR_CONTA";
            this.lblReapresentacao.Text = "ESSA_(RE)_APRESENTACAO_E_POR_CONTA_DE_PEDIDO_DE_REGISTRO_DE_DISTRIBUICAO_PUBLICA" +
    "_DE_VALORES_MOBILIARIOS?";
            this.lblReapresentacao.WrapToLine = true;
            // 
            // rbtNao
            // 
            this.rbtNao.Location = new System.Drawing.Point(74, 75);
            this.rbtNao.Name = "rbtNao";
            this.rbtNao.Size = new System.Drawing.Size(60, 19);
            this.rbtNao.TabIndex = 24;
            this.rbtNao.Tag = "NAO";
            this.rbtNao.Text = "NAO";
            this.rbtNao.UseSelectable = true;
            this.rbtNao.CheckedChanged += new System.EventHandler(this.rdbAuditorNao_CheckedChanged);
            // 
            // rbtSim
            // 
            this.rbtSim.Location = new System.Drawing.Point(6, 75);
            this.rbtSim.Name = "rbtSim";
            this.rbtSim.Size = new System.Drawing.Size(63, 19);
            this.rbtSim.TabIndex = 26;
            this.rbtSim.Tag = "SIM";
            this.rbtSim.Text = "SIM";
            this.rbtSim.UseSelectable = true;
            this.rbtSim.CheckedChanged += new System.EventHandler(this.rdbAuditorSim_CheckedChanged);
            // 
            // mtxtDataTerminoTrimestre
            // 
            this.mtxtDataTerminoTrimestre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataTerminoTrimestre.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataTerminoTrimestre.Location = new System.Drawing.Point(98, 199);
            this.mtxtDataTerminoTrimestre.Mask = "00/00/0000";
            this.mtxtDataTerminoTrimestre.Name = "mtxtDataTerminoTrimestre";
            this.mtxtDataTerminoTrimestre.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataTerminoTrimestre.TabIndex = 28;
            this.mtxtDataTerminoTrimestre.ValidatingType = typeof(System.DateTime);
            this.mtxtDataTerminoTrimestre.Leave += new System.EventHandler(this.mtxtDataTerminoTrimestre_Leave);
            // 
            // mtxtDataInicioTrimestre
            // 
            this.mtxtDataInicioTrimestre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataInicioTrimestre.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtDataInicioTrimestre.Location = new System.Drawing.Point(6, 198);
            this.mtxtDataInicioTrimestre.Mask = "00/00/0000";
            this.mtxtDataInicioTrimestre.Name = "mtxtDataInicioTrimestre";
            this.mtxtDataInicioTrimestre.Size = new System.Drawing.Size(80, 23);
            this.mtxtDataInicioTrimestre.TabIndex = 27;
            this.mtxtDataInicioTrimestre.ValidatingType = typeof(System.DateTime);
            this.mtxtDataInicioTrimestre.Leave += new System.EventHandler(this.mtxtDataInicioTrimestre_Leave);
            // 
            // lblDataTerminoInforme
            // 
            this.lblDataTerminoInforme.AutoSize = true;
            this.lblDataTerminoInforme.Location = new System.Drawing.Point(97, 181);
            this.lblDataTerminoInforme.Name = "lblDataTerminoInforme";
            this.lblDataTerminoInforme.Size = new System.Drawing.Size(92, 15);
            this.lblDataTerminoInforme.TabIndex = 40;
            this.lblDataTerminoInforme.Tag = "DATA_TERMINO";
            this.lblDataTerminoInforme.Text = "DATA_TERMINO";
            // 
            // lblDataInicioInforme
            // 
            this.lblDataInicioInforme.AutoSize = true;
            this.lblDataInicioInforme.Location = new System.Drawing.Point(6, 179);
            this.lblDataInicioInforme.Name = "lblDataInicioInforme";
            this.lblDataInicioInforme.Size = new System.Drawing.Size(76, 15);
            this.lblDataInicioInforme.TabIndex = 39;
            this.lblDataInicioInforme.Tag = "DATA_INICIO";
            this.lblDataInicioInforme.Text = "DATA_INICIO";
            // 
            // btnRecuperarBackup
            // 
            this.btnRecuperarBackup.AutoSize = true;
            this.btnRecuperarBackup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRecuperarBackup.BackColor = System.Drawing.Color.SteelBlue;
            this.btnRecuperarBackup.ForeColor = System.Drawing.Color.White;
            this.btnRecuperarBackup.Location = new System.Drawing.Point(580, 681);
            this.btnRecuperarBackup.Name = "btnRecuperarBackup";
            this.btnRecuperarBackup.Size = new System.Drawing.Size(107, 23);
            this.btnRecuperarBackup.TabIndex = 29;
            this.btnRecuperarBackup.Text = "GERAR_ARQUIVO";
            this.btnRecuperarBackup.UseCustomBackColor = true;
            this.btnRecuperarBackup.UseCustomForeColor = true;
            this.btnRecuperarBackup.UseSelectable = true;
            this.btnRecuperarBackup.Visible = false;
            // 
            // pnlExerciciosSociaisTrimestres
            // 
            this.pnlExerciciosSociaisTrimestres.Controls.Add(this.gbxExerciciosSociais);
            this.pnlExerciciosSociaisTrimestres.Controls.Add(this.cmbCategoriaEmissor);
            this.pnlExerciciosSociaisTrimestres.Controls.Add(this.lblCategoriaEmissor);
            this.pnlExerciciosSociaisTrimestres.Controls.Add(this.gbxRegistro);
            this.pnlExerciciosSociaisTrimestres.HorizontalScrollbarBarColor = true;
            this.pnlExerciciosSociaisTrimestres.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlExerciciosSociaisTrimestres.HorizontalScrollbarSize = 10;
            this.pnlExerciciosSociaisTrimestres.Location = new System.Drawing.Point(6, 195);
            this.pnlExerciciosSociaisTrimestres.Name = "pnlExerciciosSociaisTrimestres";
            this.pnlExerciciosSociaisTrimestres.Size = new System.Drawing.Size(293, 480);
            this.pnlExerciciosSociaisTrimestres.TabIndex = 50;
            this.pnlExerciciosSociaisTrimestres.VerticalScrollbarBarColor = true;
            this.pnlExerciciosSociaisTrimestres.VerticalScrollbarHighlightOnWheel = false;
            this.pnlExerciciosSociaisTrimestres.VerticalScrollbarSize = 10;
            this.pnlExerciciosSociaisTrimestres.VisibleChanged += new System.EventHandler(this.pnlExerciciosSociaisTrimestres_VisibleChanged);
            // 
            // cmbCategoriaEmissor
            // 
            this.cmbCategoriaEmissor.FormattingEnabled = true;
            this.cmbCategoriaEmissor.ItemHeight = 19;
            this.cmbCategoriaEmissor.Location = new System.Drawing.Point(6, 31);
            this.cmbCategoriaEmissor.Name = "cmbCategoriaEmissor";
            this.cmbCategoriaEmissor.Size = new System.Drawing.Size(269, 25);
            this.cmbCategoriaEmissor.TabIndex = 12;
            this.cmbCategoriaEmissor.UseSelectable = true;
            this.cmbCategoriaEmissor.SelectedIndexChanged += new System.EventHandler(this.cmbCategoriaEmissor_SelectedIndexChanged);
            // 
            // pnlTreeViewModalidade
            // 
            this.pnlTreeViewModalidade.Controls.Add(this.lblDemonstrativoModalidade);
            this.pnlTreeViewModalidade.Controls.Add(this.trvDemonstrativoModalidade);
            this.pnlTreeViewModalidade.Controls.Add(this.cmbTipoEmpresa);
            this.pnlTreeViewModalidade.Controls.Add(this.lblTipoEmpresa);
            this.pnlTreeViewModalidade.HorizontalScrollbarBarColor = true;
            this.pnlTreeViewModalidade.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlTreeViewModalidade.HorizontalScrollbarSize = 10;
            this.pnlTreeViewModalidade.Location = new System.Drawing.Point(293, 479);
            this.pnlTreeViewModalidade.Name = "pnlTreeViewModalidade";
            this.pnlTreeViewModalidade.Size = new System.Drawing.Size(291, 194);
            this.pnlTreeViewModalidade.TabIndex = 54;
            this.pnlTreeViewModalidade.VerticalScrollbarBarColor = true;
            this.pnlTreeViewModalidade.VerticalScrollbarHighlightOnWheel = false;
            this.pnlTreeViewModalidade.VerticalScrollbarSize = 10;
            this.pnlTreeViewModalidade.Visible = false;
            // 
            // lblDemonstrativoModalidade
            // 
            this.lblDemonstrativoModalidade.AutoSize = true;
            this.lblDemonstrativoModalidade.Location = new System.Drawing.Point(2, 67);
            this.lblDemonstrativoModalidade.Name = "lblDemonstrativoModalidade";
            this.lblDemonstrativoModalidade.Size = new System.Drawing.Size(130, 15);
            this.lblDemonstrativoModalidade.TabIndex = 154;
            this.lblDemonstrativoModalidade.Tag = "TIPO_DEMONSTRACAO";
            this.lblDemonstrativoModalidade.Text = "TIPO_DEMONSTRACAO";
            this.lblDemonstrativoModalidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trvDemonstrativoModalidade
            // 
            this.trvDemonstrativoModalidade.CheckBoxes = true;
            this.trvDemonstrativoModalidade.Location = new System.Drawing.Point(5, 86);
            this.trvDemonstrativoModalidade.Name = "trvDemonstrativoModalidade";
            this.trvDemonstrativoModalidade.Size = new System.Drawing.Size(280, 100);
            this.trvDemonstrativoModalidade.TabIndex = 153;
            this.trvDemonstrativoModalidade.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvDemonstrativoModalidade_BeforeCheck);
            this.trvDemonstrativoModalidade.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvDemonstrativoModalidade_NodeMouseClick);
            // 
            // cmbTipoEmpresa
            // 
            this.cmbTipoEmpresa.FormattingEnabled = true;
            this.cmbTipoEmpresa.ItemHeight = 19;
            this.cmbTipoEmpresa.Location = new System.Drawing.Point(6, 34);
            this.cmbTipoEmpresa.Name = "cmbTipoEmpresa";
            this.cmbTipoEmpresa.Size = new System.Drawing.Size(280, 25);
            this.cmbTipoEmpresa.TabIndex = 152;
            this.cmbTipoEmpresa.UseSelectable = true;
            this.cmbTipoEmpresa.SelectedIndexChanged += new System.EventHandler(this.cmbTipoEmpresa_SelectedIndexChanged);
            // 
            // lblTipoEmpresa
            // 
            this.lblTipoEmpresa.AutoSize = true;
            this.lblTipoEmpresa.Location = new System.Drawing.Point(6, 15);
            this.lblTipoEmpresa.Name = "lblTipoEmpresa";
            this.lblTipoEmpresa.Size = new System.Drawing.Size(87, 15);
            this.lblTipoEmpresa.TabIndex = 151;
            this.lblTipoEmpresa.Tag = "TIPO_EMPRESA";
            this.lblTipoEmpresa.Text = "TIPO_EMPRESA";
            this.lblTipoEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtResponsavelEntrega
            // 
            // 
            // 
            // 
            this.txtResponsavelEntrega.CustomButton.Image = null;
            this.txtResponsavelEntrega.CustomButton.Location = new System.Drawing.Point(139, 1);
            this.txtResponsavelEntrega.CustomButton.Name = "";
            this.txtResponsavelEntrega.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtResponsavelEntrega.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtResponsavelEntrega.CustomButton.TabIndex = 1;
            this.txtResponsavelEntrega.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtResponsavelEntrega.CustomButton.UseSelectable = true;
            this.txtResponsavelEntrega.CustomButton.Visible = false;
            this.txtResponsavelEntrega.Enabled = false;
            this.txtResponsavelEntrega.Lines = new string[0];
            this.txtResponsavelEntrega.Location = new System.Drawing.Point(467, 116);
            this.txtResponsavelEntrega.MaxLength = 32767;
            this.txtResponsavelEntrega.Name = "txtResponsavelEntrega";
            this.txtResponsavelEntrega.PasswordChar = '\0';
            this.txtResponsavelEntrega.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtResponsavelEntrega.SelectedText = "";
            this.txtResponsavelEntrega.SelectionLength = 0;
            this.txtResponsavelEntrega.SelectionStart = 0;
            this.txtResponsavelEntrega.ShortcutsEnabled = true;
            this.txtResponsavelEntrega.Size = new System.Drawing.Size(161, 23);
            this.txtResponsavelEntrega.TabIndex = 8;
            this.txtResponsavelEntrega.UseSelectable = true;
            this.txtResponsavelEntrega.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtResponsavelEntrega.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(703, 681);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 30;
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // cmbDocumentoRelacionado
            // 
            this.cmbDocumentoRelacionado.FormattingEnabled = true;
            this.cmbDocumentoRelacionado.ItemHeight = 19;
            this.cmbDocumentoRelacionado.Location = new System.Drawing.Point(674, 162);
            this.cmbDocumentoRelacionado.Name = "cmbDocumentoRelacionado";
            this.cmbDocumentoRelacionado.Size = new System.Drawing.Size(158, 25);
            this.cmbDocumentoRelacionado.TabIndex = 5;
            this.cmbDocumentoRelacionado.UseSelectable = true;
            this.cmbDocumentoRelacionado.Visible = false;
            this.cmbDocumentoRelacionado.SelectedIndexChanged += new System.EventHandler(this.cmbDocumentoRelacionado_SelectedIndexChanged);
            this.cmbDocumentoRelacionado.Validated += new System.EventHandler(this.cmbDocumentoRelacionado_Validated);
            // 
            // mtxtAno
            // 
            this.mtxtAno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtAno.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mtxtAno.Location = new System.Drawing.Point(314, 71);
            this.mtxtAno.Mask = "0000";
            this.mtxtAno.Name = "mtxtAno";
            this.mtxtAno.Size = new System.Drawing.Size(96, 23);
            this.mtxtAno.TabIndex = 2;
            this.mtxtAno.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtxtAno.Visible = false;
            this.mtxtAno.TextChanged += new System.EventHandler(this.mtxtAno_TextChanged);
            this.mtxtAno.Leave += new System.EventHandler(this.mtxtAno_Leave);
            this.mtxtAno.Validated += new System.EventHandler(this.mtxtAno_Validated);
            // 
            // cmbEmpresas
            // 
            this.cmbEmpresas.FormattingEnabled = true;
            this.cmbEmpresas.ItemHeight = 19;
            this.cmbEmpresas.Location = new System.Drawing.Point(10, 24);
            this.cmbEmpresas.Name = "cmbEmpresas";
            this.cmbEmpresas.Size = new System.Drawing.Size(763, 25);
            this.cmbEmpresas.TabIndex = 1;
            this.cmbEmpresas.UseSelectable = true;
            this.cmbEmpresas.SelectedIndexChanged += new System.EventHandler(this.cmbEmpresas_SelectedIndexChanged);
            this.cmbEmpresas.Validated += new System.EventHandler(this.cmbEmpresas_Validated);
            // 
            // txtProtocoloEntrega
            // 
            // 
            // 
            // 
            this.txtProtocoloEntrega.CustomButton.Image = null;
            this.txtProtocoloEntrega.CustomButton.Location = new System.Drawing.Point(251, 1);
            this.txtProtocoloEntrega.CustomButton.Name = "";
            this.txtProtocoloEntrega.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtProtocoloEntrega.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtProtocoloEntrega.CustomButton.TabIndex = 1;
            this.txtProtocoloEntrega.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtProtocoloEntrega.CustomButton.UseSelectable = true;
            this.txtProtocoloEntrega.CustomButton.Visible = false;
            this.txtProtocoloEntrega.Enabled = false;
            this.txtProtocoloEntrega.Lines = new string[0];
            this.txtProtocoloEntrega.Location = new System.Drawing.Point(10, 117);
            this.txtProtocoloEntrega.MaxLength = 32767;
            this.txtProtocoloEntrega.Name = "txtProtocoloEntrega";
            this.txtProtocoloEntrega.PasswordChar = '\0';
            this.txtProtocoloEntrega.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtProtocoloEntrega.SelectedText = "";
            this.txtProtocoloEntrega.SelectionLength = 0;
            this.txtProtocoloEntrega.SelectionStart = 0;
            this.txtProtocoloEntrega.ShortcutsEnabled = true;
            this.txtProtocoloEntrega.Size = new System.Drawing.Size(273, 23);
            this.txtProtocoloEntrega.TabIndex = 6;
            this.txtProtocoloEntrega.UseSelectable = true;
            this.txtProtocoloEntrega.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtProtocoloEntrega.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtVersaoAnteriorDocumento
            // 
            // 
            // 
            // 
            this.txtVersaoAnteriorDocumento.CustomButton.Image = null;
            this.txtVersaoAnteriorDocumento.CustomButton.Location = new System.Drawing.Point(140, 1);
            this.txtVersaoAnteriorDocumento.CustomButton.Name = "";
            this.txtVersaoAnteriorDocumento.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtVersaoAnteriorDocumento.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtVersaoAnteriorDocumento.CustomButton.TabIndex = 1;
            this.txtVersaoAnteriorDocumento.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtVersaoAnteriorDocumento.CustomButton.UseSelectable = true;
            this.txtVersaoAnteriorDocumento.CustomButton.Visible = false;
            this.txtVersaoAnteriorDocumento.Enabled = false;
            this.txtVersaoAnteriorDocumento.Lines = new string[0];
            this.txtVersaoAnteriorDocumento.Location = new System.Drawing.Point(469, 71);
            this.txtVersaoAnteriorDocumento.MaxLength = 32767;
            this.txtVersaoAnteriorDocumento.Name = "txtVersaoAnteriorDocumento";
            this.txtVersaoAnteriorDocumento.PasswordChar = '\0';
            this.txtVersaoAnteriorDocumento.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtVersaoAnteriorDocumento.SelectedText = "";
            this.txtVersaoAnteriorDocumento.SelectionLength = 0;
            this.txtVersaoAnteriorDocumento.SelectionStart = 0;
            this.txtVersaoAnteriorDocumento.ShortcutsEnabled = true;
            this.txtVersaoAnteriorDocumento.Size = new System.Drawing.Size(162, 23);
            this.txtVersaoAnteriorDocumento.TabIndex = 4;
            this.txtVersaoAnteriorDocumento.UseSelectable = true;
            this.txtVersaoAnteriorDocumento.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtVersaoAnteriorDocumento.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cmbTipoDocumento
            // 
            this.cmbTipoDocumento.FormattingEnabled = true;
            this.cmbTipoDocumento.ItemHeight = 19;
            this.cmbTipoDocumento.Location = new System.Drawing.Point(10, 70);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.Size = new System.Drawing.Size(273, 25);
            this.cmbTipoDocumento.TabIndex = 2;
            this.cmbTipoDocumento.UseSelectable = true;
            this.cmbTipoDocumento.SelectedIndexChanged += new System.EventHandler(this.cmbTipoDocumento_SelectedIndexChanged);
            this.cmbTipoDocumento.Validated += new System.EventHandler(this.cmbTipoDocumento_Validated);
            // 
            // txtDataEntrega
            // 
            // 
            // 
            // 
            this.txtDataEntrega.CustomButton.Image = null;
            this.txtDataEntrega.CustomButton.Location = new System.Drawing.Point(75, 1);
            this.txtDataEntrega.CustomButton.Name = "";
            this.txtDataEntrega.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtDataEntrega.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtDataEntrega.CustomButton.TabIndex = 1;
            this.txtDataEntrega.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtDataEntrega.CustomButton.UseSelectable = true;
            this.txtDataEntrega.CustomButton.Visible = false;
            this.txtDataEntrega.Enabled = false;
            this.txtDataEntrega.Lines = new string[0];
            this.txtDataEntrega.Location = new System.Drawing.Point(312, 117);
            this.txtDataEntrega.MaxLength = 32767;
            this.txtDataEntrega.Name = "txtDataEntrega";
            this.txtDataEntrega.PasswordChar = '\0';
            this.txtDataEntrega.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDataEntrega.SelectedText = "";
            this.txtDataEntrega.SelectionLength = 0;
            this.txtDataEntrega.SelectionStart = 0;
            this.txtDataEntrega.ShortcutsEnabled = true;
            this.txtDataEntrega.Size = new System.Drawing.Size(97, 23);
            this.txtDataEntrega.TabIndex = 7;
            this.txtDataEntrega.UseSelectable = true;
            this.txtDataEntrega.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtDataEntrega.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // mtxtReferencia
            // 
            // 
            // 
            // 
            this.mtxtReferencia.CustomButton.Image = null;
            this.mtxtReferencia.CustomButton.Location = new System.Drawing.Point(75, 1);
            this.mtxtReferencia.CustomButton.Name = "";
            this.mtxtReferencia.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.mtxtReferencia.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.mtxtReferencia.CustomButton.TabIndex = 1;
            this.mtxtReferencia.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtReferencia.CustomButton.UseSelectable = true;
            this.mtxtReferencia.CustomButton.Visible = false;
            this.mtxtReferencia.Enabled = false;
            this.mtxtReferencia.Lines = new string[0];
            this.mtxtReferencia.Location = new System.Drawing.Point(315, 72);
            this.mtxtReferencia.MaxLength = 32767;
            this.mtxtReferencia.Name = "mtxtReferencia";
            this.mtxtReferencia.PasswordChar = '\0';
            this.mtxtReferencia.ReadOnly = true;
            this.mtxtReferencia.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtReferencia.SelectedText = "";
            this.mtxtReferencia.SelectionLength = 0;
            this.mtxtReferencia.SelectionStart = 0;
            this.mtxtReferencia.ShortcutsEnabled = true;
            this.mtxtReferencia.Size = new System.Drawing.Size(97, 23);
            this.mtxtReferencia.TabIndex = 3;
            this.mtxtReferencia.UseSelectable = true;
            this.mtxtReferencia.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.mtxtReferencia.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btnImportacaoArquivoItrDfp
            // 
            this.btnImportacaoArquivoItrDfp.BackColor = System.Drawing.Color.FromArgb(4, 50, 116);
            this.btnImportacaoArquivoItrDfp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportacaoArquivoItrDfp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(4, 50, 116);
            this.btnImportacaoArquivoItrDfp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportacaoArquivoItrDfp.ForeColor = System.Drawing.Color.White;
            this.btnImportacaoArquivoItrDfp.Image = global::Torvazo.Formularios.Apresentacao.Properties.Resources.ic_archive_white_48dp;
            this.btnImportacaoArquivoItrDfp.Location = new System.Drawing.Point(852, 68);
            this.btnImportacaoArquivoItrDfp.Margin = new System.Windows.Forms.Padding(0);
            this.btnImportacaoArquivoItrDfp.Name = "btnImportacaoArquivoItrDfp";
            this.btnImportacaoArquivoItrDfp.Size = new System.Drawing.Size(60, 46);
            this.btnImportacaoArquivoItrDfp.TabIndex = 55;
            this.btnImportacaoArquivoItrDfp.Tag = "IMPORTAR";
            this.btnImportacaoArquivoItrDfp.UseVisualStyleBackColor = false;
            this.btnImportacaoArquivoItrDfp.Click += new System.EventHandler(this.btnImportacaoArquivoItrDfp_Click);
            // 
            // metroToolTip
            // 
            this.metroToolTip.Style = MetroFramework.MetroColorStyle.Yellow;
            this.metroToolTip.StyleManager = null;
            this.metroToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // FormularioDocumento
            // 
            this.Caption = "DOCUMENTO";
            this.ClientSize = new System.Drawing.Size(1060, 750);
            this.Controls.Add(this.pnlItr);
            this.Controls.Add(this.pnlTreeViewModalidade);
            this.Controls.Add(this.pnlDfp);
            this.Controls.Add(this.pnlExerciciosSociaisTrimestres);
            this.Controls.Add(this.btnImportacaoArquivoItrDfp);
            this.Controls.Add(this.txtResponsavelEntrega);
            this.Controls.Add(this.btnRecuperarBackup);
            this.Controls.Add(this.lblResponsavelEntrega);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.pnlTipoDocumento);
            this.Controls.Add(this.lblDocumentoRelacionado);
            this.Controls.Add(this.cmbDocumentoRelacionado);
            this.Controls.Add(this.mtxtAno);
            this.Controls.Add(this.cmbEmpresas);
            this.Controls.Add(this.lblEmpresas);
            this.Controls.Add(this.txtProtocoloEntrega);
            this.Controls.Add(this.lblProtocoloEntrega);
            this.Controls.Add(this.txtVersaoAnteriorDocumento);
            this.Controls.Add(this.cmbTipoDocumento);
            this.Controls.Add(this.txtDataEntrega);
            this.Controls.Add(this.lblVersaoAnteriorDocumento);
            this.Controls.Add(this.lblReferencia);
            this.Controls.Add(this.lblDataEntrega);
            this.Controls.Add(this.lblTipoDocumento);
            this.Controls.Add(this.mtxtReferencia);
            this.Controls.Add(this.pnlMotivoReapresentacao);
            this.Name = "FormularioDocumento";
            this.Load += new System.EventHandler(this.FormularioDocumento_Load);
            this.Shown += new System.EventHandler(this.FormularioDocumento_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMotivosReapresentacoesAnteriores)).EndInit();
            this.pnlMotivoReapresentacao.ResumeLayout(false);
            this.pnlMotivoReapresentacao.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlDfp.ResumeLayout(false);
            this.gbxPeriodosDfp.ResumeLayout(false);
            this.gbxDfpAntepenultimo.ResumeLayout(false);
            this.gbxDfpAntepenultimo.PerformLayout();
            this.gbxDfpPenultimo.ResumeLayout(false);
            this.gbxDfpPenultimo.PerformLayout();
            this.gbxDfpUltimo.ResumeLayout(false);
            this.gbxDfpUltimo.PerformLayout();
            this.pnlItr.ResumeLayout(false);
            this.gbxPeriodosItr.ResumeLayout(false);
            this.gbxItrTrimestreAtual.ResumeLayout(false);
            this.gbxItrTrimestreAtual.PerformLayout();
            this.gbxItrEmCurso.ResumeLayout(false);
            this.gbxItrEmCurso.PerformLayout();
            this.gbxItrAnterior.ResumeLayout(false);
            this.gbxItrAnterior.PerformLayout();
            this.gbxExerciciosSociais.ResumeLayout(false);
            this.gbxExerciciosSociais.PerformLayout();
            this.pnlTipoDocumento.ResumeLayout(false);
            this.pnlTipoDocumento.PerformLayout();
            this.gbxRegistro.ResumeLayout(false);
            this.gbxRegistro.PerformLayout();
            this.grpPossuiTrimestre.ResumeLayout(false);
            this.pnlExerciciosSociaisTrimestres.ResumeLayout(false);
            this.pnlExerciciosSociaisTrimestres.PerformLayout();
            this.pnlTreeViewModalidade.ResumeLayout(false);
            this.pnlTreeViewModalidade.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
