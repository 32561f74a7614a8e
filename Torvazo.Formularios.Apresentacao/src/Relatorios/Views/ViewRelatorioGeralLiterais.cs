/*
 * Holds the general header text for a report. It has a title plus four label-and-value pairs, for
 * reference, version, file delivery date and file generation date. Each pair is a Literal* label
 * and a matching Literal*Valor text, so dates and version numbers arrive as strings that are
 * already formatted. There is no constructor, so every property is null until set.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
  public  class ViewRelatorioGeralLiterais
    {
        private string _literalTituloRelatorio;
        private string _literalReferencia;
        /// <summary>
        /// Value text shown beside the LiteralReferencia label, even though its name also starts
        /// with Literal.
        /// </summary>
        private string _literalReferenciaValor;
        private string _literalVersao;
        private string _literalVersaoValor;
        private string _literalDataEntregaArquivo;
        private string _literalDataEntregaArquivoValor;
        private string _literalDataGeracaoArquivo;
        /// <summary>
        /// Generation date held as text. No DateTime is kept, so sorting or comparing dates
        /// requires parsing first.
        /// </summary>
        private string _literalDataGeracaoArquivoValor;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string LiteralReferencia
        {
            get { return _literalReferencia; }
            set { _literalReferencia = value; }
        }

        public string LiteralReferenciaValor
        {
            get { return _literalReferenciaValor; }
            set { _literalReferenciaValor = value; }
        }

        public string LiteralVersao
        {
            get { return _literalVersao; }
            set { _literalVersao = value; }
        }

        public string LiteralVersaoValor
        {
            get { return _literalVersaoValor; }
            set { _literalVersaoValor = value; }
        }

        /// <summary>
        /// The properties are declared in a different order from the fields, but each one still
        /// reads and writes only its own field.
        /// </summary>
        public string LiteralDataGeracaoArquivo
        {
            get { return _literalDataGeracaoArquivo; }
            set { _literalDataGeracaoArquivo = value; }
        }

        public string LiteralDataEntregaArquivo
        {
            get { return _literalDataEntregaArquivo; }
            set { _literalDataEntregaArquivo = value; }
        }

        public string LiteralDataGeracaoArquivoValor
        {
            get { return _literalDataGeracaoArquivoValor; }
            set { _literalDataGeracaoArquivoValor = value; }
        }

        public string LiteralDataEntregaArquivoValor
        {
            get { return _literalDataEntregaArquivoValor; }
            set { _literalDataEntregaArquivoValor = value; }
        }

         
     }
 
}
