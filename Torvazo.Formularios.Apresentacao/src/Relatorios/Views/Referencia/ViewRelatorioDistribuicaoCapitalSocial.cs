/*
 * Report row built on a DistribuicaoCapitalSocial entity. It exposes the inherited numbers as
 * formatted strings, and it adds a settable row number and three free-text per-class values. The
 * formatted getters compute their text on every read, so they always reflect the entity's current
 * values. Percentages and counts use Entidades.Idioma.Cultura. The assembly date passes no
 * provider and so uses the current thread culture.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioDistribuicaoCapitalSocial : DistribuicaoCapitalSocial
    {
        private int _numeroRegistro;

        /// <summary>
        /// These three per-class strings are set by callers as ready text. Unlike the getters
        /// below, nothing derives them from the inherited numbers.
        /// </summary>
        private string _classeAcao;
        private string _quantidadeAcao;
        private string _percentualAcao;


        public int NumeroRegistro
        {
            set { _numeroRegistro = value; }
            get { return _numeroRegistro; }
        }


        public string DataUltimaAssembleiaFormatada
        {
            // Day and month always take two digits and the year four. With no culture passed, each
            // '/' becomes the current culture's date separator.
            get { return UltimaAssembleia.ToString("dd/MM/yyyy"); }
        }

        public string PercentualAcoesOrdinariasFormatado
        {
            // Three fixed decimals with rounding: 33.3333 becomes 33.333, and 50 becomes 50.000
            // with the culture's decimal separator.
            get { return PercentualAcoesOrdinarias.ToString("0.000", Entidades.Idioma.Cultura); }
        }

        public string PercentualAcoesPreferenciaisFormatado
        {
            get { return PercentualAcoesPreferenciais.ToString("0.000", Entidades.Idioma.Cultura); }
        }

        public string PercentualTotalAcoesFormatado
        {
            get { return PercentualTotalAcoes.ToString("0.000", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeAcionistasPessoaFisicaFormatado
        {
            // The repeated commas only switch on digit grouping, which follows the culture's group
            // sizes. Under a culture grouping with dots, 1234567 becomes 1.234.567, and zero still
            // prints as 0 because of the final 0 placeholder.
            get { return QuantidadeAcionistasPessoaFisica.ToString("###,###,###,###,###,##0", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeAcionistasPessoaJuridicaFormatado
        {
            get { return QuantidadeAcionistasPessoaJuridica.ToString("###,###,###,###,###,##0", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeInvestidoresInstitucionaisFormatado
        {
            get { return QuantidadeInvestidoresInstitucionais.ToString("###,###,###,###,###,##0", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeAcoesOrdinariasFormatado
        {
            get { return QuantidadeAcoesOrdinarias.ToString("###,###,###,###,###,##0", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeAcoesPreferenciaisFormatado
        {
            get { return QuantidadeAcoesPreferenciais.ToString("###,###,###,###,###,##0", Entidades.Idioma.Cultura); }
        }

        public string QuantidadeTotalAcoesFormatado
        {
            get { return QuantidadeTotalAcoes.ToString("###,###,###,###,###,##0", Entidades.Idioma.Cultura); }
        }

        public string ClasseAcao
        {
            set { _classeAcao = value; }
            get { return _classeAcao; }
        }

        public string QuantidadeAcao
        {
            set { _quantidadeAcao = value; }
            get { return _quantidadeAcao; }
        }

        public string PercentualAcao
        {
            set { _percentualAcao = value; }
            get { return _percentualAcao; }
        }
    }
}
