/*
 * Describes the rights attached to one share type and, where given, a preferred class within a
 * document. It records a tag-along percentage and dividend text. For voting, convertibility,
 * capital reimbursement and circulation restriction it keeps a long indicator code, a description
 * of that code and a free-text detail. It also records redemption data and a TipoAcaoRealizada
 * value. The three constructors differ in which fields end up null, and none of them sets
 * IndicadorSeResgatavel to anything but false.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    [Serializable()]
    public class DireitoClasseEspecieAcao
    {
        /// <summary>
        /// Owning document. Its property carries XmlIgnore, so the link does not survive an XML
        /// round trip.
        /// </summary>
        private Documento _documento;
        private int _numeroIdentificacaoDireitoEspecieClasse;
        /// <summary>
        /// Codes here are long, and each has a description string kept beside it. Nothing in this
        /// class checks that a code and its description agree, so a caller changing one must update
        /// the other.
        /// </summary>
        private long _codigoEspecieAcao;
        private string _descricaoEspecieAcao;
        private long _codigoClasseAcaoPreferencial;
        private string _descricaoClasseAcaoPreferencial;
        /// <summary>
        /// Decimal with no range check, so any value, including a negative one, is kept as given.
        /// </summary>
        private decimal _percentualTagAlong;
        private string _textoDireitoDividendo;
        /// <summary>
        /// Stored as a long code rather than a bool, so values other than 0 and 1 are accepted. The
        /// same indicator, description and detail pattern repeats below for convertibility,
        /// reimbursement and circulation restriction.
        /// </summary>
        private long _indicadorDireitoVoto;
        private string _descricaoIndicadorDireitoVoto;
        private string _descricaoVotoRestrito;
        private long _indicadorConversibilidade;
        private string _descricaoIndicadorConversibilidade;
        private string _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
        private long _indicadorDireitoReembolsoCapital;
        private string _descricaoIndicadorDireitoReembolsoCapital;
        private string _descricaoCaracteristicaReembolsoCapital;
        private long _indicadorRestricaoCirculacao;
        private string _descricaoIndicadorRestricaoCirculacao;
        private string _descricaoRestricaoCirculacao;
        private string _descricaoCondicaoAlteracaoDireito;
        private string _descricaoOutraCaracteristicaRelevante;
        /// <summary>
        /// SemAlteracao after the parameterless constructor. Both full constructors take this value
        /// as an argument.
        /// </summary>
        private TipoAcaoRealizada _tipoAcaoRealizada;
        /// <summary>
        /// Redemption data: a domain item, a flag and a text. Only the second full constructor
        /// assigns the domain item and the text. The flag is false after every constructor and
        /// changes only through the IndicadorSeResgatavel setter.
        /// </summary>
        private DetalheDominio _identificacaoDireitoClasseEspecieAcaoResgatavel;
        private Boolean _indicadorSeResgatavel;
        private string _descHipotesedeResgate;
        #region 0 Construtores
        /// <summary>
        /// Sets every string to string.Empty and every number to 0, and creates new Documento and
        /// DetalheDominio objects. A default instance therefore has no null members. Elements
        /// missing from XML read by XmlSerializer keep these values.
        /// </summary>
        public DireitoClasseEspecieAcao()
        {
            _documento = new Documento();
            _numeroIdentificacaoDireitoEspecieClasse = 0;
            _codigoEspecieAcao = 0;
            _descricaoEspecieAcao = string.Empty;
            _codigoClasseAcaoPreferencial = 0;
            _descricaoClasseAcaoPreferencial = string.Empty;
            _percentualTagAlong = 0;
            _textoDireitoDividendo = string.Empty;
            _indicadorDireitoVoto = 0;
            _descricaoIndicadorDireitoVoto = string.Empty;
            _descricaoVotoRestrito = string.Empty;
            _indicadorConversibilidade = 0;
            _descricaoIndicadorConversibilidade = string.Empty;
            _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = string.Empty;
            _indicadorDireitoReembolsoCapital = 0;
            _descricaoIndicadorDireitoReembolsoCapital = string.Empty;
            _descricaoCaracteristicaReembolsoCapital = string.Empty;
            _indicadorRestricaoCirculacao = 0;
            _descricaoIndicadorRestricaoCirculacao = string.Empty;
            _descricaoRestricaoCirculacao = string.Empty;
            _descricaoCondicaoAlteracaoDireito = string.Empty;
            _descricaoOutraCaracteristicaRelevante = string.Empty;
            _tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
            // A new empty DetalheDominio rather than null, so
            // IdentificacaoDireitoClasseEspecieAcaoResgatavel can be read right after
            // construction.
            _identificacaoDireitoClasseEspecieAcaoResgatavel = new DetalheDominio();
            _descHipotesedeResgate = string.Empty;
            _indicadorSeResgatavel = false;

        }

        /// <summary>
        /// Copies each argument into its field with no checks, so null strings and a null documento
        /// are kept. The redemption domain item and hypothesis text are not parameters, so they
        /// stay null rather than receiving the empty values the parameterless constructor gives
        /// them. Code reading them after this overload must handle null.
        /// </summary>
        public DireitoClasseEspecieAcao(Documento documento, int numeroIdentificacaoDireitoEspecieClasse,
            long codigoEspecieAcao, string descricaoEspecieAcao, long codigoClasseAcaoPreferencial,
            string descricaoClasseAcaoPreferencial, decimal percentualTagAlong, string textoDireitoDividendo,
            long indicadorDireitoVoto, string descricaoIndicadorDireitoVoto, string descricaoVotoRestrito,
            long indicadorConversibilidade, string descricaoIndicadorConversibilidade, string descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial,
            long indicadorDireitoReembolsoCapital, string descricaoIndicadorDireitoReembolsoCapital, string descricaoCaracteristicaReembolsoCapital,
            long indicadorRestricaoCirculacao, string descricaoIndicadorRestricaoCirculacao, string descricaoRestricaoCirculacao,
            string descricaoCondicaoAlteracaoDireito, string descricaoOutraCaracteristicaRelevante, TipoAcaoRealizada tipoAcaoRealizada)
        {
            _documento = documento;
            _numeroIdentificacaoDireitoEspecieClasse = numeroIdentificacaoDireitoEspecieClasse;
            _codigoEspecieAcao = codigoEspecieAcao;
            _descricaoEspecieAcao = descricaoEspecieAcao;
            _codigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
            _descricaoClasseAcaoPreferencial = descricaoClasseAcaoPreferencial;
            _percentualTagAlong = percentualTagAlong;
            _textoDireitoDividendo = textoDireitoDividendo;
            _indicadorDireitoVoto = indicadorDireitoVoto;
            _descricaoIndicadorDireitoVoto = descricaoIndicadorDireitoVoto;
            _descricaoVotoRestrito = descricaoVotoRestrito;
            _indicadorConversibilidade = indicadorConversibilidade;
            _descricaoIndicadorConversibilidade = descricaoIndicadorConversibilidade;
            _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
            _indicadorDireitoReembolsoCapital = indicadorDireitoReembolsoCapital;
            _descricaoIndicadorDireitoReembolsoCapital = descricaoIndicadorDireitoReembolsoCapital;
            _descricaoCaracteristicaReembolsoCapital = descricaoCaracteristicaReembolsoCapital;
            _indicadorRestricaoCirculacao = indicadorRestricaoCirculacao;
            _descricaoIndicadorRestricaoCirculacao = descricaoIndicadorRestricaoCirculacao;
            _descricaoRestricaoCirculacao = descricaoRestricaoCirculacao;
            _descricaoCondicaoAlteracaoDireito = descricaoCondicaoAlteracaoDireito;
            _descricaoOutraCaracteristicaRelevante = descricaoOutraCaracteristicaRelevante;
            _tipoAcaoRealizada = tipoAcaoRealizada;
        }
        /// <summary>
        /// Same assignments as the previous overload, followed by the two redemption values.
        /// IndicadorSeResgatavel is still not assigned, so it reads false even when a redeemable
        /// domain item is passed. A caller wanting true must set the property after construction.
        /// </summary>
        public DireitoClasseEspecieAcao(Documento documento, int numeroIdentificacaoDireitoEspecieClasse,
           long codigoEspecieAcao, string descricaoEspecieAcao, long codigoClasseAcaoPreferencial,
           string descricaoClasseAcaoPreferencial, decimal percentualTagAlong, string textoDireitoDividendo,
           long indicadorDireitoVoto, string descricaoIndicadorDireitoVoto, string descricaoVotoRestrito,
           long indicadorConversibilidade, string descricaoIndicadorConversibilidade, string descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial,
           long indicadorDireitoReembolsoCapital, string descricaoIndicadorDireitoReembolsoCapital, string descricaoCaracteristicaReembolsoCapital,
           long indicadorRestricaoCirculacao, string descricaoIndicadorRestricaoCirculacao, string descricaoRestricaoCirculacao,
           string descricaoCondicaoAlteracaoDireito, string descricaoOutraCaracteristicaRelevante, TipoAcaoRealizada tipoAcaoRealizada,
           DetalheDominio identificacaoDireitoClasseEspecieAcaoResgatavel, string descHipotesedeResgate)
        {
            _documento = documento;
            _numeroIdentificacaoDireitoEspecieClasse = numeroIdentificacaoDireitoEspecieClasse;
            _codigoEspecieAcao = codigoEspecieAcao;
            _descricaoEspecieAcao = descricaoEspecieAcao;
            _codigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
            _descricaoClasseAcaoPreferencial = descricaoClasseAcaoPreferencial;
            _percentualTagAlong = percentualTagAlong;
            _textoDireitoDividendo = textoDireitoDividendo;
            _indicadorDireitoVoto = indicadorDireitoVoto;
            _descricaoIndicadorDireitoVoto = descricaoIndicadorDireitoVoto;
            _descricaoVotoRestrito = descricaoVotoRestrito;
            _indicadorConversibilidade = indicadorConversibilidade;
            _descricaoIndicadorConversibilidade = descricaoIndicadorConversibilidade;
            _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
            _indicadorDireitoReembolsoCapital = indicadorDireitoReembolsoCapital;
            _descricaoIndicadorDireitoReembolsoCapital = descricaoIndicadorDireitoReembolsoCapital;
            _descricaoCaracteristicaReembolsoCapital = descricaoCaracteristicaReembolsoCapital;
            _indicadorRestricaoCirculacao = indicadorRestricaoCirculacao;
            _descricaoIndicadorRestricaoCirculacao = descricaoIndicadorRestricaoCirculacao;
            _descricaoRestricaoCirculacao = descricaoRestricaoCirculacao;
            _descricaoCondicaoAlteracaoDireito = descricaoCondicaoAlteracaoDireito;
            _descricaoOutraCaracteristicaRelevante = descricaoOutraCaracteristicaRelevante;
            _tipoAcaoRealizada = tipoAcaoRealizada;
            _identificacaoDireitoClasseEspecieAcaoResgatavel = identificacaoDireitoClasseEspecieAcaoResgatavel;
            _descHipotesedeResgate = descHipotesedeResgate;
        }
        #endregion

        #region 4 Propriedades
        /// <summary>
        /// XmlIgnore drops the document link from XML output. A deserialized instance holds the
        /// empty Documento from the parameterless constructor instead of the original.
        /// </summary>
        [XmlIgnore()]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public int NumeroIdentificacaoDireitoEspecieClasse
        {
            get { return _numeroIdentificacaoDireitoEspecieClasse; }
            set { _numeroIdentificacaoDireitoEspecieClasse = value; }
        }

        public long CodigoEspecieAcao
        {
            get { return _codigoEspecieAcao; }
            set { _codigoEspecieAcao = value; }
        }

        public string DescricaoEspecieAcao
        {
            get { return _descricaoEspecieAcao; }
            set { _descricaoEspecieAcao = value; }
        }

        public long CodigoClasseAcaoPreferencial
        {
            get { return _codigoClasseAcaoPreferencial; }
            set { _codigoClasseAcaoPreferencial = value; }
        }
        public string DescricaoClasseAcaoPreferencial
        {
            get { return _descricaoClasseAcaoPreferencial; }
            set { _descricaoClasseAcaoPreferencial = value; }
        }

        public decimal PercentualTagAlong
        {
            get { return _percentualTagAlong; }
            set { _percentualTagAlong = value; }
        }

        public string TextoDireitoDividendo
        {
            get { return _textoDireitoDividendo; }
            set { _textoDireitoDividendo = value; }
        }

        public long IndicadorDireitoVoto
        {
            get { return _indicadorDireitoVoto; }
            set { _indicadorDireitoVoto = value; }
        }

        public string DescricaoIndicadorDireitoVoto
        {
            get { return _descricaoIndicadorDireitoVoto; }
            set { _descricaoIndicadorDireitoVoto = value; }
        }

        public string DescricaoVotoRestrito
        {
            get { return _descricaoVotoRestrito; }
            set { _descricaoVotoRestrito = value; }
        }

        public long IndicadorConversibilidade
        {
            get { return _indicadorConversibilidade; }
            set { _indicadorConversibilidade = value; }
        }

        public string DescricaoIndicadorConversibilidade
        {
            get { return _descricaoIndicadorConversibilidade; }
            set { _descricaoIndicadorConversibilidade = value; }
        }

        public string DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial
        {
            get { return _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial; }
            set { _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = value; }
        }

        public long IndicadorDireitoReembolsoCapital
        {
            get { return _indicadorDireitoReembolsoCapital; }
            set { _indicadorDireitoReembolsoCapital = value; }
        }

        public string DescricaoIndicadorDireitoReembolsoCapital
        {
            get { return _descricaoIndicadorDireitoReembolsoCapital; }
            set { _descricaoIndicadorDireitoReembolsoCapital = value; }
        }

        public string DescricaoCaracteristicaReembolsoCapital
        {
            get { return _descricaoCaracteristicaReembolsoCapital; }
            set { _descricaoCaracteristicaReembolsoCapital = value; }
        }

        public long IndicadorRestricaoCirculacao
        {
            get { return _indicadorRestricaoCirculacao; }
            set { _indicadorRestricaoCirculacao = value; }
        }

        public string DescricaoIndicadorRestricaoCirculacao
        {
            get { return _descricaoIndicadorRestricaoCirculacao; }
            set { _descricaoIndicadorRestricaoCirculacao = value; }
        }

        public string DescricaoRestricaoCirculacao
        {
            get { return _descricaoRestricaoCirculacao; }
            set { _descricaoRestricaoCirculacao = value; }
        }

        public string DescricaoCondicaoAlteracaoDireito
        {
            get { return _descricaoCondicaoAlteracaoDireito; }
            set { _descricaoCondicaoAlteracaoDireito = value; }
        }

        public string DescricaoOutraCaracteristicaRelevante
        {
            get { return _descricaoOutraCaracteristicaRelevante; }
            set { _descricaoOutraCaracteristicaRelevante = value; }
        }

        /// <summary>
        /// Has no XmlIgnore, so XmlSerializer writes the enum by member name. Renaming a member of
        /// TipoAcaoRealizada therefore changes the XML produced.
        /// </summary>
        public TipoAcaoRealizada TipoAcaoRealizada
        {
            get { return _tipoAcaoRealizada; }
            set { _tipoAcaoRealizada = value; }
        }

        /// <summary>
        /// Serialized as a nested element. XmlSerializer leaves the element out when this property
        /// is null, which happens after the shorter full constructor.
        /// </summary>
        public DetalheDominio IdentificacaoDireitoClasseEspecieAcaoResgatavel
        {
            get { return _identificacaoDireitoClasseEspecieAcaoResgatavel; }
            set { _identificacaoDireitoClasseEspecieAcaoResgatavel = value; }
        }

        /// <summary>
        /// Kept apart from the domain item above, and nothing keeps the two in step. A filled
        /// IdentificacaoDireitoClasseEspecieAcaoResgatavel with this flag false is therefore
        /// possible.
        /// </summary>
        public Boolean IndicadorSeResgatavel
        {
            get { return _indicadorSeResgatavel; }
            set { _indicadorSeResgatavel = value; }
        }

        /// <summary>
        /// Free text for the redemption case. It is null after the shorter full constructor and
        /// empty after the parameterless one.
        /// </summary>
        public string DescHipotesedeResgate
        {
            get { return _descHipotesedeResgate; }
            set { _descHipotesedeResgate = value; }
        }
        #endregion

    }
}
