/*
 * Holds texts for the restructuring operations report, such as its title, as plain string
 * properties that store and return exactly what the caller assigns.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioOperacaoReestruturacaoLiterais
    {
        /// <summary>
        /// The fields have no initialiser, so each property is null until set. No property reads
        /// another, so the order of assignment does not matter. Names match
        /// ViewRelatorioOperacaoReestruturacao, for example LiteralDataOperacaoReestruturacao with
        /// its DataOperacao and LiteralEventoSocietario with EventoSocietario.
        /// </summary>
        private string _literalTituloRelatorio;
        private string _literalDataOperacaoReestruturacao;
        private string _literalEventoSocietario;
        private string _literalOutroEventoSocietario;
        private string _literalDescricaoOperacaoReestruturacao;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string LiteralDataOperacaoReestruturacao
        {
            get { return _literalDataOperacaoReestruturacao; }
            set { _literalDataOperacaoReestruturacao = value; }
        }

        public string LiteralEventoSocietario
        {
            get { return _literalEventoSocietario; }
            set { _literalEventoSocietario = value; }
        }

        public string LiteralOutroEventoSocietario
        {
            get { return _literalOutroEventoSocietario; }
            set { _literalOutroEventoSocietario = value; }
        }

        public string LiteralDescricaoOperacaoReestruturacao
        {
            get { return _literalDescricaoOperacaoReestruturacao; }
            set { _literalDescricaoOperacaoReestruturacao = value; }
        }
    }
}
