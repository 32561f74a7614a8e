/*
 * Formats related-party transactions for a report. The row class extends the transaction entity
 * with a row number and read-only properties that format inherited values on every read. The
 * amount and interest rate use the culture named by Idioma.IdiomaConfigurado, while the date and
 * the corresponding amount are passed through as the entity provides them. The second class holds
 * only caption strings for the column headings.
 */
using System.Globalization;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioTransacoesPartesRelacionadas : TransacaoComParteRelacionada
    {
        /// <summary>
        /// Row sequence number, 0 until the caller sets it.
        /// </summary>
        private int _numeroRegistro;

        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        /// <summary>
        /// Adds no formatting of its own, so any change to the date text has to be made where
        /// DataTnsaFormatada is produced.
        /// </summary>
        public string DataTransacaoFormatada
        {
            get { return DataTnsaFormatada; }
        }

        /// <summary>
        /// In the pattern, ',' stands for the culture's group separator and '.' for its decimal
        /// separator, the final '0' keeps a leading zero, and values round to two places. For
        /// example, 1234567.891 gives 1,234,567.89 under a culture with comma grouping and
        /// 1.234.567,89 under one with dot grouping, and 0.5 gives 0.50 or 0,50. GetCultureInfo
        /// throws CultureNotFoundException if the configured name is not a known culture.
        /// </summary>
        public string ValorMontanteEnvolvidoFormatado
        {
            get { return ValMontEnvldoNeg.ToString("###,###,###,###,###,##0.00", 
                CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Unlike the amount above, this value is returned as stored, with no culture-based
        /// formatting.
        /// </summary>
        public string ValorMontanteCorrespondenteFormatado
        {
            get { return ValMontItresePateRelc; }
        }

        /// <summary>
        /// Fixed six decimal places with no group separator and the decimal mark taken from the
        /// configured culture, so 0.0125 prints as 0.012500 or 0,012500.
        /// </summary>
        public string ValorTaxaJurosFormatado
        {
            get { return FatTaxaJuro.ToString("0.000000",
                CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }
    }

    /// <summary>
    /// Heading texts for each column of the transaction report, set by the caller; any left unset
    /// stay null.
    /// </summary>
    public class ViewRelatorioTransacoesPartesRelacionadasLiterais
    {
        private string _tituloRelatorio;
        private string _moeda;
        private string _nomeParteRelacionada;
        private string _relacaoDeTalParteComEmissor;
        private string _dataTransacao;
        private string _objetoContrato;
        private string _montanteEnvolvidoNoNegocio;
        private string _saldoExistente;
        private string _montanteCorrespondenteAoInteresse;
        private string _garantiasESegurosRelacionados;
        private string _duracaoTransacao;
        private string _condicoesDeRecisaoOuExtincao;
        private string _talRelacaoEUmEmprestimoOuOutroTipoDeDivida;
        private string _naturezaDosDebitosEAsRazoesParaOperacao;
        private string _taxaJurosCobrada;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; }
        }

        public string NomeParteRelacionada
        {
            get { return _nomeParteRelacionada; }
            set { _nomeParteRelacionada = value; }
        }

        public string RelacaoDeTalParteComEmissor
        {
            get { return _relacaoDeTalParteComEmissor; }
            set { _relacaoDeTalParteComEmissor = value; }
        }

        public string DataTransacao
        {
            get { return _dataTransacao; }
            set { _dataTransacao = value; }
        }

        public string ObjetoContrato
        {
            get { return _objetoContrato; }
            set { _objetoContrato = value; }
        }

        public string MontanteEnvolvidoNoNegocio
        {
            get { return _montanteEnvolvidoNoNegocio; }
            set { _montanteEnvolvidoNoNegocio = value; }
        }

        public string SaldoExistente
        {
            get { return _saldoExistente; }
            set { _saldoExistente = value; }
        }

        public string MontanteCorrespondenteAoInteresse
        {
            get { return _montanteCorrespondenteAoInteresse; }
            set { _montanteCorrespondenteAoInteresse = value; }
        }

        public string GarantiasESegurosRelacionados
        {
            get { return _garantiasESegurosRelacionados; }
            set { _garantiasESegurosRelacionados = value; }
        }

        public string DuracaoTransacao
        {
            get { return _duracaoTransacao; }
            set { _duracaoTransacao = value; }
        }

        public string CondicoesDeRecisaoOuExtincao
        {
            get { return _condicoesDeRecisaoOuExtincao; }
            set { _condicoesDeRecisaoOuExtincao = value; }
        }

        public string TalRelacaoEUmEmprestimoOuOutroTipoDeDivida
        {
            get { return _talRelacaoEUmEmprestimoOuOutroTipoDeDivida; }
            set { _talRelacaoEUmEmprestimoOuOutroTipoDeDivida = value; }
        }

        public string NaturezaDosDebitosEAsRazoesParaOperacao
        {
            get { return _naturezaDosDebitosEAsRazoesParaOperacao; }
            set { _naturezaDosDebitosEAsRazoesParaOperacao = value; }
        }

        public string TaxaJurosCobrada
        {
            get { return _taxaJurosCobrada; }
            set { _taxaJurosCobrada = value; }
        }
    }
}
