/*
 * Builds a Windows Forms screen on FormularioBase for a share buyback plan, with no data flow of
 * its own: the constructor's InitializeComponent call creates every control, nests them and sets
 * their limits and initial text. The upper box gathers the approved plan's date, share kind,
 * class, quantity, percentage, buyback period, reserves and notes. The lower box repeats kind,
 * class, quantity and percentage for acquired shares and adds an average price. A grid and a save
 * button sit underneath.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Lays out the approved plan (groupBox3) above the shares already bought back (groupBox5),
    /// with the grid below both.
    /// </summary>
    public class FormularioPlanoRecompra : FormularioBase, IFormulario
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox3;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeAcoesAprovadas;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcoes;
        private MetroFramework.Controls.MetroLabel lblEspecieAcoes;
        private MetroFramework.Controls.MetroLabel lblPorcentagemAcoesCirculacao;
        private MetroFramework.Controls.MetroLabel lblClasseAcoes;
        private MetroFramework.Controls.MetroLabel lblDataDeliberacao;
        /// <summary>
        /// Placed at y=222, six pixels under groupBox3 (12 + 204 = 216); the grid then starts at
        /// 319, six pixels under this box (222 + 91 = 313).
        /// </summary>
        private GroupBox groupBox5;
        private MetroFramework.Controls.MetroLabel lblEscalaQuantidadeAcoesAdquiridas;
        private MetroFramework.Controls.MetroLabel lblQuantidadeAcoesAdquiridas;
        private MetroFramework.Controls.MetroLabel lblEspecieAcoesAdquiridas;
        private MetroFramework.Controls.MetroLabel lblClasseAcaoAdquiridas;
        private MetroFramework.Controls.MetroLabel lblCaracteristica;
        private MetroFramework.Controls.MetroLabel lblEscalaReservaLucros;
        private MetroFramework.Controls.MetroLabel lblReservasLucrosParaRecompensa;
        private GroupBox groupBox4;
        private MetroFramework.Controls.MetroLabel lblDataFinal;
        private MetroFramework.Controls.MetroLabel lblDataInicial;
        private MetroFramework.Controls.MetroLabel lblEscalaPrecoMedioPonderadoAdquiridas;
        private MetroFramework.Controls.MetroLabel lblPrecoMedioPonderado;
        private GridViewCustomizado dtgPlanoRecompra;
        /// <summary>
        /// Starts disabled.
        /// </summary>
        private ButtonPadrao bttSalvar;
        private MetroFramework.Controls.MetroLabel lblPorcentagemAcoesCirculacaoAdquiridas;
        /// <summary>
        /// Multiline notes field holding up to 4000 characters, with a vertical scroll bar when the
        /// text outgrows 98 pixels.
        /// </summary>
        private TextBoxPadrao txtCaracteristica;
        /// <summary>
        /// Shows two decimals with a comma separator, starting as "0,00", and accepts at most 20
        /// characters.
        /// </summary>
        private TextBoxValor mtxtReservaLucros;
        /// <summary>
        /// Date boxes keep the prompt and literals in Text, so even a blank date still contains its
        /// slashes. ValidatingType makes validation parse the text as a DateTime.
        /// </summary>
        private MaskedTextBoxData mtxtDataFinalPeriodo;
        private MaskedTextBoxData mtxtDataInicialPeriodo;
        /// <summary>
        /// Holds up to 17 characters and has no initial text, while the acquired quantity box
        /// starts at "0".
        /// </summary>
        private TextBoxNumerico mtxtQuantidadeAcoesAprovadas;
        /// <summary>
        /// DropDownList style lets the user pick only listed items, never type free text.
        /// </summary>
        private ComboBoxPadrao cboEspecieAcoesAprovadas;
        /// <summary>
        /// Six decimals are shown, and MaxLength 10 fits exactly the largest allowed value written
        /// out: "100,000000" has 10 characters.
        /// </summary>
        private TextBoxValor mtxtPercentualAcoesCirculacaoAprovadas;
        private ComboBoxPadrao cboClasseAcoesAprovadas;
        /// <summary>
        /// TabIndex 0 puts this first in groupBox3's tab order, followed by kind, class, quantity,
        /// percentage, the period box (5), reserves (6) and notes (7).
        /// </summary>
        private MaskedTextBoxData mtxtDataDeliberacao;
        private TextBoxValor mtxtPercentualAcoesCirculacaoAdquiridas;
        private TextBoxValor mtxtPrecoMedioPonderadoAdquiridas;
        private TextBoxNumerico mtxtQuantidadeAcoesAdquiridas;
        private ComboBoxPadrao cboEspecieAcoesAdquiridas;
        /// <summary>
        /// Tab order in groupBox5 runs kind (0), class (1), quantity (2), average price (3),
        /// percentage (4).
        /// </summary>
        private ComboBoxPadrao cboClasseAcoesAdquiridas;
        private MetroFramework.Controls.MetroLabel label1;
        private MetroFramework.Controls.MetroLabel label2;


        /// <summary>
        /// Once InitializeComponent returns, every control exists and Load is wired to
        /// FormularioPlanoRecompra_Load_1.
        /// </summary>
        public FormularioPlanoRecompra()
        {
            InitializeComponent();
        }

        #region Dispose

        /// <summary>
        /// Owned components are released only when disposing is true, and before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// The decimal limits use the int[] {lo, mid, hi, flags} constructor, where flags 131072 (2
        /// &lt;&lt; 16) sets scale 2. So 10000 caps the percentage boxes at 100.00, and the
        /// monetary boxes cap at 9999999999999999.99.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.txtCaracteristica = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblCaracteristica = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaReservaLucros = new MetroFramework.Controls.MetroLabel();
            this.lblReservasLucrosParaRecompensa = new MetroFramework.Controls.MetroLabel();
            this.mtxtReservaLucros = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblDataFinal = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataFinalPeriodo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblDataInicial = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataInicialPeriodo = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.lblEscalaQuantidadeAcoesAprovadas = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcoes = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidadeAcoesAprovadas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.cboEspecieAcoesAprovadas = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblEspecieAcoes = new MetroFramework.Controls.MetroLabel();
            this.lblPorcentagemAcoesCirculacao = new MetroFramework.Controls.MetroLabel();
            this.mtxtPercentualAcoesCirculacaoAprovadas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.cboClasseAcoesAprovadas = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblClasseAcoes = new MetroFramework.Controls.MetroLabel();
            this.lblDataDeliberacao = new MetroFramework.Controls.MetroLabel();
            this.mtxtDataDeliberacao = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.lblPorcentagemAcoesCirculacaoAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.mtxtPercentualAcoesCirculacaoAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblEscalaPrecoMedioPonderadoAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.mtxtPrecoMedioPonderadoAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblPrecoMedioPonderado = new MetroFramework.Controls.MetroLabel();
            this.lblEscalaQuantidadeAcoesAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidadeAcoesAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidadeAcoesAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico();
            this.cboEspecieAcoesAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblEspecieAcoesAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.cboClasseAcoesAdquiridas = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblClasseAcaoAdquiridas = new MetroFramework.Controls.MetroLabel();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.dtgPlanoRecompra = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtCaracteristica);
            this.groupBox3.Controls.Add(this.lblCaracteristica);
            this.groupBox3.Controls.Add(this.lblEscalaReservaLucros);
            this.groupBox3.Controls.Add(this.lblReservasLucrosParaRecompensa);
            this.groupBox3.Controls.Add(this.mtxtReservaLucros);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.lblEscalaQuantidadeAcoesAprovadas);
            this.groupBox3.Controls.Add(this.lblQuantidadeAcoes);
            this.groupBox3.Controls.Add(this.mtxtQuantidadeAcoesAprovadas);
            this.groupBox3.Controls.Add(this.cboEspecieAcoesAprovadas);
            this.groupBox3.Controls.Add(this.lblEspecieAcoes);
            this.groupBox3.Controls.Add(this.lblPorcentagemAcoesCirculacao);
            this.groupBox3.Controls.Add(this.mtxtPercentualAcoesCirculacaoAprovadas);
            this.groupBox3.Controls.Add(this.cboClasseAcoesAprovadas);
            this.groupBox3.Controls.Add(this.lblClasseAcoes);
            this.groupBox3.Controls.Add(this.lblDataDeliberacao);
            this.groupBox3.Controls.Add(this.mtxtDataDeliberacao);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(962, 204);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "1";
            this.groupBox3.Text = "PLANO_DE_RECOMPRA_DE_ACOES_APROVADO";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(933, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 424;
            this.label1.Tag = "1_1_4_5";
            this.label1.Text = "(%)";
            // 
            // txtCaracteristica
            // 
            this.txtCaracteristica.Location = new System.Drawing.Point(251, 93);
            this.txtCaracteristica.MaxLength = 4000;
            this.txtCaracteristica.Multiline = true;
            this.txtCaracteristica.Name = "txtCaracteristica";
            this.txtCaracteristica.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCaracteristica.Size = new System.Drawing.Size(698, 98);
            this.txtCaracteristica.TabIndex = 7;
            // 
            // lblCaracteristica
            // 
            this.lblCaracteristica.AutoSize = true;
            this.lblCaracteristica.Location = new System.Drawing.Point(248, 70);
            this.lblCaracteristica.Name = "lblCaracteristica";
            this.lblCaracteristica.Size = new System.Drawing.Size(729, 20);
            this.lblCaracteristica.TabIndex = 423;
            this.lblCaracteristica.Tag = "1_9";
            this.lblCaracteristica.Text = "CARACTERISTICAS_IMPORTANTES";
            this.lblCaracteristica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEscalaReservaLucros
            // 
            this.lblEscalaReservaLucros.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaReservaLucros.AutoSize = true;
            this.lblEscalaReservaLucros.Location = new System.Drawing.Point(15, 155);
            this.lblEscalaReservaLucros.Name = "lblEscalaReservaLucros";
            this.lblEscalaReservaLucros.Size = new System.Drawing.Size(219, 13);
            this.lblEscalaReservaLucros.TabIndex = 421;
            this.lblEscalaReservaLucros.Tag = "1_1_4_5";
            this.lblEscalaReservaLucros.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblEscalaReservaLucros.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblReservasLucrosParaRecompensa
            // 
            this.lblReservasLucrosParaRecompensa.AutoSize = true;
            this.lblReservasLucrosParaRecompensa.Location = new System.Drawing.Point(15, 142);
            this.lblReservasLucrosParaRecompensa.Name = "lblReservasLucrosParaRecompensa";
            this.lblReservasLucrosParaRecompensa.Size = new System.Drawing.Size(216, 13);
            this.lblReservasLucrosParaRecompensa.TabIndex = 420;
            this.lblReservasLucrosParaRecompensa.Tag = "1_10";
            this.lblReservasLucrosParaRecompensa.Text = "RESERVAS/LUCROS_PARA_RECOMPRA";
            this.lblReservasLucrosParaRecompensa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtReservaLucros
            // 
            this.mtxtReservaLucros.CasasDecimais = 2;
            this.mtxtReservaLucros.Location = new System.Drawing.Point(18, 171);
            this.mtxtReservaLucros.MaxLength = 20;
            this.mtxtReservaLucros.Name = "mtxtReservaLucros";
            this.mtxtReservaLucros.Size = new System.Drawing.Size(216, 20);
            this.mtxtReservaLucros.TabIndex = 6;
            this.mtxtReservaLucros.Text = "0,00";
            this.mtxtReservaLucros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtReservaLucros.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ValorMonetario1Milhao;
            this.mtxtReservaLucros.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            131072});
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblDataFinal);
            this.groupBox4.Controls.Add(this.mtxtDataFinalPeriodo);
            this.groupBox4.Controls.Add(this.lblDataInicial);
            this.groupBox4.Controls.Add(this.mtxtDataInicialPeriodo);
            this.groupBox4.Location = new System.Drawing.Point(18, 70);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(196, 68);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "1_6";
            this.groupBox4.Text = "PERIODO_DE_RECOMPRA";
            // 
            // lblDataFinal
            // 
            this.lblDataFinal.AutoSize = true;
            this.lblDataFinal.Location = new System.Drawing.Point(103, 16);
            this.lblDataFinal.Name = "lblDataFinal";
            this.lblDataFinal.Size = new System.Drawing.Size(76, 17);
            this.lblDataFinal.TabIndex = 421;
            this.lblDataFinal.Tag = "1_8";
            this.lblDataFinal.Text = "DATA_FINAL";
            this.lblDataFinal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataFinalPeriodo
            // 
            this.mtxtDataFinalPeriodo.Location = new System.Drawing.Point(101, 34);
            this.mtxtDataFinalPeriodo.Mask = "00/00/0000";
            this.mtxtDataFinalPeriodo.Name = "mtxtDataFinalPeriodo";
            this.mtxtDataFinalPeriodo.Size = new System.Drawing.Size(78, 20);
            this.mtxtDataFinalPeriodo.TabIndex = 1;
            this.mtxtDataFinalPeriodo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtxtDataFinalPeriodo.ValidatingType = typeof(System.DateTime);
            // 
            // lblDataInicial
            // 
            this.lblDataInicial.AutoSize = true;
            this.lblDataInicial.Location = new System.Drawing.Point(12, 16);
            this.lblDataInicial.Name = "lblDataInicial";
            this.lblDataInicial.Size = new System.Drawing.Size(85, 17);
            this.lblDataInicial.TabIndex = 419;
            this.lblDataInicial.Tag = "1_7";
            this.lblDataInicial.Text = "DATA_INICIAL";
            this.lblDataInicial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataInicialPeriodo
            // 
            this.mtxtDataInicialPeriodo.Location = new System.Drawing.Point(10, 34);
            this.mtxtDataInicialPeriodo.Mask = "00/00/0000";
            this.mtxtDataInicialPeriodo.Name = "mtxtDataInicialPeriodo";
            this.mtxtDataInicialPeriodo.Size = new System.Drawing.Size(78, 20);
            this.mtxtDataInicialPeriodo.TabIndex = 0;
            this.mtxtDataInicialPeriodo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtxtDataInicialPeriodo.ValidatingType = typeof(System.DateTime);
            // 
            // lblEscalaQuantidadeAcoesAprovadas
            // 
            this.lblEscalaQuantidadeAcoesAprovadas.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcoesAprovadas.AutoSize = true;
            this.lblEscalaQuantidadeAcoesAprovadas.Location = new System.Drawing.Point(621, 28);
            this.lblEscalaQuantidadeAcoesAprovadas.Name = "lblEscalaQuantidadeAcoesAprovadas";
            this.lblEscalaQuantidadeAcoesAprovadas.Size = new System.Drawing.Size(116, 13);
            this.lblEscalaQuantidadeAcoesAprovadas.TabIndex = 412;
            this.lblEscalaQuantidadeAcoesAprovadas.Tag = "1_1_4_5";
            this.lblEscalaQuantidadeAcoesAprovadas.Text = "(MIL) ou (UNIDADES)";
            this.lblEscalaQuantidadeAcoesAprovadas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuantidadeAcoes
            // 
            this.lblQuantidadeAcoes.AutoSize = true;
            this.lblQuantidadeAcoes.Location = new System.Drawing.Point(497, 27);
            this.lblQuantidadeAcoes.Name = "lblQuantidadeAcoes";
            this.lblQuantidadeAcoes.Size = new System.Drawing.Size(120, 13);
            this.lblQuantidadeAcoes.TabIndex = 411;
            this.lblQuantidadeAcoes.Tag = "1_4";
            this.lblQuantidadeAcoes.Text = "QUANTIDADE_ACOES";
            this.lblQuantidadeAcoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtQuantidadeAcoesAprovadas
            // 
            this.mtxtQuantidadeAcoesAprovadas.Location = new System.Drawing.Point(500, 44);
            this.mtxtQuantidadeAcoesAprovadas.MaxLength = 17;
            this.mtxtQuantidadeAcoesAprovadas.Name = "mtxtQuantidadeAcoesAprovadas";
            this.mtxtQuantidadeAcoesAprovadas.Size = new System.Drawing.Size(237, 20);
            this.mtxtQuantidadeAcoesAprovadas.TabIndex = 3;
            this.mtxtQuantidadeAcoesAprovadas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboEspecieAcoesAprovadas
            // 
            this.cboEspecieAcoesAprovadas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEspecieAcoesAprovadas.FormattingEnabled = true;
            this.cboEspecieAcoesAprovadas.Location = new System.Drawing.Point(162, 43);
            this.cboEspecieAcoesAprovadas.Name = "cboEspecieAcoesAprovadas";
            this.cboEspecieAcoesAprovadas.Size = new System.Drawing.Size(186, 21);
            this.cboEspecieAcoesAprovadas.TabIndex = 1;
            // 
            // lblEspecieAcoes
            // 
            this.lblEspecieAcoes.AutoSize = true;
            this.lblEspecieAcoes.Location = new System.Drawing.Point(159, 28);
            this.lblEspecieAcoes.Name = "lblEspecieAcoes";
            this.lblEspecieAcoes.Size = new System.Drawing.Size(115, 13);
            this.lblEspecieAcoes.TabIndex = 408;
            this.lblEspecieAcoes.Tag = "1_2";
            this.lblEspecieAcoes.Text = "ESPECIE_DE_ACOES";
            // 
            // lblPorcentagemAcoesCirculacao
            // 
            this.lblPorcentagemAcoesCirculacao.AutoSize = true;
            this.lblPorcentagemAcoesCirculacao.Location = new System.Drawing.Point(765, 27);
            this.lblPorcentagemAcoesCirculacao.Name = "lblPorcentagemAcoesCirculacao";
            this.lblPorcentagemAcoesCirculacao.Size = new System.Drawing.Size(173, 13);
            this.lblPorcentagemAcoesCirculacao.TabIndex = 407;
            this.lblPorcentagemAcoesCirculacao.Tag = "1_5";
            this.lblPorcentagemAcoesCirculacao.Text = "RELACAO_ACOES_CIRCULACAO";
            this.lblPorcentagemAcoesCirculacao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mtxtPercentualAcoesCirculacaoAprovadas
            // 
            this.mtxtPercentualAcoesCirculacaoAprovadas.CasasDecimais = 6;
            this.mtxtPercentualAcoesCirculacaoAprovadas.Location = new System.Drawing.Point(844, 44);
            this.mtxtPercentualAcoesCirculacaoAprovadas.MaxLength = 10;
            this.mtxtPercentualAcoesCirculacaoAprovadas.Name = "mtxtPercentualAcoesCirculacaoAprovadas";
            this.mtxtPercentualAcoesCirculacaoAprovadas.Size = new System.Drawing.Size(105, 20);
            this.mtxtPercentualAcoesCirculacaoAprovadas.TabIndex = 4;
            this.mtxtPercentualAcoesCirculacaoAprovadas.Text = "0,000000";
            this.mtxtPercentualAcoesCirculacaoAprovadas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualAcoesCirculacaoAprovadas.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.PorcentagemHomologada;
            this.mtxtPercentualAcoesCirculacaoAprovadas.ValorMaximo = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // cboClasseAcoesAprovadas
            // 
            this.cboClasseAcoesAprovadas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasseAcoesAprovadas.FormattingEnabled = true;
            this.cboClasseAcoesAprovadas.Location = new System.Drawing.Point(380, 42);
            this.cboClasseAcoesAprovadas.Name = "cboClasseAcoesAprovadas";
            this.cboClasseAcoesAprovadas.Size = new System.Drawing.Size(80, 21);
            this.cboClasseAcoesAprovadas.TabIndex = 2;
            // 
            // lblClasseAcoes
            // 
            this.lblClasseAcoes.AutoSize = true;
            this.lblClasseAcoes.Location = new System.Drawing.Point(377, 26);
            this.lblClasseAcoes.Name = "lblClasseAcoes";
            this.lblClasseAcoes.Size = new System.Drawing.Size(83, 13);
            this.lblClasseAcoes.TabIndex = 404;
            this.lblClasseAcoes.Tag = "1_3";
            this.lblClasseAcoes.Text = "CLASSE_ACAO";
            // 
            // lblDataDeliberacao
            // 
            this.lblDataDeliberacao.AutoSize = true;
            this.lblDataDeliberacao.Location = new System.Drawing.Point(15, 26);
            this.lblDataDeliberacao.Name = "lblDataDeliberacao";
            this.lblDataDeliberacao.Size = new System.Drawing.Size(123, 17);
            this.lblDataDeliberacao.TabIndex = 403;
            this.lblDataDeliberacao.Tag = "1_1";
            this.lblDataDeliberacao.Text = "DATA_DELIBERACAO";
            this.lblDataDeliberacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtDataDeliberacao
            // 
            this.mtxtDataDeliberacao.Location = new System.Drawing.Point(18, 43);
            this.mtxtDataDeliberacao.Mask = "00/00/0000";
            this.mtxtDataDeliberacao.Name = "mtxtDataDeliberacao";
            this.mtxtDataDeliberacao.Size = new System.Drawing.Size(78, 20);
            this.mtxtDataDeliberacao.TabIndex = 0;
            this.mtxtDataDeliberacao.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtxtDataDeliberacao.ValidatingType = typeof(System.DateTime);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.lblPorcentagemAcoesCirculacaoAdquiridas);
            this.groupBox5.Controls.Add(this.mtxtPercentualAcoesCirculacaoAdquiridas);
            this.groupBox5.Controls.Add(this.lblEscalaPrecoMedioPonderadoAdquiridas);
            this.groupBox5.Controls.Add(this.mtxtPrecoMedioPonderadoAdquiridas);
            this.groupBox5.Controls.Add(this.lblPrecoMedioPonderado);
            this.groupBox5.Controls.Add(this.lblEscalaQuantidadeAcoesAdquiridas);
            this.groupBox5.Controls.Add(this.lblQuantidadeAcoesAdquiridas);
            this.groupBox5.Controls.Add(this.mtxtQuantidadeAcoesAdquiridas);
            this.groupBox5.Controls.Add(this.cboEspecieAcoesAdquiridas);
            this.groupBox5.Controls.Add(this.lblEspecieAcoesAdquiridas);
            this.groupBox5.Controls.Add(this.cboClasseAcoesAdquiridas);
            this.groupBox5.Controls.Add(this.lblClasseAcaoAdquiridas);
            this.groupBox5.Location = new System.Drawing.Point(12, 222);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(962, 91);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "2";
            this.groupBox5.Text = "ACOES_ADQUIRIDAS";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(933, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 416;
            this.label2.Tag = "1_1_4_5";
            this.label2.Text = "(%)";
            // 
            // lblPorcentagemAcoesCirculacaoAdquiridas
            // 
            this.lblPorcentagemAcoesCirculacaoAdquiridas.AutoSize = true;
            this.lblPorcentagemAcoesCirculacaoAdquiridas.Location = new System.Drawing.Point(765, 28);
            this.lblPorcentagemAcoesCirculacaoAdquiridas.Name = "lblPorcentagemAcoesCirculacaoAdquiridas";
            this.lblPorcentagemAcoesCirculacaoAdquiridas.Size = new System.Drawing.Size(173, 13);
            this.lblPorcentagemAcoesCirculacaoAdquiridas.TabIndex = 414;
            this.lblPorcentagemAcoesCirculacaoAdquiridas.Tag = "2_5";
            this.lblPorcentagemAcoesCirculacaoAdquiridas.Text = "RELACAO_ACOES_CIRCULACAO";
            this.lblPorcentagemAcoesCirculacaoAdquiridas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mtxtPercentualAcoesCirculacaoAdquiridas
            // 
            this.mtxtPercentualAcoesCirculacaoAdquiridas.CasasDecimais = 6;
            this.mtxtPercentualAcoesCirculacaoAdquiridas.Location = new System.Drawing.Point(844, 45);
            this.mtxtPercentualAcoesCirculacaoAdquiridas.MaxLength = 10;
            this.mtxtPercentualAcoesCirculacaoAdquiridas.Name = "mtxtPercentualAcoesCirculacaoAdquiridas";
            this.mtxtPercentualAcoesCirculacaoAdquiridas.Size = new System.Drawing.Size(105, 20);
            this.mtxtPercentualAcoesCirculacaoAdquiridas.TabIndex = 4;
            this.mtxtPercentualAcoesCirculacaoAdquiridas.Text = "0,000000";
            this.mtxtPercentualAcoesCirculacaoAdquiridas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPercentualAcoesCirculacaoAdquiridas.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.PorcentagemHomologada;
            this.mtxtPercentualAcoesCirculacaoAdquiridas.ValorMaximo = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            // 
            // lblEscalaPrecoMedioPonderadoAdquiridas
            // 
            this.lblEscalaPrecoMedioPonderadoAdquiridas.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaPrecoMedioPonderadoAdquiridas.AutoSize = true;
            this.lblEscalaPrecoMedioPonderadoAdquiridas.Location = new System.Drawing.Point(668, 29);
            this.lblEscalaPrecoMedioPonderadoAdquiridas.Name = "lblEscalaPrecoMedioPonderadoAdquiridas";
            this.lblEscalaPrecoMedioPonderadoAdquiridas.Size = new System.Drawing.Size(86, 13);
            this.lblEscalaPrecoMedioPonderadoAdquiridas.TabIndex = 406;
            this.lblEscalaPrecoMedioPonderadoAdquiridas.Tag = "1_1_4_5";
            this.lblEscalaPrecoMedioPonderadoAdquiridas.Text = "(REAIS_MIL) ou (REAIS)";
            this.lblEscalaPrecoMedioPonderadoAdquiridas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mtxtPrecoMedioPonderadoAdquiridas
            // 
            this.mtxtPrecoMedioPonderadoAdquiridas.CasasDecimais = 2;
            this.mtxtPrecoMedioPonderadoAdquiridas.Location = new System.Drawing.Point(517, 45);
            this.mtxtPrecoMedioPonderadoAdquiridas.MaxLength = 20;
            this.mtxtPrecoMedioPonderadoAdquiridas.Name = "mtxtPrecoMedioPonderadoAdquiridas";
            this.mtxtPrecoMedioPonderadoAdquiridas.Size = new System.Drawing.Size(237, 20);
            this.mtxtPrecoMedioPonderadoAdquiridas.TabIndex = 3;
            this.mtxtPrecoMedioPonderadoAdquiridas.Text = "0,00";
            this.mtxtPrecoMedioPonderadoAdquiridas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPrecoMedioPonderadoAdquiridas.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.ValorMonetario1Milhao;
            this.mtxtPrecoMedioPonderadoAdquiridas.ValorMaximo = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            131072});
            // 
            // lblPrecoMedioPonderado
            // 
            this.lblPrecoMedioPonderado.AutoSize = true;
            this.lblPrecoMedioPonderado.Location = new System.Drawing.Point(517, 30);
            this.lblPrecoMedioPonderado.Name = "lblPrecoMedioPonderado";
            this.lblPrecoMedioPonderado.Size = new System.Drawing.Size(152, 13);
            this.lblPrecoMedioPonderado.TabIndex = 405;
            this.lblPrecoMedioPonderado.Tag = "2_4";
            this.lblPrecoMedioPonderado.Text = "PRECO_MEDIO_PODERADO";
            this.lblPrecoMedioPonderado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEscalaQuantidadeAcoesAdquiridas
            // 
            this.lblEscalaQuantidadeAcoesAdquiridas.ForeColor = System.Drawing.Color.Red;
            this.lblEscalaQuantidadeAcoesAdquiridas.AutoSize = true;
            this.lblEscalaQuantidadeAcoesAdquiridas.Location = new System.Drawing.Point(422, 28);
            this.lblEscalaQuantidadeAcoesAdquiridas.Name = "lblEscalaQuantidadeAcoesAdquiridas";
            this.lblEscalaQuantidadeAcoesAdquiridas.Size = new System.Drawing.Size(89, 13);
            this.lblEscalaQuantidadeAcoesAdquiridas.TabIndex = 412;
            this.lblEscalaQuantidadeAcoesAdquiridas.Tag = "1_1_4_5";
            this.lblEscalaQuantidadeAcoesAdquiridas.Text = "(MIL) ou (UNIDADES)";
            this.lblEscalaQuantidadeAcoesAdquiridas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuantidadeAcoesAdquiridas
            // 
            this.lblQuantidadeAcoesAdquiridas.AutoSize = true;
            this.lblQuantidadeAcoesAdquiridas.Location = new System.Drawing.Point(296, 27);
            this.lblQuantidadeAcoesAdquiridas.Name = "lblQuantidadeAcoesAdquiridas";
            this.lblQuantidadeAcoesAdquiridas.Size = new System.Drawing.Size(120, 13);
            this.lblQuantidadeAcoesAdquiridas.TabIndex = 411;
            this.lblQuantidadeAcoesAdquiridas.Tag = "2_3";
            this.lblQuantidadeAcoesAdquiridas.Text = "QUANTIDADE_ACOES";
            this.lblQuantidadeAcoesAdquiridas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtQuantidadeAcoesAdquiridas
            // 
            this.mtxtQuantidadeAcoesAdquiridas.Location = new System.Drawing.Point(296, 45);
            this.mtxtQuantidadeAcoesAdquiridas.MaxLength = 17;
            this.mtxtQuantidadeAcoesAdquiridas.Name = "mtxtQuantidadeAcoesAdquiridas";
            this.mtxtQuantidadeAcoesAdquiridas.Size = new System.Drawing.Size(215, 20);
            this.mtxtQuantidadeAcoesAdquiridas.TabIndex = 2;
            this.mtxtQuantidadeAcoesAdquiridas.Text = "0";
            this.mtxtQuantidadeAcoesAdquiridas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboEspecieAcoesAdquiridas
            // 
            this.cboEspecieAcoesAdquiridas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEspecieAcoesAdquiridas.FormattingEnabled = true;
            this.cboEspecieAcoesAdquiridas.Location = new System.Drawing.Point(18, 44);
            this.cboEspecieAcoesAdquiridas.Name = "cboEspecieAcoesAdquiridas";
            this.cboEspecieAcoesAdquiridas.Size = new System.Drawing.Size(186, 21);
            this.cboEspecieAcoesAdquiridas.TabIndex = 0;
            // 
            // lblEspecieAcoesAdquiridas
            // 
            this.lblEspecieAcoesAdquiridas.AutoSize = true;
            this.lblEspecieAcoesAdquiridas.Location = new System.Drawing.Point(15, 28);
            this.lblEspecieAcoesAdquiridas.Name = "lblEspecieAcoesAdquiridas";
            this.lblEspecieAcoesAdquiridas.Size = new System.Drawing.Size(115, 13);
            this.lblEspecieAcoesAdquiridas.TabIndex = 408;
            this.lblEspecieAcoesAdquiridas.Tag = "2_1";
            this.lblEspecieAcoesAdquiridas.Text = "ESPECIE_DE_ACOES";
            // 
            // cboClasseAcoesAdquiridas
            // 
            this.cboClasseAcoesAdquiridas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasseAcoesAdquiridas.FormattingEnabled = true;
            this.cboClasseAcoesAdquiridas.Location = new System.Drawing.Point(210, 44);
            this.cboClasseAcoesAdquiridas.Name = "cboClasseAcoesAdquiridas";
            this.cboClasseAcoesAdquiridas.Size = new System.Drawing.Size(80, 21);
            this.cboClasseAcoesAdquiridas.TabIndex = 1;
            // 
            // lblClasseAcaoAdquiridas
            // 
            this.lblClasseAcaoAdquiridas.AutoSize = true;
            this.lblClasseAcaoAdquiridas.Location = new System.Drawing.Point(207, 28);
            this.lblClasseAcaoAdquiridas.Name = "lblClasseAcaoAdquiridas";
            this.lblClasseAcaoAdquiridas.Size = new System.Drawing.Size(83, 13);
            this.lblClasseAcaoAdquiridas.TabIndex = 404;
            this.lblClasseAcaoAdquiridas.Tag = "2_2";
            this.lblClasseAcaoAdquiridas.Text = "CLASSE_ACAO";
            // 
            // bttSalvar
            // 
            this.bttSalvar.Enabled = false;
            this.bttSalvar.Location = new System.Drawing.Point(901, 580);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 2;
            this.bttSalvar.Tag = "3";
            this.bttSalvar.Text = "SALVAR";
            // 
            // dtgPlanoRecompra
            // 
            this.dtgPlanoRecompra.BackColor = System.Drawing.Color.Transparent;
            this.dtgPlanoRecompra.DataGridDataSource = null;
            this.dtgPlanoRecompra.EstaCarregando = false;
            this.dtgPlanoRecompra.Location = new System.Drawing.Point(12, 319);
            this.dtgPlanoRecompra.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgPlanoRecompra.Name = "dtgPlanoRecompra";
            this.dtgPlanoRecompra.Size = new System.Drawing.Size(962, 255);
            this.dtgPlanoRecompra.TabIndex = 405;
            this.dtgPlanoRecompra.TituloMensagemErro = "EXCLUIR_ITEM";
            // 
            // FormularioPlanoRecompra
            // 
            this.ClientSize = new System.Drawing.Size(991, 611);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.dtgPlanoRecompra);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Name = "FormularioPlanoRecompra";
            this.Caption = "PLANO_DE_RECOMPRA";
            this.Load += new System.EventHandler(this.FormularioPlanoRecompra_Load_1);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region IFormulario Members

        private void FormularioPlanoRecompra_Load(object sender, EventArgs e)
        {
        }

        public void Salvar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Limpar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Validar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool HouveAlteracao
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion

        /// <summary>
        /// InitializeComponent subscribes this handler to Load; its body is empty, so loading adds
        /// nothing beyond what the base form does.
        /// </summary>
        private void FormularioPlanoRecompra_Load_1(object sender, System.EventArgs e)
        {
        }
    }
}
