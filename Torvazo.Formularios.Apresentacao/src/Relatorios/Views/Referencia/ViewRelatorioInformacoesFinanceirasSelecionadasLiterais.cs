/*
 * Holds the caption texts for the selected-financial-information report: a title, a currency
 * caption, four period headers and one row caption per kind of value. All members are plain
 * get/set pairs over private strings with no constructor, so an unassigned caption is null. The
 * row captions have no period suffix; their name stems match the eight-per-period columns of
 * ViewRelatorioInformacoesFinanceirasSelecionadas, though the spelling differs in places
 * (Porcentagem vs Pencentual, Montante vs ValorMontante).
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioInformacoesFinanceirasSelecionadasLiterais
    {
        private string _tituloRelatorio;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        #region MembrosGuiaInformacoesFinanceiras

        private string _moeda;

        private string _exercicioAtual;

        private string _exercicioUltimo;

        private string _exercicioPenultimo;

        private string _exercicioAntePenultimo;

        private string _lucroLiquidoAjustado;

        private string _porcentagemDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado;

        private string _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor;

        private string _dividendoDistribuidoTotal;

        private string _lucroLiquidoRetido;

        private string _aprovacaoRetencao;

        /// <summary>
        /// A second retained-income caption, kept apart from _lucroLiquidoRetido so the two can
        /// hold different text.
        /// </summary>
        private string _lucroLiquidoRetidoHeader;

        private string _montante;

        #region restantedasfaltantes

        /// <summary>
        /// Payment-date caption; its name stem matches the DataPagemento_ExSo* columns of the row
        /// view despite the different spelling.
        /// </summary>
        private string _dataPagamento;

        #endregion

        #endregion

        #region Propiedades para manipulação do labols de lay_out de relatórios

        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; }
        }

        /// <summary>
        /// The period headers are four independent strings; nothing here derives them from dates,
        /// so a caller must set each one.
        /// </summary>
        public string ExercicioAtual
        {
            get { return _exercicioAtual; }
            set { _exercicioAtual = value; }
        }

        public string ExercicioUltimo
        {
            get { return _exercicioUltimo; }
            set { _exercicioUltimo = value; }
        }

        public string ExercicioPenultimo
        {
            get { return _exercicioPenultimo; }
            set { _exercicioPenultimo = value; }
        }

        public string ExercicioAntePenultimo
        {
            get { return _exercicioAntePenultimo; }
            set { _exercicioAntePenultimo = value; }
        }

        public string LucroLiquidoAjustado
        {
            get { return _lucroLiquidoAjustado; }
            set { _lucroLiquidoAjustado = value; }
        }

        public string PorcentagemDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado
        {
            get { return _porcentagemDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado; }
            set { _porcentagemDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado = value; }
        }

        public string TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor
        {
            get { return _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor; }
            set { _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor = value; }
        }

        public string DividendoDistribuidoTotal
        {
            get { return _dividendoDistribuidoTotal; }
            set { _dividendoDistribuidoTotal = value; }
        }

        public string LucroLiquidoRetido
        {
            get { return _lucroLiquidoRetido; }
            set { _lucroLiquidoRetido = value; }
        }

        public string AprovacaoRetencao
        {
            get { return _aprovacaoRetencao; }
            set { _aprovacaoRetencao = value; }
        }
        /// <summary>
        /// Independent of LucroLiquidoRetido; setting one leaves the other unchanged.
        /// </summary>
        public string LucroLiquidoRetidoHeader
        {
            get { return _lucroLiquidoRetidoHeader; }
            set { _lucroLiquidoRetidoHeader = value; }
        }
        public string Montante
        {
            get { return _montante; }
            set { _montante = value; }
        }

        public string DataPagamento
        {
            get { return _dataPagamento; }
            set { _dataPagamento = value; }
        }
        #endregion
    }
}
