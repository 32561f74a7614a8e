/*
 * Adapts a related-party transaction entity for report display. The subclass inherits the entity
 * and adds a stored row number plus read-only text versions of a date, two amounts, an interest
 * rate and a domain option. Numeric values are formatted on every read with the culture named by
 * Idioma.IdiomaConfigurado, while the date and the corresponding amount are passed through from
 * inherited members as they are. The second class only stores and returns strings, one per field,
 * with no validation or defaults beyond null.
 */
using System.Windows.Forms;

using Torvazo.Formularios.Entidades;
using Microsoft.Reporting.WinForms;


using System.Globalization;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioTransacoesPartesRelacionadasNovo : TransacaoComParteRelacionada
    {
        /// <summary>
        /// Independent of the transaction data; defaults to 0 until assigned.
        /// </summary>
        private int _numeroRegistro;

        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        /// <summary>
        /// Returns the inherited DataTnsaFormatada as is, adding no formatting of its own.
        /// </summary>
        public string DataTransacaoFormatada
        {
            get{  return DataTnsaFormatada; }
        }

        public string ValorMontanteEnvolvidoFormatado
        {
            // The commas in the pattern switch on culture-specific digit grouping, and the
            // trailing 0.00 forces at least one integer digit and two decimals. For example,
            // 1234567.891 becomes "1,234,567.89" under an English culture and "1.234.567,89" under
            // a Portuguese one, and 0.5 becomes "0.50".
            get { return ValMontEnvldoNeg.ToString("###,###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }
        }

        public string ValorMontanteCorrespondenteFormatado
        {
            // Unlike the involved amount above, this value is returned unchanged from the
            // inherited member, so no culture formatting is applied.
            get { return ValMontItresePateRelc; }
        }

        public string ValorTaxaJurosFormatado
        {
            // Six fixed decimals with rounding: 0.0125 becomes "0.012500" and 0.1234567 becomes
            // "0.123457", with the decimal separator taken from the configured culture.
            get { return FatTaxaJuro.ToString("0.000000", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }
        }

        public string PosicaoContratualDoEmissorFormatado
        {
            // Converts the description of the inherited contractual-position option to text; a
            // null option or description makes the getter throw.
            get { return CodPosicaoContratualdoEmissor.DescricaoOpcaoDominio.ToString(); }
        }

    }

    /// <summary>
    /// Holds one assignable string per displayed field. Nothing is computed, so each value is
    /// whatever the caller last set, or null.
    /// </summary>
    public class ViewRelatorioTransacoesPartesRelacionadasNovoLiterais
    {
        #region Atributos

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
        private string _posicaoContratualEmissor;
        private string _descOutraPosicaodoCretor;

        #endregion

        #region Propriedades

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

        public string PosicaoContratualEmissor
        {
            get { return _posicaoContratualEmissor; }
            set { _posicaoContratualEmissor = value; }
        }

        public string DescOutraPosicaodoCretor
        {
            get { return _descOutraPosicaodoCretor; }
            set { _descOutraPosicaodoCretor = value; }
        }

        #endregion Propriedades
    }
}
