/*
 * Defines three report shapes as string holders. ViewRelatorioTextoAnexo carries a single text,
 * and ViewRelatorioProventosEmDinheiro carries one row of seven string columns. Each has a
 * Literais companion: the ProventosEmDinheiro one has the same property names plus
 * TituloRelatorio, while the TextoAnexo one adds ValorMobiliario, EmissaoSerie, RegimeFiduciario
 * and three Literal* counterparts. No type calls another, and no order of calls is required. Which
 * properties start empty and which start null differs per class, as noted at each constructor.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.ItrDfp
{
    public class ViewRelatorioTextoAnexo
    {
        /// <summary>
        /// Sets _texto to "" so that Texto never reads null before assignment. The field is
        /// declared after the constructor, which C# allows because member order does not affect
        /// initialization.
        /// </summary>
        public ViewRelatorioTextoAnexo()
        {
            _texto = string.Empty;
        }

        private string _texto;

        public string Texto
        {
            get { return _texto; }
            set { _texto = value; }
        }
    }

    /// <summary>
    /// Only the title gets a default. The other six fields have no initializer, so ValorMobiliario,
    /// EmissaoSerie, RegimeFiduciario and the three Literal* properties read null until set.
    /// </summary>
    public class ViewRelatorioTextoAnexoLiterais
    {
        private string _tituloRelatorio;
        private string _valorMobiliario;
        private string _emissaoSerie;
        private string _regimeFiduciario;
        /// <summary>
        /// The Literal* fields are separate from ValorMobiliario, EmissaoSerie and
        /// RegimeFiduciario, so the class holds two independent strings for each of those three
        /// items. The accessors never link a pair.
        /// </summary>
        private string _literalValorMobiliario;
        private string _literalEmissaoSerie;
        private string _literalRegimeFiduciario;

        public ViewRelatorioTextoAnexoLiterais()
        {
            _tituloRelatorio = string.Empty;
        }

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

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
    }

    public class ViewRelatorioProventosEmDinheiro
    {
        /// <summary>
        /// All seven fields are set to "", so every getter of a freshly built row returns an empty
        /// string. A row reads null only if a caller assigns null.
        /// </summary>
        public ViewRelatorioProventosEmDinheiro()
        {
            _evento = string.Empty;
            _aprovacao = string.Empty;
            _provento = string.Empty;
            _inicioPagamento = string.Empty;
            _especieAcao = string.Empty;
            _classeAcao = string.Empty;
            _valorProventoA = string.Empty;
        }

        private string _evento;
        private string _aprovacao;
        private string _provento;
        private string _inicioPagamento;
        private string _especieAcao;
        private string _classeAcao;
        /// <summary>
        /// ValorProventoA is a string like every other column. The class does no parsing or
        /// formatting, so the value is returned exactly as it was set.
        /// </summary>
        private string _valorProventoA;

        public string Evento
        {
            get { return _evento; }
            set { _evento = value; }
        }
        public string Aprovacao
        {
            get { return _aprovacao; }
            set { _aprovacao = value; }
        }
        public string Provento
        {
            get { return _provento; }
            set { _provento = value; }
        }
        public string InicioPagamento
        {
            get { return _inicioPagamento; }
            set { _inicioPagamento = value; }
        }
        public string EspecieAcao
        {
            get { return _especieAcao; }
            set { _especieAcao = value; }
        }
        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }
        public string ValorProventoA
        {
            get { return _valorProventoA; }
            set { _valorProventoA = value; }
        }
    }

    public class ViewRelatorioProventosEmDinheiroLiterais
    {
        /// <summary>
        /// Unlike ViewRelatorioTextoAnexoLiterais, this constructor empties every field, including
        /// the title, so no property of a new instance is null.
        /// </summary>
        public ViewRelatorioProventosEmDinheiroLiterais()
        {
            _tituloRelatorio = string.Empty;
            _evento = string.Empty;
            _aprovacao = string.Empty;
            _provento = string.Empty;
            _inicioPagamento = string.Empty;
            _especieAcao = string.Empty;
            _classeAcao = string.Empty;
            _valorProventoA = string.Empty;
        }
        
        private string _tituloRelatorio;
        private string _evento;
        private string _aprovacao;
        private string _provento;
        private string _inicioPagamento;
        private string _especieAcao;
        private string _classeAcao;
        private string _valorProventoA;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
        public string Evento
        {
            get { return _evento; }
            set { _evento = value; }
        }
        public string Aprovacao
        {
            get { return _aprovacao; }
            set { _aprovacao = value; }
        }
        public string Provento
        {
            get { return _provento; }
            set { _provento = value; }
        }
        public string InicioPagamento
        {
            get { return _inicioPagamento; }
            set { _inicioPagamento = value; }
        }
        public string EspecieAcao
        {
            get { return _especieAcao; }
            set { _especieAcao = value; }
        }
        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }
        public string ValorProventoA
        {
            get { return _valorProventoA; }
            set { _valorProventoA = value; }
        }
    }
}
