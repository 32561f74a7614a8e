/*
 * Internal text holder for the debt report, with twenty-six string properties. Each is a get/set
 * over its own private field that is null until assigned. Nothing is computed: the per-band totals
 * and final sums are strings a caller supplies already worked out and formatted. They agree with
 * the ViewRelatorioDivida rows only if that caller makes them agree. Values come in two sets
 * marked by the Atual and Ultimo suffixes, next to labels, band entries, notes and a Total entry.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioDividaLiterais
    {
        private string _tituloRelatorio;
        /// <summary>
        /// ExercicioSocial is a single value. ExercicioAtual and ExercicioUltimo hold two separate
        /// values that match the Atual and Ultimo suffixes used below.
        /// </summary>
        private string _exercicioSocial;
        private string _exercicioAtual;
        private string _exercicioUltimo;
        private string _tipoDivida;
        private string _prazoVencimento;
        /// <summary>
        /// ValorDivida and Moeda are separate strings. Nothing here attaches the currency text to
        /// any amount.
        /// </summary>
        private string _valorDivida;
        private string _moeda;
        /// <summary>
        /// The four band entries are in the same order as the four ValorDivida amounts formatted on
        /// ViewRelatorioDivida.
        /// </summary>
        private string _dividaInferiorAUmAno;
        private string _dividaUmATresAnos;
        private string _dividaTresACincoAnos;
        private string _dividaSuperiorACincoAnos;
        /// <summary>
        /// Observacao pairs with two description entries, one for each of the Atual and Ultimo
        /// sets. Either may be left null.
        /// </summary>
        private string _observacao;
        private string _observacaoDescricaoAtual;
        private string _observacaoDescricaoUltimo;
        /// <summary>
        /// Total is a single value. The eight fields after it split the totals by band and by set,
        /// four for Atual and four for Ultimo, in band order.
        /// </summary>
        private string _total;
        /// <summary>
        /// Atual totals in band order. Nothing checks that they add up to SomatoriaFinalAtual.
        /// </summary>
        private string _totalDividaInferiorUmAnoAtual;
        private string _totalDividaUmATresAnosAtual;
        private string _totalDividaTresACincoAnosAtual;
        private string _totalDividaSuperiorACincoAnosAtual;
        /// <summary>
        /// The Ultimo totals mirror the Atual block field for field.
        /// </summary>
        private string _totalDividaInferiorUmAnoUltimo;
        private string _totalDividaUmATresAnosUltimo;
        private string _totalDividaTresACincoAnosUltimo;
        private string _totalDividaSuperiorACincoAnosUltimo;
        /// <summary>
        /// Final sums for each set, held as text. If they should equal the band totals, whoever
        /// fills them must do that arithmetic, since none is done here.
        /// </summary>
        private string _somatoriaFinalAtual;
        private string _somatoriaFinalUltimo;

        public string TituloRelatorio
        {
            set { _tituloRelatorio = value; }
            get { return _tituloRelatorio; }
        }

        public string ExercicioSocial
        {
            set { _exercicioSocial = value; }
            get { return _exercicioSocial; }
        }

        public string ExercicioAtual
        {
            set { _exercicioAtual = value; }
            get { return _exercicioAtual; }
        }

        public string ExercicioUltimo
        {
            get { return _exercicioUltimo; }
            set { _exercicioUltimo = value; }
        }

        public string TipoDivida
        {
            set { _tipoDivida = value; }
            get { return _tipoDivida; }
        }

        public string PrazoVencimento
        {
            set { _prazoVencimento = value; }
            get { return _prazoVencimento; }
        }

        public string ValorDivida
        {
            set { _valorDivida = value; }
            get { return _valorDivida; }
        }

        public string Moeda
        {
            set { _moeda = value; }
            get { return _moeda; }
        }

        public string DividaInferiorAUmAno
        {
            set { _dividaInferiorAUmAno = value; }
            get { return _dividaInferiorAUmAno; }
        }

        public string DividaUmATresAnos
        {
            set { _dividaUmATresAnos = value; }
            get { return _dividaUmATresAnos; }
        }

        public string DividaTresACincoAnos
        {
            set { _dividaTresACincoAnos = value; }
            get { return _dividaTresACincoAnos; }
        }

        public string DividaSuperiorACincoAnos
        {
            set { _dividaSuperiorACincoAnos = value; }
            get { return _dividaSuperiorACincoAnos; }
        }

        public string Observacao
        {
            set { _observacao = value; }
            get { return _observacao; }
        }

        public string ObservacaoDescricaoAtual
        {
            set { _observacaoDescricaoAtual = value; }
            get { return _observacaoDescricaoAtual; }
        }

        public string ObservacaoDescricaoUltimo
        {
            set { _observacaoDescricaoUltimo = value; }
            get { return _observacaoDescricaoUltimo; }
        }

        /// <summary>
        /// Shares its name with ViewRelatorioDivida.Total, but the two are separate properties on
        /// separate classes with no link between them.
        /// </summary>
        public string Total
        {
            set { _total = value; }
            get { return _total; }
        }

        public string TotalDividaInferiorUmAnoAtual
        {
            set { _totalDividaInferiorUmAnoAtual = value; }
            get { return _totalDividaInferiorUmAnoAtual; }
        }

        public string TotalDividaUmATresAnosAtual
        {
            set { _totalDividaUmATresAnosAtual = value; }
            get { return _totalDividaUmATresAnosAtual; }
        }

        public string TotalDividaTresACincoAnosAtual
        {
            set { _totalDividaTresACincoAnosAtual = value; }
            get { return _totalDividaTresACincoAnosAtual; }
        }

        public string TotalDividaSuperiorACincoAnosAtual
        {
            set { _totalDividaSuperiorACincoAnosAtual = value; }
            get { return _totalDividaSuperiorACincoAnosAtual; }
        }

        public string TotalDividaInferiorUmAnoUltimo
        {
            set { _totalDividaInferiorUmAnoUltimo = value; }
            get { return _totalDividaInferiorUmAnoUltimo; }
        }

        public string TotalDividaUmATresAnosUltimo
        {
            set { _totalDividaUmATresAnosUltimo = value; }
            get { return _totalDividaUmATresAnosUltimo; }
        }

        public string TotalDividaTresACincoAnosUltimo
        {
            set { _totalDividaTresACincoAnosUltimo = value; }
            get { return _totalDividaTresACincoAnosUltimo; }
        }

        public string TotalDividaSuperiorACincoAnosUltimo
        {
            set { _totalDividaSuperiorACincoAnosUltimo = value; }
            get { return _totalDividaSuperiorACincoAnosUltimo; }
        }

        public string SomatoriaFinalAtual
        {
            set { _somatoriaFinalAtual = value; }
            get { return _somatoriaFinalAtual; }
        }

        public string SomatoriaFinalUltimo
        {
            set { _somatoriaFinalUltimo = value; }
            get { return _somatoriaFinalUltimo; }
        }
    }
}
