/*
 * Holds seven independent string values behind plain get/set properties, each stored in its own
 * private field with no validation, conversion or change notification. Nothing here fills them, so
 * every property reads null until a caller assigns it, and the class does no work of its own.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Setting one property never affects another, so callers must assign every value they later
    /// read; an unassigned one returns null, not an empty string.
    /// </summary>
    public class ViewRelatorioDescreverNivelEndividamentoEmissorLiterais
    {
        private string _literalTituloRelatorio;
        public string LiteralTituloRelatorio
        {
            set { _literalTituloRelatorio = value; }
            get { return _literalTituloRelatorio; }
        }

        private string _literalReais;
        public string LiteralReais
        {
            set { _literalReais = value; }
            get { return _literalReais; }
        }

        private string _literalMontanteTotalDivida;
        public string LiteralMontanteTotalDivida
        {
            set { _literalMontanteTotalDivida = value; }
            get { return _literalMontanteTotalDivida; }
        }

        private string _literalIndiceEndividamento;
        public string LiteralIndiceEndividamento
        {
            set { _literalIndiceEndividamento = value; }
            get { return _literalIndiceEndividamento; }
        }

        private string _literalOutroIndiceEndividamento;
        public string LiteralOutroIndiceEndividamento
        {
            set { _literalOutroIndiceEndividamento = value; }
            get { return _literalOutroIndiceEndividamento; }
        }

        private string _literalExercicios;
        public string LiteralExercicios
        {
            set { _literalExercicios = value; }
            get { return _literalExercicios; }
        }

        private string _literalTipoIndice;
        public string LiteralTipoIndice
        {
            set { _literalTipoIndice = value; }
            get { return _literalTipoIndice; }
        }
    }
}
