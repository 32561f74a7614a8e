/*
 * Holds five plain strings for the securities-holder count report: a title plus entries named
 * after DescricaoValorMobiliario, QuantidadePessoaFisica, QuantidadePessoaJuridica and
 * QuantidadeInvestidor. Each property reads or writes its own field with no check or conversion.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioNumeroTitularesValoresMobiliariosLiterais
    {

        /// <summary>
        /// Fields have no initializer and there is no constructor, so every property returns null
        /// until a caller sets it; null or empty values set later are kept as given.
        /// </summary>
        private string _literalDescricaoValorMobiliario;
        private string _literalQuantidadePessoaFisica;
        private string _literalQuantidadePessoaJuridica;
        private string _literalQuantidadeInvestidor;
        private string _literalTituloRelatorio;

        public string LiteralDescricaoValorMobiliario
        {
            get { return _literalDescricaoValorMobiliario; }
            set { _literalDescricaoValorMobiliario = value; }
        }

        public string LiteralQuantidadePessoaFisica
        {
            get { return _literalQuantidadePessoaFisica; }
            set { _literalQuantidadePessoaFisica = value; }
        }

        public string LiteralQuantidadePessoaJuridica
        {
            get { return _literalQuantidadePessoaJuridica; }
            set { _literalQuantidadePessoaJuridica = value; }
        }

        public string LiteralQuantidadeInvestidor
        {
            get { return _literalQuantidadeInvestidor; }
            set { _literalQuantidadeInvestidor = value; }
        }

        public string LiteralTituloRelatorio
        {
            get
            {
                return _literalTituloRelatorio;
            }
            set
            {
                _literalTituloRelatorio = value;
            }
        }
    }
}
