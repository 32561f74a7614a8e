/*
 * Holds the caption texts for an issuer-history report section: LiteralTituloRelatorio plus
 * captions for constitution date, form and country of constitution, duration term,
 * LiteralDataRegistroNorrovio and LiteralRegistroSendoRequirido. Every property is a plain get/set
 * over its own private string, with no validation or formatting. There is no constructor, so each
 * caption is null until a caller assigns it.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioHistoricoEmissorLiteral
    {
        private string _literalTituloRelatorio;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

       
        /// <summary>
        /// The field names use a lowercase letter after "literal" while the properties capitalize
        /// it; bindings must use the property spelling.
        /// </summary>
        private string _literaldataConstituicaoEmissor;

        public string LiteralDataConstituicaoEmissor
        {
            get { return _literaldataConstituicaoEmissor; }
            set { _literaldataConstituicaoEmissor = value; }
        }

        private string _literalformaConstituicaoEmissor;

        public string LiteralFormaConstituicaoEmissor
        {
            get { return _literalformaConstituicaoEmissor; }
            set { _literalformaConstituicaoEmissor = value; }
        }

       
        private string _literalpaisConstituicao;

        public string LiteralPaisConstituicao
        {
            get { return _literalpaisConstituicao; }
            set { _literalpaisConstituicao = value; }
        }
        private string _literalprazoDuracao;

        public string LiteralPrazoDuracao
        {
            get { return _literalprazoDuracao; }
            set { _literalprazoDuracao = value; }
        }
       
        private string _literaldataRegistroNorrovio;

        public string LiteralDataRegistroNorrovio
        {
            get { return _literaldataRegistroNorrovio; }
            set { _literaldataRegistroNorrovio = value; }
        }
      
        private string _literalregistroSendoRequirido;

        public string LiteralRegistroSendoRequirido
        {
            get { return _literalregistroSendoRequirido; }
            set { _literalregistroSendoRequirido = value; }
        }
    }
}
