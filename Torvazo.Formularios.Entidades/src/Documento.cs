/*
 * Holds one delivered document as a serializable set of fields with pass-through properties. These
 * cover identification and version data, the lists tied to the document, and the classification
 * and file data used for eventual and periodic documents. The parameterless constructor sets every
 * default in one place; the numbered constructor chains to it before setting the key, so both
 * leave the object in the same state apart from that number. Nothing here validates the fields or
 * links them to each other. For an instance to serialize, every field's type must itself be
 * serializable.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Documento entregue (tabela TFREDOCM): companhia, tipo, data de referência e versão, com as
    /// versões de executável, literal e grupo/quadro/campo com que foi gravado. Guarda também a
    /// classificação e o arquivo dos documentos eventuais e periódicos (IPE). Dates use
    /// DateTime.MinValue for "not informed"; texts start empty and lists start empty, never null.
    /// </summary>
    [Serializable]
    public class Documento
    {
        #region Identificação do documento (TFREDOCM)

        /// <summary>
        /// The document's key; it is 0 after the parameterless constructor until the numbered
        /// constructor or the setter gives it a value. SelecaoRelatorio and RetornarNoDocumento
        /// find the document and its tree node by this number.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Starts as an empty CompanhiaAberta so callers can fill its members straight away; the
        /// setter can still replace it with null.
        /// </summary>
        private CompanhiaAberta _companhiaAberta;
        /// <summary>
        /// RetornarTipoRelatorio compares this with TipoDocumento members cast to int and picks no
        /// report for any value outside its list.
        /// </summary>
        private int _codigoTipoDocumento;
        private string _descricaoTipoDocumento;
        /// <summary>
        /// DateTime.MinValue means not informed. Because it equals default(DateTime), a date left
        /// unset and one reset by the constructor look the same.
        /// </summary>
        private DateTime _dataReferenciaDocumento;
        private int _numeroVersaoDocumento;
        /// <summary>
        /// Not set by the constructor, so it starts false by the language default for bool.
        /// </summary>
        private bool _indicadorPendenciaDocumento;
        /// <summary>
        /// Currency and scale codes start at 0 and are stored as given; nothing here checks them.
        /// </summary>
        private int _codigoMoeda;
        private int _codigoEscalaMoeda;
        private int _codigoEscalaQuantidade;
        /// <summary>
        /// Both version objects start as empty instances, so reading their members right after
        /// construction never meets null unless a setter assigned null.
        /// </summary>
        private VersaoExecutavelSistema _versaoExecutavelSistema;
        private VersaoLiteral _versaoLiteral;
        private int _numeroVersaoGrupoQuadroCampo;
        /// <summary>
        /// The generation date and the path of the file are independent: neither is derived from
        /// the other.
        /// </summary>
        private DateTime _dataGeracaoArquivo;
        private string _textoCaminhoGeracaoArquivo;
        /// <summary>
        /// Not set by the constructor, so it starts false, like the pendency flag.
        /// </summary>
        private bool _indicadorArquivoValido;
        private int _codigoTipoApresentacao;
        private string _numeroExigenciaReapresentacaoNorrovio;
        private int _codigoTipoEntregaDocumento;
        /// <summary>
        /// One of two texts the constructor sets to null instead of empty, so code reading it must
        /// handle null.
        /// </summary>
        private string _protocoloEntrega;
        private DateTime _dataEntrega;
        private string _nomeLoginResponsavelEntrega;
        /// <summary>
        /// Nullable, so that no related document (null) stays distinct from every number; the
        /// constructor sets null.
        /// </summary>
        private long? _documentoRelacionado;
        /// <summary>
        /// Left null by the constructor. The field is serialized with the object, so a filled array
        /// travels in full with every serialized copy.
        /// </summary>
        private byte[] _imagemArquivoOriginal;
        /// <summary>
        /// A date kept as text; it starts null, like _protocoloEntrega.
        /// </summary>
        private string _dataControle;
        /// <summary>
        /// Starts as an empty SituacaoArquivo instance.
        /// </summary>
        private SituacaoArquivo _situacaoArquivo;
        /// <summary>
        /// The analysis and file type codes both start at 0.
        /// </summary>
        private int _tipoAnalise;
        private int _tipoArquivo;
        private DateTime _primeiraDataUltimoExercicioSocial;

        #endregion

        #region Listas ligadas ao documento

        /// <summary>
        /// Every list starts empty, with one new list per instance, so two documents never share a
        /// list through the constructor; the setters take any reference, null included.
        /// </summary>
        private List<ControleDominio> _controlesDominio;
        private List<DetalheDominio> _detalhesDominio;
        private List<HistoricoAcao> _historicosAcao;
        private List<MotivoReapresentacaoDocumento> _motivosReapresentacaoDocumento;
        /// <summary>
        /// Same element type as the list above but a separate list; adding to one never changes the
        /// other.
        /// </summary>
        private List<MotivoReapresentacaoDocumento> _motivosReapresentacaoDocumentoAnteriores;
        private List<AssuntoDocumento> _assuntoDocumento;
        private List<PublicacaoDocumento> _publicacaoDocumento;

        #endregion

        #region Classificação do documento eventual/periódico (IPE): categoria, tipo e espécie

        /// <summary>
        /// The category, type and species below each keep the same set of fields: code,
        /// description, situation, status, validity dates, date format and related-date indicator.
        /// </summary>
        private int _codigoClassificacao;
        private int _codigoCategoria;
        private string _descricaoCategoria;
        /// <summary>
        /// The char fields of this region are not set by the constructor, so they start as '\0'.
        /// These are the situations, the per-level related-date indicators, the subject and
        /// publication flags, the competence reference flag and the periodicity type.
        /// </summary>
        private char _situacaoCategoria;
        private string _statusCategoria;
        /// <summary>
        /// Validity start and end both begin at MinValue; nothing here keeps the start before the
        /// end.
        /// </summary>
        private DateTime _dataInicioVigenciaCategoria;
        private DateTime _dataFimVigenciaCategoria;
        private int _tipoFormatoDataCategoria;
        private string _descricaoDataCategoria;
        private char _indicadorDataRelacionadaCategoria;
        private int _codigoTipo;
        private string _descricaoTipo;
        private char _situacaoTipo;
        private string _statusTipo;
        private DateTime _dataInicioVigenciaTipo;
        private DateTime _dataFimVigenciaTipo;
        private int _tipoFormatoDataTipo;
        private string _descricaoDataTipo;
        private char _indicadorDataRElacionadaTipo;
        private int _codigoEspecie;
        private string _descricaoEspecie;
        private char _situacaoEspecie;
        private string _statusEspecie;
        private DateTime _dateTimeDataInicioVigenciaEspecie;
        private DateTime _dateTimeDataFimVigenciaEspecie;
        private int _tipoFormatoDataEspecie;
        private string _descricaoDataEspecie;
        private char _indicadorDataRelacionadaEspecie;
        /// <summary>
        /// A string, unlike the char indicators kept for each level; it starts empty.
        /// </summary>
        private string _indicadorDataRelacionada;
        private string _statusAssociacao;
        private string _statusInformacoesAssociacao;
        private char _flagAssunto;
        private char _flagPublicacao;
        /// <summary>
        /// Two separate string flags with similar names; each has its own property, and setting one
        /// leaves the other unchanged.
        /// </summary>
        private string _flagMultiplasApresentacoes;
        private string _flagMutiApre;
        private string _flagNovaVersao;
        private string _flagDataFimCompetencia;
        private char _flagReferenciaDataCompetencia;
        /// <summary>
        /// The date format is held both as text here and as an int for the reference date; these
        /// are separate fields and are not kept in step.
        /// </summary>
        private string _tipoFormatoData;
        private int _tipoFormatoDataReferencia;
        private string _descricaoDataReferencia;
        private int _tipoDataCompetencia;
        private string _descricaoDataCompetencia;
        /// <summary>
        /// Periodicity is spread over a numeric code, a char type, two texts and an int value, all
        /// set independently; the char starts as '\0', the others as 0 or empty.
        /// </summary>
        private int _codigoPeriodicidadeArquivo;
        private char _codigoTipoPeriodicidade;
        private string _descricaoPeriodicidade;
        private string _periodicidadeEntrega;
        private int _valorPeriodicidade;
        private int _ano;
        private string _orderIPE;
        private string _origemChamada;
        private string _codigoTipoSociedadeEmissora;
        private string _numeroSeqRegistroNORROVIO;

        #endregion

        #region Arquivo do IPE: competência, formato, tamanho, protocolo e responsável

        /// <summary>
        /// All four file dates start at MinValue, so an unset received date or competence bound
        /// cannot be told apart from one set to MinValue.
        /// </summary>
        private DateTime _dataReferenciaArquivo;
        private DateTime _dataInicioCompetenciaArquivo;
        private DateTime _dataFimCompetenciaArquivo;
        private DateTime _dataRecebimentoArquivo;
        private int _codigoFormatoArquivo;
        /// <summary>
        /// Held as long, unlike the int format and presentation codes around it.
        /// </summary>
        private long _codigoRiArquivo;
        private int _tipoApresentacaoArquivo;
        /// <summary>
        /// Not set by the constructor, so it starts as '\0'.
        /// </summary>
        private char _tipoEnvio;
        private string _nomeArquivoAnexo;
        private string _extensaoArquivo;
        /// <summary>
        /// File size and size limit both start at 0; this class never compares them, so a size
        /// above the limit is stored as given.
        /// </summary>
        private long _tamanhoArquivo;
        private long _tamanhoMaximoArquivo;
        /// <summary>
        /// The PDF bytes start null, like the original file bytes.
        /// </summary>
        private byte[] _imagemArquivoPdf;
        /// <summary>
        /// The current, IPE and previous protocol numbers are separate texts that start empty.
        /// </summary>
        private string _numeroProtocoloArquivo;
        private string _numeroProtocoloArquivoIpe;
        private string _numeroProtocoloAnterior;
        /// <summary>
        /// The responsible person's contact fields start empty; area code and phone number are kept
        /// apart as text.
        /// </summary>
        private string _nomeResponsavel;
        private string _emailResponvael;
        private string _numeroDDDTelResp;
        private string _numeroTelefoneResp;

        #endregion

        #region Construtores

        /// <summary>
        /// Nested objects start as empty instances so their members can be set at once.
        /// </summary>
        public Documento()
        {
            // Assignments equal to the language defaults (0, MinValue) are written out anyway.
            // Fields missing from this list, such as the bool flags, the char fields and the byte
            // arrays, keep those defaults.
            _numeroSequencialDocumento = 0;
            _companhiaAberta = new CompanhiaAberta();
            _codigoTipoDocumento = 0;
            _descricaoTipoDocumento = string.Empty;
            _dataReferenciaDocumento = DateTime.MinValue;
            _numeroVersaoDocumento = 0;
            _codigoMoeda = 0;
            _codigoEscalaMoeda = 0;
            _codigoEscalaQuantidade = 0;
            _versaoExecutavelSistema = new VersaoExecutavelSistema();
            _versaoLiteral = new VersaoLiteral();
            _numeroVersaoGrupoQuadroCampo = 0;
            _dataGeracaoArquivo = DateTime.MinValue;
            _textoCaminhoGeracaoArquivo = string.Empty;
            _codigoTipoApresentacao = 0;
            _numeroExigenciaReapresentacaoNorrovio = string.Empty;
            _codigoTipoEntregaDocumento = 0;
            // Set to null rather than empty, unlike most texts here.
            _protocoloEntrega = null;
            _dataEntrega = DateTime.MinValue;
            _nomeLoginResponsavelEntrega = string.Empty;
            _documentoRelacionado = null;
            _dataControle = null;
            _situacaoArquivo = new SituacaoArquivo();
            _tipoAnalise = 0;
            _tipoArquivo = 0;
            _primeiraDataUltimoExercicioSocial = DateTime.MinValue;
            // These new lists are what keep the list properties non-null after construction.
            _controlesDominio = new List<ControleDominio>();
            _detalhesDominio = new List<DetalheDominio>();
            _historicosAcao = new List<HistoricoAcao>();
            _motivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();
            _motivosReapresentacaoDocumentoAnteriores = new List<MotivoReapresentacaoDocumento>();
            _assuntoDocumento = new List<AssuntoDocumento>();
            _publicacaoDocumento = new List<PublicacaoDocumento>();
            _codigoClassificacao = 0;
            _codigoCategoria = 0;
            _descricaoCategoria = string.Empty;
            _statusCategoria = string.Empty;
            _dataInicioVigenciaCategoria = DateTime.MinValue;
            _dataFimVigenciaCategoria = DateTime.MinValue;
            _tipoFormatoDataCategoria = 0;
            _descricaoDataCategoria = string.Empty;
            _codigoTipo = 0;
            _descricaoTipo = string.Empty;
            _statusTipo = string.Empty;
            _dataInicioVigenciaTipo = DateTime.MinValue;
            _dataFimVigenciaTipo = DateTime.MinValue;
            _tipoFormatoDataTipo = 0;
            _descricaoDataTipo = string.Empty;
            _codigoEspecie = 0;
            _descricaoEspecie = string.Empty;
            _statusEspecie = string.Empty;
            _dateTimeDataInicioVigenciaEspecie = DateTime.MinValue;
            _dateTimeDataFimVigenciaEspecie = DateTime.MinValue;
            _tipoFormatoDataEspecie = 0;
            _descricaoDataEspecie = string.Empty;
            _indicadorDataRelacionada = string.Empty;
            _statusAssociacao = string.Empty;
            _statusInformacoesAssociacao = string.Empty;
            _flagMultiplasApresentacoes = string.Empty;
            _flagMutiApre = string.Empty;
            _flagNovaVersao = string.Empty;
            _flagDataFimCompetencia = string.Empty;
            _tipoFormatoData = string.Empty;
            _tipoFormatoDataReferencia = 0;
            _descricaoDataReferencia = string.Empty;
            _tipoDataCompetencia = 0;
            _descricaoDataCompetencia = string.Empty;
            _codigoPeriodicidadeArquivo = 0;
            _descricaoPeriodicidade = string.Empty;
            _periodicidadeEntrega = string.Empty;
            _valorPeriodicidade = 0;
            _ano = 0;
            _orderIPE = string.Empty;
            _origemChamada = string.Empty;
            _codigoTipoSociedadeEmissora = string.Empty;
            _numeroSeqRegistroNORROVIO = string.Empty;
            _dataReferenciaArquivo = DateTime.MinValue;
            _dataInicioCompetenciaArquivo = DateTime.MinValue;
            _dataFimCompetenciaArquivo = DateTime.MinValue;
            _dataRecebimentoArquivo = DateTime.MinValue;
            _codigoFormatoArquivo = 0;
            _codigoRiArquivo = 0;
            _tipoApresentacaoArquivo = 0;
            _nomeArquivoAnexo = string.Empty;
            _extensaoArquivo = string.Empty;
            _tamanhoArquivo = 0;
            _tamanhoMaximoArquivo = 0;
            _numeroProtocoloArquivo = string.Empty;
            _numeroProtocoloArquivoIpe = string.Empty;
            _numeroProtocoloAnterior = string.Empty;
            _nomeResponsavel = string.Empty;
            _emailResponvael = string.Empty;
            _numeroDDDTelResp = string.Empty;
            _numeroTelefoneResp = string.Empty;
        }

        /// <summary>
        /// Documento identificado apenas pelo número sequencial.
        /// </summary>
        public Documento(long numeroSequencialDocumento)
            : this()
        {
            // Runs after this(), so every default above is already in place and only the key
            // changes.
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        #endregion

        #region Propriedades - Identificação do documento (TFREDOCM)

        /// <summary>
        /// Each property reads and writes its field directly with no check, so any value, null
        /// included, is stored as given and read back as the same reference.
        /// </summary>
        public long NumeroSequencialDocumento { get { return _numeroSequencialDocumento; } set { _numeroSequencialDocumento = value; } }
        /// <summary>
        /// Assigning an object stores the reference, so later changes made through the caller's
        /// variable also show up in this document.
        /// </summary>
        public CompanhiaAberta CompanhiaAberta { get { return _companhiaAberta; } set { _companhiaAberta = value; } }
        public int CodigoTipoDocumento { get { return _codigoTipoDocumento; } set { _codigoTipoDocumento = value; } }
        public string DescricaoTipoDocumento { get { return _descricaoTipoDocumento; } set { _descricaoTipoDocumento = value; } }
        public DateTime DataReferenciaDocumento { get { return _dataReferenciaDocumento; } set { _dataReferenciaDocumento = value; } }
        public int NumeroVersaoDocumento { get { return _numeroVersaoDocumento; } set { _numeroVersaoDocumento = value; } }
        public bool IndicadorPendenciaDocumento { get { return _indicadorPendenciaDocumento; } set { _indicadorPendenciaDocumento = value; } }
        public int CodigoMoeda { get { return _codigoMoeda; } set { _codigoMoeda = value; } }
        public int CodigoEscalaMoeda { get { return _codigoEscalaMoeda; } set { _codigoEscalaMoeda = value; } }
        public int CodigoEscalaQuantidade { get { return _codigoEscalaQuantidade; } set { _codigoEscalaQuantidade = value; } }
        public VersaoExecutavelSistema VersaoExecutavelSistema { get { return _versaoExecutavelSistema; } set { _versaoExecutavelSistema = value; } }
        public VersaoLiteral VersaoLiteral { get { return _versaoLiteral; } set { _versaoLiteral = value; } }
        public int NumeroVersaoGrupoQuadroCampo { get { return _numeroVersaoGrupoQuadroCampo; } set { _numeroVersaoGrupoQuadroCampo = value; } }
        public DateTime DataGeracaoArquivo { get { return _dataGeracaoArquivo; } set { _dataGeracaoArquivo = value; } }
        public string TextoCaminhoGeracaoArquivo { get { return _textoCaminhoGeracaoArquivo; } set { _textoCaminhoGeracaoArquivo = value; } }
        public bool IndicadorArquivoValido { get { return _indicadorArquivoValido; } set { _indicadorArquivoValido = value; } }
        public int CodigoTipoApresentacao { get { return _codigoTipoApresentacao; } set { _codigoTipoApresentacao = value; } }
        public string NumeroExigenciaReapresentacaoNorrovio { get { return _numeroExigenciaReapresentacaoNorrovio; } set { _numeroExigenciaReapresentacaoNorrovio = value; } }
        public int CodigoTipoEntregaDocumento { get { return _codigoTipoEntregaDocumento; } set { _codigoTipoEntregaDocumento = value; } }
        public string ProtocoloEntrega { get { return _protocoloEntrega; } set { _protocoloEntrega = value; } }
        public DateTime DataEntrega { get { return _dataEntrega; } set { _dataEntrega = value; } }
        public string NomeLoginResponsavelEntrega { get { return _nomeLoginResponsavelEntrega; } set { _nomeLoginResponsavelEntrega = value; } }
        public long? DocumentoRelacionado { get { return _documentoRelacionado; } set { _documentoRelacionado = value; } }
        /// <summary>
        /// Returns the stored array itself, so writing into it changes the bytes held by the
        /// document.
        /// </summary>
        public byte[] ImagemArquivoOriginal { get { return _imagemArquivoOriginal; } set { _imagemArquivoOriginal = value; } }
        public string DataControle { get { return _dataControle; } set { _dataControle = value; } }
        public SituacaoArquivo SituacaoArquivo { get { return _situacaoArquivo; } set { _situacaoArquivo = value; } }
        public int TipoAnalise { get { return _tipoAnalise; } set { _tipoAnalise = value; } }
        public int TipoArquivo { get { return _tipoArquivo; } set { _tipoArquivo = value; } }
        public DateTime PrimeiraDataUltimoExercicioSocial { get { return _primeiraDataUltimoExercicioSocial; } set { _primeiraDataUltimoExercicioSocial = value; } }

        #endregion

        #region Propriedades - Listas ligadas ao documento

        /// <summary>
        /// The getters hand out the live lists, so adding or removing items through them changes
        /// the document itself.
        /// </summary>
        public List<ControleDominio> ControlesDominio { get { return _controlesDominio; } set { _controlesDominio = value; } }
        public List<DetalheDominio> DetalhesDominio { get { return _detalhesDominio; } set { _detalhesDominio = value; } }
        public List<HistoricoAcao> HistoricosAcao { get { return _historicosAcao; } set { _historicosAcao = value; } }
        public List<MotivoReapresentacaoDocumento> MotivosReapresentacaoDocumento { get { return _motivosReapresentacaoDocumento; } set { _motivosReapresentacaoDocumento = value; } }
        public List<MotivoReapresentacaoDocumento> MotivosReapresentacaoDocumentoAnteriores { get { return _motivosReapresentacaoDocumentoAnteriores; } set { _motivosReapresentacaoDocumentoAnteriores = value; } }
        public List<AssuntoDocumento> AssuntoDocumento { get { return _assuntoDocumento; } set { _assuntoDocumento = value; } }
        public List<PublicacaoDocumento> PublicacaoDocumento { get { return _publicacaoDocumento; } set { _publicacaoDocumento = value; } }

        #endregion

        #region Propriedades - Classificação do documento eventual/periódico (IPE): categoria, tipo e espécie

        /// <summary>
        /// Pass-through properties for the classification fields; the char ones return '\0' until
        /// set.
        /// </summary>
        public int CodigoClassificacao { get { return _codigoClassificacao; } set { _codigoClassificacao = value; } }
        public int CodigoCategoria { get { return _codigoCategoria; } set { _codigoCategoria = value; } }
        public string DescricaoCategoria { get { return _descricaoCategoria; } set { _descricaoCategoria = value; } }
        public char SituacaoCategoria { get { return _situacaoCategoria; } set { _situacaoCategoria = value; } }
        public string StatusCategoria { get { return _statusCategoria; } set { _statusCategoria = value; } }
        public DateTime DataInicioVigenciaCategoria { get { return _dataInicioVigenciaCategoria; } set { _dataInicioVigenciaCategoria = value; } }
        public DateTime DataFimVigenciaCategoria { get { return _dataFimVigenciaCategoria; } set { _dataFimVigenciaCategoria = value; } }
        public int TipoFormatoDataCategoria { get { return _tipoFormatoDataCategoria; } set { _tipoFormatoDataCategoria = value; } }
        public string DescricaoDataCategoria { get { return _descricaoDataCategoria; } set { _descricaoDataCategoria = value; } }
        public char IndicadorDataRelacionadaCategoria { get { return _indicadorDataRelacionadaCategoria; } set { _indicadorDataRelacionadaCategoria = value; } }
        public int CodigoTipo { get { return _codigoTipo; } set { _codigoTipo = value; } }
        public string DescricaoTipo { get { return _descricaoTipo; } set { _descricaoTipo = value; } }
        public char SituacaoTipo { get { return _situacaoTipo; } set { _situacaoTipo = value; } }
        public string StatusTipo { get { return _statusTipo; } set { _statusTipo = value; } }
        public DateTime DataInicioVigenciaTipo { get { return _dataInicioVigenciaTipo; } set { _dataInicioVigenciaTipo = value; } }
        public DateTime DataFimVigenciaTipo { get { return _dataFimVigenciaTipo; } set { _dataFimVigenciaTipo = value; } }
        public int TipoFormatoDataTipo { get { return _tipoFormatoDataTipo; } set { _tipoFormatoDataTipo = value; } }
        public string DescricaoDataTipo { get { return _descricaoDataTipo; } set { _descricaoDataTipo = value; } }
        public char IndicadorDataRElacionadaTipo { get { return _indicadorDataRElacionadaTipo; } set { _indicadorDataRElacionadaTipo = value; } }
        public int CodigoEspecie { get { return _codigoEspecie; } set { _codigoEspecie = value; } }
        public string DescricaoEspecie { get { return _descricaoEspecie; } set { _descricaoEspecie = value; } }
        public char SituacaoEspecie { get { return _situacaoEspecie; } set { _situacaoEspecie = value; } }
        public string StatusEspecie { get { return _statusEspecie; } set { _statusEspecie = value; } }
        public DateTime DateTimeDataInicioVigenciaEspecie { get { return _dateTimeDataInicioVigenciaEspecie; } set { _dateTimeDataInicioVigenciaEspecie = value; } }
        public DateTime DateTimeDataFimVigenciaEspecie { get { return _dateTimeDataFimVigenciaEspecie; } set { _dateTimeDataFimVigenciaEspecie = value; } }
        public int TipoFormatoDataEspecie { get { return _tipoFormatoDataEspecie; } set { _tipoFormatoDataEspecie = value; } }
        public string DescricaoDataEspecie { get { return _descricaoDataEspecie; } set { _descricaoDataEspecie = value; } }
        public char IndicadorDataRelacionadaEspecie { get { return _indicadorDataRelacionadaEspecie; } set { _indicadorDataRelacionadaEspecie = value; } }
        public string IndicadorDataRelacionada { get { return _indicadorDataRelacionada; } set { _indicadorDataRelacionada = value; } }
        public string StatusAssociacao { get { return _statusAssociacao; } set { _statusAssociacao = value; } }
        public string StatusInformacoesAssociacao { get { return _statusInformacoesAssociacao; } set { _statusInformacoesAssociacao = value; } }
        public char FlagAssunto { get { return _flagAssunto; } set { _flagAssunto = value; } }
        public char FlagPublicacao { get { return _flagPublicacao; } set { _flagPublicacao = value; } }
        public string FlagMultiplasApresentacoes { get { return _flagMultiplasApresentacoes; } set { _flagMultiplasApresentacoes = value; } }
        public string FlagMutiApre { get { return _flagMutiApre; } set { _flagMutiApre = value; } }
        public string FlagNovaVersao { get { return _flagNovaVersao; } set { _flagNovaVersao = value; } }
        public string FlagDataFimCompetencia { get { return _flagDataFimCompetencia; } set { _flagDataFimCompetencia = value; } }
        public char FlagReferenciaDataCompetencia { get { return _flagReferenciaDataCompetencia; } set { _flagReferenciaDataCompetencia = value; } }
        public string TipoFormatoData { get { return _tipoFormatoData; } set { _tipoFormatoData = value; } }
        public int TipoFormatoDataReferencia { get { return _tipoFormatoDataReferencia; } set { _tipoFormatoDataReferencia = value; } }
        public string DescricaoDataReferencia { get { return _descricaoDataReferencia; } set { _descricaoDataReferencia = value; } }
        public int TipoDataCompetencia { get { return _tipoDataCompetencia; } set { _tipoDataCompetencia = value; } }
        public string DescricaoDataCompetencia { get { return _descricaoDataCompetencia; } set { _descricaoDataCompetencia = value; } }
        public int CodigoPeriodicidadeArquivo { get { return _codigoPeriodicidadeArquivo; } set { _codigoPeriodicidadeArquivo = value; } }
        public char CodigoTipoPeriodicidade { get { return _codigoTipoPeriodicidade; } set { _codigoTipoPeriodicidade = value; } }
        public string DescricaoPeriodicidade { get { return _descricaoPeriodicidade; } set { _descricaoPeriodicidade = value; } }
        public string PeriodicidadeEntrega { get { return _periodicidadeEntrega; } set { _periodicidadeEntrega = value; } }
        public int ValorPeriodicidade { get { return _valorPeriodicidade; } set { _valorPeriodicidade = value; } }
        public int Ano { get { return _ano; } set { _ano = value; } }
        public string OrderIPE { get { return _orderIPE; } set { _orderIPE = value; } }
        public string OrigemChamada { get { return _origemChamada; } set { _origemChamada = value; } }
        public string CodigoTipoSociedadeEmissora { get { return _codigoTipoSociedadeEmissora; } set { _codigoTipoSociedadeEmissora = value; } }
        public string NumeroSeqRegistroNORROVIO { get { return _numeroSeqRegistroNORROVIO; } set { _numeroSeqRegistroNORROVIO = value; } }

        #endregion

        #region Propriedades - Arquivo do IPE: competência, formato, tamanho, protocolo e responsável

        /// <summary>
        /// Date properties return MinValue until set.
        /// </summary>
        public DateTime DataReferenciaArquivo { get { return _dataReferenciaArquivo; } set { _dataReferenciaArquivo = value; } }
        public DateTime DataInicioCompetenciaArquivo { get { return _dataInicioCompetenciaArquivo; } set { _dataInicioCompetenciaArquivo = value; } }
        public DateTime DataFimCompetenciaArquivo { get { return _dataFimCompetenciaArquivo; } set { _dataFimCompetenciaArquivo = value; } }
        public DateTime DataRecebimentoArquivo { get { return _dataRecebimentoArquivo; } set { _dataRecebimentoArquivo = value; } }
        public int CodigoFormatoArquivo { get { return _codigoFormatoArquivo; } set { _codigoFormatoArquivo = value; } }
        public long CodigoRiArquivo { get { return _codigoRiArquivo; } set { _codigoRiArquivo = value; } }
        public int TipoApresentacaoArquivo { get { return _tipoApresentacaoArquivo; } set { _tipoApresentacaoArquivo = value; } }
        public char TipoEnvio { get { return _tipoEnvio; } set { _tipoEnvio = value; } }
        public string NomeArquivoAnexo { get { return _nomeArquivoAnexo; } set { _nomeArquivoAnexo = value; } }
        public string ExtensaoArquivo { get { return _extensaoArquivo; } set { _extensaoArquivo = value; } }
        public long TamanhoArquivo { get { return _tamanhoArquivo; } set { _tamanhoArquivo = value; } }
        public long TamanhoMaximoArquivo { get { return _tamanhoMaximoArquivo; } set { _tamanhoMaximoArquivo = value; } }
        /// <summary>
        /// Returns the stored array itself, like ImagemArquivoOriginal; changes to its contents
        /// reach the document.
        /// </summary>
        public byte[] ImagemArquivoPdf { get { return _imagemArquivoPdf; } set { _imagemArquivoPdf = value; } }
        public string NumeroProtocoloArquivo { get { return _numeroProtocoloArquivo; } set { _numeroProtocoloArquivo = value; } }
        public string NumeroProtocoloArquivoIpe { get { return _numeroProtocoloArquivoIpe; } set { _numeroProtocoloArquivoIpe = value; } }
        public string NumeroProtocoloAnterior { get { return _numeroProtocoloAnterior; } set { _numeroProtocoloAnterior = value; } }
        public string NomeResponsavel { get { return _nomeResponsavel; } set { _nomeResponsavel = value; } }
        public string EmailResponvael { get { return _emailResponvael; } set { _emailResponvael = value; } }
        public string NumeroDDDTelResp { get { return _numeroDDDTelResp; } set { _numeroDDDTelResp = value; } }
        public string NumeroTelefoneResp { get { return _numeroTelefoneResp; } set { _numeroTelefoneResp = value; } }

        #endregion
    }
}
