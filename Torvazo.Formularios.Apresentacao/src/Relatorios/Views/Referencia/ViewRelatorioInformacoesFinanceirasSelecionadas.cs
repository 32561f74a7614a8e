/*
 * Builds one record for the selected-financial-information report by layering two kinds of data
 * over InfoFinSelEspeClasAcao. The first set of properties keeps no state of its own: each reads
 * and writes straight through base.InfoFinSel, and several go one step further into its
 * ExercicioSocial, so both objects must exist before any of them is touched. The second set is
 * text held in this class: eight columns for each of four fiscal periods (Atual, Ultimo,
 * Penultimo, AntePenultimo), plus a record number. Nothing here derives that text from the numeric
 * values, so a caller must format and assign it.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioInformacoesFinanceirasSelecionadas : InfoFinSelEspeClasAcao
    {
        #region Propriedades que vão ser setada na tela a apartir dos valores pegos no banco e serão expostas no relatorio
        private int _numeroRegistro;

        /// <summary>
        /// Current-period columns. Like every string field here, they have no initializer or
        /// constructor, so a column never assigned stays null, unlike the empty-string defaults of
        /// ViewRelatorioInformacoesFinanceiras.
        /// </summary>
        private string _lucroLiquidoAjustado_ExSoAtual;

        private string _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAtual;

        private string _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAtual;

        private string _dividendoDistribuidoTotal_ExSoAtual;

        private string _lucroLiquidoRetido_ExSoAtual;

        private string _aprovacaoRetencao_ExSoAtual;

        private string _valorMontante_ExSoAtual;

        private string _dataPagamento_ExSoAtual;

        /// <summary>
        /// Último Exercicio
        /// </summary>
        private string _lucroLiquidoAjustado_ExSoUltimo;

        /// <summary>
        /// The eight fields of each period share one naming pattern, and only the suffix tells the
        /// periods apart; adding a column means adding a field and property under all four
        /// suffixes.
        /// </summary>
        private string _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoUltimo;

        private string _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoUltimo;

        private string _dividendoDistribuidoTotal_ExSoUltimo;

        private string _lucroLiquidoRetido_ExSoUltimo;

        private string _aprovacaoRetencao_ExSoUltimo;

        private string _valorMontante_ExSoUltimo;

        private string _dataPagamento_ExSoUltimo;




        /// <summary>
        /// Penultimate-period columns, with the same eight names and the _ExSoPenultimo suffix.
        /// </summary>
        private string _lucroLiquidoAjustado_ExSoPenultimo;

        private string _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoPenultimo;

        private string _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoPenultimo;

        private string _dividendoDistribuidoTotal_ExSoPenultimo;

        private string _lucroLiquidoRetido_ExSoPenultimo;

        private string _aprovacaoRetencao_ExSoPenultimo;

        private string _valorMontante_ExSoPenultimo;

        private string _dataPagamento_ExSoPenultimo;

        private string _lucroLiquidoAjustado_ExSoAntePenultimo;

        private string _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAntePenultimo;

        private string _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAntePenultimo;

        private string _dividendoDistribuidoTotal_ExSoAntePenultimo;

        private string _lucroLiquidoRetido_ExSoAntePenultimo;

        private string _aprovacaoRetencao_ExSoAntePenultimo;

        private string _valorMontante_ExSoAntePenultimo;

        private string _dataPagamento_ExSoAntePenultimo;
        #endregion
       
        #region Propriedades que vão ser setada na tela a apartir dos valores pegos no banco
       
        /// <summary>
        /// Reads and writes base.InfoFinSel directly; if InfoFinSel is null, both get and set throw
        /// NullReferenceException. This DateTime is separate from the AprovacaoRetencao_ExSo*
        /// strings, which hold whatever text the caller puts there.
        /// </summary>
        public DateTime DataAprovacaoRetencao
        {
            get { return base.InfoFinSel.DataAprovacaoRetencao; }
            set { base.InfoFinSel.DataAprovacaoRetencao = value; }
        }

        /// <summary>
        /// Replacing ExercicioSocial swaps the object that DataFimExercicioSocial,
        /// DataInicioExercicioSocial, FormularioReferencia and NumeroSequencialExercicioSocial
        /// reach through. Assign it first; values set through those four before the swap stay on
        /// the old object.
        /// </summary>
        public ExercicioSocial ExercicioSocial
        {
            get { return base.InfoFinSel.ExercicioSocial; }
            set { base.InfoFinSel.ExercicioSocial = value; }
        }
        
        /// <summary>
        /// Decimal held in InfoFinSel; no property here turns it into LucroLiquidoAjustado_ExSo*
        /// text, so changing it does not change the report columns.
        /// </summary>
        public decimal LucroLiquido
        {
            get { return base.InfoFinSel.LucroLiquido; }
            set { base.InfoFinSel.LucroLiquido = value; }
        }

        /// <summary>
        /// LucroLiquidoRetido is the decimal in InfoFinSel, while LucroLiquidoRetido_ExSo* are
        /// separate strings; setting one never changes the other.
        /// </summary>
        public decimal LucroLiquidoRetido
        {
            get { return base.InfoFinSel.LucroLiquidoRetido; }
            set { base.InfoFinSel.LucroLiquidoRetido = value; }
        }

       
        /// <summary>
        /// Passes the double through unchanged, with no rounding or scaling; the
        /// Pencentual..._ExSo* strings are separate and are not updated from it.
        /// </summary>
        public double PercentualDividendoDistribuido
        {
            get { return base.InfoFinSel.PercentualDividendoDistribuido; }
            set { base.InfoFinSel.PercentualDividendoDistribuido = value; }
        }
        
        /// <summary>
        /// Same pass-through as PercentualDividendoDistribuido, and independent of the
        /// TaxaDeRetorno..._ExSo* strings.
        /// </summary>
        public double TaxaRetorno
        {
            get { return base.InfoFinSel.TaxaRetorno; }
            set { base.InfoFinSel.TaxaRetorno = value; }
        }

       /// <summary>
       /// Goes two levels deep, base.InfoFinSel.ExercicioSocial, so it throws if either is null.
       /// The setter writes into the shared ExercicioSocial object, so the change is also visible
       /// through the ExercicioSocial property.
       /// </summary>
       public DateTime DataFimExercicioSocial
        {
            get { return base.InfoFinSel.ExercicioSocial.DataFimExercicioSocial; }
            set { base.InfoFinSel.ExercicioSocial.DataFimExercicioSocial = value; }
        }

        public DateTime DataInicioExercicioSocial
        {
            get { return base.InfoFinSel.ExercicioSocial.DataInicioExercicioSocial; }
            set { base.InfoFinSel.ExercicioSocial.DataInicioExercicioSocial = value; }
        }

        /// <summary>
        /// Reached through the same ExercicioSocial; setting it here sets it on that object, not on
        /// this view.
        /// </summary>
        public FormularioReferencia FormularioReferencia
        {
            get { return base.InfoFinSel.ExercicioSocial.FormularioReferencia; }
            set { base.InfoFinSel.ExercicioSocial.FormularioReferencia = value; }
        }

        /// <summary>
        /// Same two-level chain and same null rule as the date properties above.
        /// </summary>
        public int NumeroSequencialExercicioSocial
        {
            get { return base.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial; }
            set { base.InfoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial = value; }
        }
        #endregion
       #region Propriedades que vão ser expostas no relatorio
        /// <summary>
        /// Backed by _numeroRegistro in this class, not by InfoFinSel, so it starts at 0 and
        /// changing the base record leaves it as it is.
        /// </summary>
        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        /// <summary>
        /// Each current-period property returns its stored text, or null if never set; no property
        /// checks or formats its input.
        /// </summary>
        public string LucroLiquidoAjustado_ExSoAtual
        {
            get { return _lucroLiquidoAjustado_ExSoAtual; }
            set { _lucroLiquidoAjustado_ExSoAtual = value; }
        }

        public string PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAtual
        {
            get { return _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAtual; }
            set { _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAtual = value; }
        }

        public string TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAtual
        {
            get { return _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAtual; }
            set { _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAtual = value; }
        }

        /// <summary>
        /// DividendoDistribuidoTotal has no numeric counterpart among the InfoFinSel pass-through
        /// properties here, so its text comes only from what the caller assigns.
        /// </summary>
        public string DividendoDistribuidoTotal_ExSoAtual
        {
            get { return _dividendoDistribuidoTotal_ExSoAtual; }
            set { _dividendoDistribuidoTotal_ExSoAtual = value; }
        }

        public string LucroLiquidoRetido_ExSoAtual
        {
            get { return _lucroLiquidoRetido_ExSoAtual; }
            set { _lucroLiquidoRetido_ExSoAtual = value; }
        }

        public string AprovacaoRetencao_ExSoAtual
        {
            get { return _aprovacaoRetencao_ExSoAtual; }
            set { _aprovacaoRetencao_ExSoAtual = value; }
        }

        /// <summary>
        /// ValorMontante and the payment date likewise have no pass-through source in this class.
        /// </summary>
        public string ValorMontante_ExSoAtual
        {
            get { return _valorMontante_ExSoAtual; }
            set { _valorMontante_ExSoAtual = value; }
        }

        /// <summary>
        /// The public name is DataPagemento_ExSoAtual while the field is _dataPagamento_ExSoAtual;
        /// report bindings must use the property spelling. The same holds for the other three
        /// periods.
        /// </summary>
        public string DataPagemento_ExSoAtual
        {
            get { return _dataPagamento_ExSoAtual; }
            set { _dataPagamento_ExSoAtual = value; }
        }

        #region ExSoUltimo

        /// <summary>
        /// Last-period columns, with the same eight shapes as the current period.
        /// </summary>
        public string LucroLiquidoAjustado_ExSoUltimo
        {
            get { return _lucroLiquidoAjustado_ExSoUltimo; }
            set { _lucroLiquidoAjustado_ExSoUltimo = value; }
        }

        public string PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoUltimo
        {
            get { return _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoUltimo; }
            set { _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoUltimo = value; }
        }

        public string TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoUltimo
        {
            get { return _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoUltimo; }
            set { _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoUltimo = value; }
        }

        public string DividendoDistribuidoTotal_ExSoUltimo
        {
            get { return _dividendoDistribuidoTotal_ExSoUltimo; }
            set { _dividendoDistribuidoTotal_ExSoUltimo = value; }
        }

        public string LucroLiquidoRetido_ExSoUltimo
        {
            get { return _lucroLiquidoRetido_ExSoUltimo; }
            set { _lucroLiquidoRetido_ExSoUltimo = value; }
        }

        public string AprovacaoRetencao_ExSoUltimo
        {
            get { return _aprovacaoRetencao_ExSoUltimo; }
            set { _aprovacaoRetencao_ExSoUltimo = value; }
        }

        public string ValorMontante_ExSoUltimo
        {
            get { return _valorMontante_ExSoUltimo; }
            set { _valorMontante_ExSoUltimo = value; }
        }

        public string DataPagemento_ExSoUltimo
        {
            get { return _dataPagamento_ExSoUltimo; }
            set { _dataPagamento_ExSoUltimo = value; }
        }
        #endregion
        #region ExSoPenultimo

        /// <summary>
        /// Penultimate-period columns, stored and returned unchanged like the others.
        /// </summary>
        public string LucroLiquidoAjustado_ExSoPenultimo
        {
            get { return _lucroLiquidoAjustado_ExSoPenultimo; }
            set { _lucroLiquidoAjustado_ExSoPenultimo = value; }
        }

        public string PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoPenultimo
        {
            get { return _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoPenultimo; }
            set { _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoPenultimo = value; }
        }

        public string TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoPenultimo
        {
            get { return _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoPenultimo; }
            set { _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoPenultimo = value; }
        }

        public string DividendoDistribuidoTotal_ExSoPenultimo
        {
            get { return _dividendoDistribuidoTotal_ExSoPenultimo; }
            set { _dividendoDistribuidoTotal_ExSoPenultimo = value; }
        }

        public string LucroLiquidoRetido_ExSoPenultimo
        {
            get { return _lucroLiquidoRetido_ExSoPenultimo; }
            set { _lucroLiquidoRetido_ExSoPenultimo = value; }
        }

        public string AprovacaoRetencao_ExSoPenultimo
        {
            get { return _aprovacaoRetencao_ExSoPenultimo; }
            set { _aprovacaoRetencao_ExSoPenultimo = value; }
        }

        public string ValorMontante_ExSoPenultimo
        {
            get { return _valorMontante_ExSoPenultimo; }
            set { _valorMontante_ExSoPenultimo = value; }
        }

        public string DataPagemento_ExSoPenultimo
        {
            get { return _dataPagamento_ExSoPenultimo; }
            set { _dataPagamento_ExSoPenultimo = value; }
        }
        #endregion
        #region ExSoAntePenultimo

        /// <summary>
        /// Columns for the period before the penultimate, the oldest of the four; with no
        /// constructor, all eight are null until assigned.
        /// </summary>
        public string LucroLiquidoAjustado_ExSoAntePenultimo
        {
            get { return _lucroLiquidoAjustado_ExSoAntePenultimo; }
            set { _lucroLiquidoAjustado_ExSoAntePenultimo = value; }
        }

        public string PencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAntePenultimo
        {
            get { return _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAntePenultimo; }
            set { _pencentualDividendoDistribuidoEmRelacaoAoLucroLiquidoAjustado_ExSoAntePenultimo = value; }
        }

        public string TaxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAntePenultimo
        {
            get { return _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAntePenultimo; }
            set { _taxaDeRetornoEmRelacaoAoPatrimonioLiquidoDoEmissor_ExSoAntePenultimo = value; }
        }

        public string DividendoDistribuidoTotal_ExSoAntePenultimo
        {
            get { return _dividendoDistribuidoTotal_ExSoAntePenultimo; }
            set { _dividendoDistribuidoTotal_ExSoAntePenultimo = value; }
        }

        public string LucroLiquidoRetido_ExSoAntePenultimo
        {
            get { return _lucroLiquidoRetido_ExSoAntePenultimo; }
            set { _lucroLiquidoRetido_ExSoAntePenultimo = value; }
        }

        public string AprovacaoRetencao_ExSoAntePenultimo
        {
            get { return _aprovacaoRetencao_ExSoAntePenultimo; }
            set { _aprovacaoRetencao_ExSoAntePenultimo = value; }
        }

        public string ValorMontante_ExSoAntePenultimo
        {
            get { return _valorMontante_ExSoAntePenultimo; }
            set { _valorMontante_ExSoAntePenultimo = value; }
        }

        public string DataPagemento_ExSoAntePenultimo
        {
            get { return _dataPagamento_ExSoAntePenultimo; }
            set { _dataPagamento_ExSoAntePenultimo = value; }
        } 
#endregion
        #endregion
    }
}
