/*
 * Defines the state and start-up wiring of a Windows Forms document form built on MetroFramework
 * controls, which extends FormularioBase and implements IFormulario. Its fields cover manager
 * objects, sequence numbers and flags, import record lists, period objects and the form's
 * controls. A few public properties expose some of them to callers, with no checks. The
 * constructor builds the controls, subscribes to a static language-change event and to the reason
 * grid's button and cell events, then applies the presentation setup. A later language change runs
 * that same setup again.
 */
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Excecoes;
using Microsoft.Reporting.WinForms;
using MetroFramework.Components;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, Interface.IFormulario
    {
        /// <summary>
        /// None of these manager and entity references has an initializer, and the constructor does
        /// not set them, so each is null until some other member assigns it.
        /// </summary>
        private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
        private FormularioDemonstracaoFinanceiraGerenciador _formularioDemonstracaoFinanceiraGerenciador;
        private PeriodoDemonstracaoFinanceira _periodoDemonstracaoFinanceira;
        private PeriodoDemonstracaoFinanceiraGerenciador _periodoDemonstracaoFinanceiraGerenciador;
        private DocumentoGerenciador _documentoGerenciador;
        private List<Documento> _documentosExistentes;
        private FormularioCompanhia formularioCompanhia;
        private DatasExerciciosSociaisGerenciador _exerciciosSociaisGerenciador;
        private BindingList<MotivoReapresentacaoDocumento> _motivosReapresentacaoDocumento;
        private FormularioReferenciaGerenciador _formularioReferenciaGerenciador;
        private DataUltimaInformacaoContabilGerenciador _dataUltimaInformacaoContabilGerenciador;

        /// <summary>
        /// Sequence numbers start at 0 as long values, while the registration number at the next
        /// lines is an int; code moving a value between them has to respect that narrower range.
        /// </summary>
        private long _numeroSequencialDocumento = 0;
        private long _numeroSequencialDocumentoAnterior = 0;
        private bool _novaVersaoDocumento = false;
        private int _numeroSequencialRegistroNorrovio = 0;
        /// <summary>
        /// Starts at -1, which no DataGridView row index can equal, so it cannot be mistaken for a
        /// real row before one is recorded.
        /// </summary>
        private int _linhaSelecionada = -1;
        private bool _dataInferior = false;
        private bool _novoItemMotivoReapresentacao = true;
        private bool _excluirInformacaoContabil = false;
        private bool _estaCarregando = false;
        /// <summary>
        /// Starts as an empty string rather than null, so it can be read or appended to before any
        /// error text is stored.
        /// </summary>
        private string _mensagemErro = string.Empty;

        /// <summary>
        /// These three codes start at 0 and are only ever set from outside the constructor.
        /// </summary>
        private int _codigoEmpresa = 0;
        private int _codigoIndividual = 0;
        private int _codigoConsolidado = 0;

        private bool _blnReaproveitarItrDfp = false;

        /// <summary>
        /// Three more sequence numbers that start at 0 and are set apart from the document's own
        /// current and previous numbers.
        /// </summary>
        private long _numeroSequencialDocumentoAnteriorITRDFP = 0;
        private long _numeroSequencialDocumentoAnoAnteriorITR = 0;
        private long _numeroSequencialDocumentoUltimoDFP = 0;

        private bool _verificarNovoTrimestreITR = false;

        /// <summary>
        /// Has no initializer, so the array stays null until assigned; code that reads it has to
        /// handle that.
        /// </summary>
        private string[] _noSelecionado;
        /// <summary>
        /// These two strings have no initializer, so unlike the error-message fields they start as
        /// null, not empty.
        /// </summary>
        private string fcIndividual;
        private string fcConsolidado;

        private bool _estaVerificando = false;

        /// <summary>
        /// Both lists are created with the field, so they are never null once the form is
        /// constructed, even before the constructor body runs.
        /// </summary>
        private List<ControlePorLiteral> _controlePorLiterais = new List<ControlePorLiteral>();
        private List<Control> _controles = new List<Control>();

        private long _numeroSequencialDocumentoAnteriorNovaVersao = 0;


        /// <summary>
        /// Backing field of CriarNovaVersao; the property stores and returns it with no checks, so
        /// any caller can change it at any time.
        /// </summary>
        private bool _criarNovaVersao = false;
        /// <summary>
        /// Retorna ou atribui o novo status referente a uma nova versão do documento.
        /// </summary>
        public bool CriarNovaVersao
        {
            set { _criarNovaVersao = value; }
            get { return _criarNovaVersao; }
        }

        /// <summary>
        /// Backing field of CriarNovoFormulario, read and written through that property in the same
        /// unchecked way.
        /// </summary>
        private bool _criarNovoFormulario = false;
        /// <summary>
        /// Retorna ou atribui se um novo formulário deve ser criado.
        /// </summary>
        public bool CriarNovoFormulario
        {
            set { _criarNovoFormulario = value; }
            get { return _criarNovoFormulario; }
        }

        /// <summary>
        /// Retorna ou atribui o codigo sequencial do documento anterior caso seja uma nova versão.
        /// </summary>
        public long NumeroSequencialDocumentoAnteriorNovaVersao
        {
            // The setter accepts any long, including 0 and negatives, and stores it unchanged in
            // the field declared above.
            set { _numeroSequencialDocumentoAnteriorNovaVersao = value; }
            get { return _numeroSequencialDocumentoAnteriorNovaVersao; }
        }

        /// <summary>
        /// Retorna ou atribui o número sequencial do registro NORROVIO.
        /// </summary>
        public int NumeroSequencialRegistroNORROVIO
        {
            // Exposes the int field declared earlier directly; reads and writes go straight
            // through it.
            get { return _numeroSequencialRegistroNorrovio; }
            set { _numeroSequencialRegistroNorrovio = value; }
        }

        /// <summary>
        /// Starts false and is declared apart from the public properties, so only members of this
        /// class can change it.
        /// </summary>
        private bool _documentoWebValidado = false;

        /// <summary>
        /// Three currency-scale codes that start at 0 and sit next to the matching reuse,
        /// prior-year and prior-period sequence numbers.
        /// </summary>
        private int _codigoEscalaMoedaReproveitado = 0;
        private int _codigoEscalaMoedaITRAnoAnterior = 0;
        private int _codigoEscalaMoedaDFPAnterior = 0;

        private bool acionouImportacao = false;
        private int _codigoTipoDocumento = 0;

        /// <summary>
        /// Retorna ou atribui o codigo do tipo de documento.
        /// </summary>
        public int CodigoTipoDocumento
        {
            // Plain access to the type code; the setter does not check its value against any known
            // type.
            get { return _codigoTipoDocumento; }
            set { _codigoTipoDocumento = value; }
        }

        /// <summary>
        /// Record lists created empty with the field, so adding to them or counting them works
        /// before any import has filled them.
        /// </summary>
        private List<ArquivoImportacaoSecuritizadora> _listaRegistrosDemonstracaoFinanceiraImportacao = new List<ArquivoImportacaoSecuritizadora>();
        private List<ArquivoImportacaoSecuritizadora> _listaRegistrosDmplImportacao = new List<ArquivoImportacaoSecuritizadora>();
        private List<IdentificadoresDetalhePlanoConta> _listaDetalhes = new List<IdentificadoresDetalhePlanoConta>();

        /// <summary>
        /// Error counter that starts at 0 when the form is built.
        /// </summary>
        private int qtdeErros = 0;


        /// <summary>
        /// With no access modifier, these two fields are private by C# default; the second is
        /// declared as IList but holds a List.
        /// </summary>
        List<InfoFinaDFin> listaSalvar = new List<InfoFinaDFin>();

        IList<InfoFinaDFin> listaDmpl = new List<InfoFinaDFin>();


        /// <summary>
        /// Both flags start false and are declared next to the prior-year and last-period sequence
        /// numbers.
        /// </summary>
        private bool _verificadaExistenciaDocumentoAnoAnteriorITR = false;

        private bool _verificadaExistenciaUltimoDFP = false;

        private bool _gridMotivosReapresentacaoLimpo = false;
        /// <summary>
        /// Period objects that start null on purpose; code reading any of them has to handle a
        /// period that was never set.
        /// </summary>
        private PeriodoDemonstracaoFinanceira dfpUlt = null;
        private PeriodoDemonstracaoFinanceira dfpPen = null;
        private PeriodoDemonstracaoFinanceira dfpAntepen = null;
        private PeriodoDemonstracaoFinanceira itrExAtual = null;
        private PeriodoDemonstracaoFinanceira itrTrimAtual = null;
        private PeriodoDemonstracaoFinanceira itrExAnterior = null;
        private PeriodoDemonstracaoFinanceira itrAcumAtual = null;
        private PeriodoDemonstracaoFinanceira itrIgualTrim = null;
        private PeriodoDemonstracaoFinanceira itrAcumAnterior = null;

        /// <summary>
        /// Starts as an empty string, so text can be appended to it without a null check.
        /// </summary>
        private string _errosArquivoImportacao = string.Empty;

        /// <summary>
        /// Container field that starts null here.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Control fields that InitializeComponent is expected to create; the constructor uses the
        /// reason grid right after that call, so the grid must be assigned by then.
        /// </summary>
        private MetroLabel lblTipoDocumento;
        private MetroLabel lblReferencia;
        private MetroLabel lblVersaoAnteriorDocumento;
        private ComboBoxPadrao cmbTipoDocumento;
        private TextBoxPadrao txtVersaoAnteriorDocumento;
        private ComboBoxPadrao cmbEmpresas;
        private MetroLabel lblEmpresas;
        private MaskedTextBoxAno mtxtAno;
        private MetroGrid dgvMotivosReapresentacoesAnteriores;
        private GridViewCustomizado dgvMotivosReapresentacoes;
        private TextBoxNumerico txtProtocoloIpe;
        private MetroLabel lblProtocoloIpe;
        private TextBoxPadrao txtMotivoReapresentacao;
        private MetroLabel lblMotivoReapresentacao;
        private MetroLabel lblMotivosReapresentacoesAnteriores;
        private MetroPanel pnlMotivoReapresentacao;
        private MetroLabel lblDocumentoRelacionado;
        private ComboBoxPadrao cmbDocumentoRelacionado;
        private GroupBox gbxExerciciosSociais;
        private MaskedTextBoxData mtxtDataTerminoAntePenultimoExSo;
        private MaskedTextBoxData mtxtDataInicioAntePenultimoExSo;
        private MaskedTextBoxData mtxtDataTerminoPenultimoExSo;
        private MaskedTextBoxData mtxtDataInicioPenultimoExSo;
        private MaskedTextBoxData mtxtDataTerminoUltimoExSo;
        private MaskedTextBoxData mtxtDataInicioUltimoExSo;
        private MetroLabel lblDataTerminoExerciciosSociais;
        private MetroLabel lblDataInicioExerciciosSociais;
        private MetroLabel lblAntepenultimo;
        private MetroLabel lblPenultimo;
        private MetroLabel lblUltimo;
        private MaskedTextBoxData mtxtDataTerminoExSoEmCurso;
        private MetroLabel lblEmCurso;
        private MetroLabel lblCategoriaEmissor;
        private ComboBoxPadrao cmbCategoriaEmissor;
        private MetroPanel pnlTipoDocumento;
        private MetroLabel lblMoeda;
        private MetroLabel lblEscalaMoeda;
        private TextBoxPadrao txtNumeroExigencia;
        private MetroLabel lblEscalaQuantidade;
        private MetroLabel lblNumeroExigencia;
        private TextBoxPadrao txtProtocoloEntrega;
        private MetroLabel lblTipoApresentacao;
        private MetroLabel lblProtocoloEntrega;
        private ComboBoxPadrao cmbMoeda;
        private MetroLabel lblDataEntrega;
        private ComboBoxPadrao cmbEscalaMoeda;
        private ComboBoxPadrao cmbTipoApresentacao;
        private ComboBoxPadrao cmbEscalaQuantidade;
        private TextBoxPadrao txtResponsavelEntrega;
        private MetroLabel lblResponsavelEntrega;
        private TextBoxPadrao txtDataEntrega;
        private GroupBox gbxRegistro;
        private MetroLabel lblDataTerminoInforme;
        private MetroLabel lblDataInicioInforme;
        private MaskedTextBoxData mtxtDataTerminoTrimestre;
        private MaskedTextBoxData mtxtDataInicioTrimestre;
        private TextBoxPadrao mtxtReferencia;
        private ButtonPadrao btnRecuperarBackup;
        private ButtonPadrao btnSalvar;
        private GroupBox grpPossuiTrimestre;
        private MetroRadioButton rbtNao;
        private MetroRadioButton rbtSim;
        private MetroLabel lblReapresentacao;
        private MetroPanel pnlExerciciosSociaisTrimestres;
        private MetroLabel lblInforme;
        private ReportViewer reportViewer1;
        private GroupBox groupBox1;
        private MetroPanel pnlItr;
        private GroupBox gbxPeriodosItr;
        private GroupBox gbxItrEmCurso;
        private GroupBox gbxItrAnterior;
        private MaskedTextBoxData mtxtDataFimAnteriorItr;
        private MetroLabel lblDataInicioAnteriorItr;
        private MaskedTextBoxData mtxtDataInicioAnteriorItr;
        private MetroLabel lblDataFimAnteriorItr;
        private GroupBox gbxItrTrimestreAtual;
        private MetroLabel lblNumeroTrimestreItr;
        private MaskedTextBoxData mtxtDataFimTrimestreItr;
        private MetroLabel lblDataInicioTrimestreItr;
        private MaskedTextBoxData mtxtDataInicioTrimestreItr;
        private MetroLabel lblDataFimTrimestreItr;
        private MaskedTextBoxData mtxtDataFimEmCursoItr;
        private MetroLabel lblDataInicioEmCursoItr;
        private MaskedTextBoxData mtxtDataInicioEmCursoItr;
        private MetroLabel lblDataFimEmCursoItr;
        private GroupBox gbxPeriodosDfp;
        private GroupBox gbxDfpAntepenultimo;
        private MaskedTextBoxData mtxtDataFimAntepenultimoDfp;
        private MetroLabel lblDataInicioAntepenultimoDfp;
        private MaskedTextBoxData mtxtDataInicioAntepenultimoDfp;
        private MetroLabel lblDataFimAntepenultimoDfp;
        private GroupBox gbxDfpPenultimo;
        private MaskedTextBoxData mtxtDataFimPenultimoDfp;
        private MetroLabel lblDataInicioPenultimoDfp;
        private MaskedTextBoxData mtxtDataInicioPenultimoDfp;
        private MetroLabel lblDataFimPenultimoDfp;
        private GroupBox gbxDfpUltimo;
        private MaskedTextBoxData mtxtDataFimUltimoDfp;
        private MetroLabel lblDataInicioUltimoDfp;
        private MaskedTextBoxData mtxtDataInicioUltimoDfp;
        private MetroLabel lblDataFimUltimoDfp;
        private MetroPanel pnlDfp;
        private MetroPanel pnlTreeViewModalidade;
        private MetroLabel lblDemonstrativoModalidade;
        private TreeView trvDemonstrativoModalidade;
        private ComboBoxPadrao cmbTipoEmpresa;
        private MetroLabel lblTipoEmpresa;
        private TextBoxPadrao txtNumeroTrimestreItr;
        private Button btnImportacaoArquivoItrDfp;
        /// <summary>
        /// Last control field, a MetroFramework tooltip component.
        /// </summary>
        private MetroToolTip metroToolTip;

        public FormularioDocumento()
        {
            // Must run first: the subscriptions below dereference dgvMotivosReapresentacoes, which
            // would throw NullReferenceException if the control were not created yet.
            InitializeComponent();

            // IdiomaAlterado is reached through the class name, so it is a static event; it holds
            // a reference to this form for as long as the handler stays subscribed.
            Torvazo.Formularios.Gerenciador.LiteralGerenciador.IdiomaAlterado += new Gerenciador.LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);
            // Connects the grid's include, delete and save buttons and its cell clicks to this
            // form's handlers, so grid actions are handled here rather than in the grid control.
            dgvMotivosReapresentacoes.BotaoIncluirClick += new EventHandler(dgvMotivosReapresentacoes_BotaoIncluirClick);
            dgvMotivosReapresentacoes.BotaoExcluirClick += new EventHandler(dgvMotivosReapresentacoes_BotaoExcluirClick);
            dgvMotivosReapresentacoes.BotaoSalvarClick += new EventHandler(dgvMotivosReapresentacoes_BotaoSalvarClick);
            dgvMotivosReapresentacoes.DataGridCellClick += new DataGridViewCellEventHandler(dgvMotivosReapresentacoes_DataGridCellClick);
            // Runs last, after the controls exist and the events are wired, so the setup works on
            // a fully built form.
            ConfigurarApresentacao();
        }

        /// <summary>
        /// Takes no arguments to match the AlteracaoIdioma delegate; it runs the same setup the
        /// constructor ends with, so a language change reapplies it to the form already on screen.
        /// </summary>
        private void LiteralGerenciador_IdiomaAlterado()
        {
            ConfigurarApresentacao();
        }

    }
}
