/*
 * Holds the heading and label text for the amortization events report, together with identifying
 * values for the security it describes. ValorMobiliario, EmissaoSerie and RegimeFiduciario carry
 * values, and each is paired with a Literal* property for its label. The last four properties
 * share their names with ViewRelatorioEventosQueGeraramAmortizacao. Nothing here formats or checks
 * the text; the class only stores it.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora
{
    public class ViewRelatorioEventosQueGeraramAmortizacaoLiterais
    {
        #region Fields

        private string _valorMobiliario;
        /// <summary>
        /// Issue and series share one string here, whereas
        /// ViewRelatorioCaracteristicasValoresMobiliarios keeps Emissao and Serie as separate
        /// fields.
        /// </summary>
        private string _emissaoSerie;
        private string _regimeFiduciario;
        /// <summary>
        /// Label for ValorMobiliario. Each Literal* field pairs with the value field of the same
        /// base name.
        /// </summary>
        private string _literalValorMobiliario;
        private string _literalEmissaoSerie;
        private string _literalRegimeFiduciario;
        /// <summary>
        /// Unlike every other field, this one is not set in the constructor, so TituloRelatorio
        /// returns null until it is assigned.
        /// </summary>
        private string _tituloRelatorio;
        private string _impactoDosEventosPrePagamento;
        private string _analiseImpactoEventosPrePagamento;
        private string _analiseImpactoOutrosEventos;
        private string _analiseImpactoFatosRelevantes;

        #endregion

        #region Constructors

        /// <summary>
        /// Ten of the eleven fields start as string.Empty. The report title keeps its null default.
        /// </summary>
        public ViewRelatorioEventosQueGeraramAmortizacaoLiterais()
        {
            _valorMobiliario = string.Empty;
            _emissaoSerie = string.Empty;
            _regimeFiduciario = string.Empty;
            _literalValorMobiliario = string.Empty;
            _literalEmissaoSerie = string.Empty;
            _literalRegimeFiduciario = string.Empty;
            _impactoDosEventosPrePagamento = string.Empty;
            _analiseImpactoEventosPrePagamento = string.Empty;
            _analiseImpactoOutrosEventos = string.Empty;
            _analiseImpactoFatosRelevantes = string.Empty;
        }

        #endregion

        #region Properties

        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }
        public string EmissaoSerie
        {
            get { return _emissaoSerie; }
            set { _emissaoSerie = value; }
        }
        public string RegimeFiduciario
        {
            get { return _regimeFiduciario; }
            set { _regimeFiduciario = value; }
        }
        public string LiteralValorMobiliario
        {
            get { return _literalValorMobiliario; }
            set { _literalValorMobiliario = value; }
        }
        public string LiteralEmissaoSerie
        {
            get { return _literalEmissaoSerie; }
            set { _literalEmissaoSerie = value; }
        }
        public string LiteralRegimeFiduciario
        {
            get { return _literalRegimeFiduciario; }
            set { _literalRegimeFiduciario = value; }
        }

        /// <summary>
        /// Callers that concatenate the title or read its length must allow for null if it was
        /// never set.
        /// </summary>
        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
        public string ImpactoDosEventosPrePagamento
        {
            get { return _impactoDosEventosPrePagamento; }
            set { _impactoDosEventosPrePagamento = value; }
        }
        public string AnaliseImpactoEventosPrePagamento
        {
            get { return _analiseImpactoEventosPrePagamento; }
            set { _analiseImpactoEventosPrePagamento = value; }
        }
        public string AnaliseImpactoOutrosEventos
        {
            get { return _analiseImpactoOutrosEventos; }
            set { _analiseImpactoOutrosEventos = value; }
        }
        public string AnaliseImpactoFatosRelevantes
        {
            get { return _analiseImpactoFatosRelevantes; }
            set { _analiseImpactoFatosRelevantes = value; }
        }           

        #endregion
    }
}
