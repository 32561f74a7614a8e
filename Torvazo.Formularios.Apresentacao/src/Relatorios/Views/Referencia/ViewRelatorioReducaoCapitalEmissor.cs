/*
 * Adds display text to an inherited capital-reduction record. The date, money, percentage and
 * share-count properties are recomputed from base values on every read. Register numbers, the
 * share class and its quantity are plain slots filled by the caller. Numeric text takes its
 * separators from Idioma.Cultura, while the dates pass no culture.
 */
using Torvazo.Formularios.Entidades;


namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioReducaoCapitalEmissor : HistoricoReducaoCapitalEmissor
    {
        private int _numeroRegistro;
        private int _idRegistro;
        private string _classeAcao;
        private string _quantidadeClasseAcao;
        bool _possuiAcoesPreferenciais;

        public int  NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public int  IdRegistro
        {
            get { return _idRegistro; }
            set { _idRegistro = value; }
        }

        /// <summary>
        /// There is no empty-date branch, so an unset DateTime prints as the minimum date rather
        /// than a blank; the same holds for DataReducaoCapitalFormatada.
        /// </summary>
        public string DataDeLiberacaoFormatada
        {
            get { return base.DataDeliberacao.ToString("dd/MM/yyyy"); }
        }

        public string DataReducaoCapitalFormatada
        {
            get { return base.DataReducaoCapital.ToString("dd/MM/yyyy"); }
        }

        public string ValorTotalReducaoCapitalFormatado
        {
            // Two fixed decimals with grouping; under a culture that groups by '.' and uses ','
            // for decimals, 1234567.5 reads 1.234.567,50.
            get { return base.ValorTotalReducaoCapital.ToString("#,##0.00", Idioma.Cultura); }
        }

        public string PercentualSubscricaoRelacaoCapitalAnteriorFormatado
        {
            // Eight decimals and no % sign, so the value is not scaled: 0.125 prints as 0,12500000
            // under that same culture.
            get { return base.PercentualSubscricaoRelacaoCapitalAnterior.ToString("#,##0.00000000", Idioma.Cultura); }
        }

        public string ValorRestituidoPorAcaoFormatado
        {
            get { return base.ValorRestituidoPorAcao.ToString("#,##0.00", Idioma.Cultura); }
        }

        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string QuantidadeClasseAcao
        {
            get { return _quantidadeClasseAcao; }
            set { _quantidadeClasseAcao = value; }
        }

        public string QuantidadeAcaoOrdinariaFormatada
        {
            // Grouped with no decimals; under that culture 1500000 reads 1.500.000, and the
            // preferential and total counts follow the same pattern.
            get { return base.QuantidadeAcaoOrdinaria.ToString("#,##0", Idioma.Cultura); }
        }

        public string QuantidadeAcaoPreferencialFormatada
        {
            get { return base.QuantidadeAcaoPreferencial.ToString("#,##0", Idioma.Cultura); }
        }

        public string QuantidadeTotalAcaoFormatada
        {
            get { return base.QuantidadeTotalAcao.ToString("#,##0", Idioma.Cultura); }
        }

        public bool PossuiAcoesPreferenciais
        {
            get { return _possuiAcoesPreferenciais; }
            set { _possuiAcoesPreferenciais = value; }
        }
    }
}
