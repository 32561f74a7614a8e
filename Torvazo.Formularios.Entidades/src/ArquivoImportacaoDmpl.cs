/*
 * Holds one record of values in private fields behind get/set properties, extending
 * ArquivoImportacaoSecuritizadora. Among the properties declared here, only
 * CodigoTipoInformacaoFinanceira reads null on a new instance; the other strings start empty.
 * Setters store values as given, with no parsing, so the amounts stay in whatever text format was
 * assigned.
 */
namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Shares the inherited fields with the other classes deriving from
    /// ArquivoImportacaoSecuritizadora; only the members below are specific to this type.
    /// </summary>
    public class ArquivoImportacaoDmpl:ArquivoImportacaoSecuritizadora
    {
        /// <summary>
        /// No initializer: reads null until set, unlike the other string fields in this class.
        /// </summary>
        private string _codigoTipoInformacaoFinanceira;
        private string _numeroConta = "";
        private string _descricaoConta = "";
        /// <summary>
        /// ValorConta1 through ValorConta8 are eight independent fields rather than an array;
        /// numbering starts at 1 here, whereas ArquivoImportacaoDemonstracaoFinanceira names its
        /// first value ValorConta without a number.
        /// </summary>
        private string _valorConta1 = "";
        private string _valorConta2 = "";
        private string _valorConta3 = "";
        private string _valorConta4 = "";
        private string _valorConta5 = "";
        private string _valorConta6 = "";
        private string _valorConta7 = "";
        private string _valorConta8 = "";

        /// <summary>
        /// CodigoTipoInformacaoFinanceira.
        /// </summary>
        public string CodigoTipoInformacaoFinanceira
        {
            get { return _codigoTipoInformacaoFinanceira; }
            set { _codigoTipoInformacaoFinanceira = value; }
        }// CodigoTipoInformacaoFinanceira

        /// <summary>
        /// NumeroConta.
        /// </summary>
        public string NumeroConta
        {
            get { return _numeroConta; }
            set { _numeroConta = value; }
        }// NumeroConta

        /// <summary>
        /// DescricaoConta.
        /// </summary>
        public string DescricaoConta
        {
            get { return _descricaoConta; }
            set { _descricaoConta = value; }
        }// DescricaoConta

        /// <summary>
        /// ValorConta1.
        /// </summary>
        public string ValorConta1
        {
            // Returns the stored string unchanged; an empty string means either never set or set
            // to empty, which this class does not distinguish.
            get { return _valorConta1; }
            set { _valorConta1 = value; }
        }// ValorConta1

        /// <summary>
        /// ValorConta2
        /// </summary>
        public string ValorConta2
        {
            get { return _valorConta2; }
            set { _valorConta2 = value; }
        }// ValorConta2

        /// <summary>
        /// ValorConta3.
        /// </summary>
        public string ValorConta3
        {
            get { return _valorConta3; }
            set { _valorConta3 = value; }
        }// ValorConta3

        /// <summary>
        /// ValorConta4
        /// </summary>
        public string ValorConta4
        {
            get { return _valorConta4; }
            set { _valorConta4 = value; }
        }// ValorConta4

        /// <summary>
        /// ValorConta5.
        /// </summary>
        public string ValorConta5
        {
            get { return _valorConta5; }
            set { _valorConta5 = value; }
        }// ValorConta5

        /// <summary>
        /// ValorConta6.
        /// </summary>
        public string ValorConta6
        {
            get { return _valorConta6; }
            set { _valorConta6 = value; }
        }// ValorConta6

        /// <summary>
        /// ValorConta7.
        /// </summary>
        public string ValorConta7
        {
            get { return _valorConta7; }
            set { _valorConta7 = value; }
        }// ValorConta7

        /// <summary>
        /// ValorConta8.
        /// </summary>
        public string ValorConta8
        {
            get { return _valorConta8; }
            set { _valorConta8 = value; }
        }// ValorConta8
    }// ArquivoImportacaoDmpl
}// Torvazo.Formularios.Entidades
