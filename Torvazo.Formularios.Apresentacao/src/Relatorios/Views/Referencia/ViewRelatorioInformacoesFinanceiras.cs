/*
 * Carries one row of a financial-information report as ready-made text: the currency, the
 * information name, the account code and name, and a date plus value for the latest accounting
 * statement and for each of the last three fiscal years. It extends InformacoesFinanceiras but
 * keeps its own private string fields for these columns. No member converts numbers or dates into
 * them, so callers must put already-formatted text in. The constructor blanks every field first,
 * which is why an unset column returns empty text rather than null.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioInformacoesFinanceiras : InformacoesFinanceiras
    {
        /// <summary>
        /// Assigns string.Empty to all twelve backing fields, so a row with only some columns
        /// filled still returns non-null text for the rest; a field added to the class must be
        /// added here too to keep that rule.
        /// </summary>
        public ViewRelatorioInformacoesFinanceiras()
        {
            _moeda= string.Empty;
            _informacaoFinanceira = string.Empty;
            _codigoConta = string.Empty;
            _nomeConta = string.Empty;
            _dataUltimaInformacaoContabil = string.Empty;
            _dataUltimoExercicio = string.Empty;
            _dataPenultimoExercicio = string.Empty;
            _dataAntePenultimoExercicio = string.Empty;
            _valorUltimaInformacaoContabil = string.Empty;
            _valorUltimoExercicio = string.Empty;
            _valorPenultimoExercicio = string.Empty;
            _valorAntePenultimoExercicio = string.Empty;
        }
        #region métodosExistentes

        public string InformacaoFinanceira
        {
            get { return _informacaoFinanceira; }
            set { _informacaoFinanceira = value; }
        }

        public string CodigoConta
        {
            get { return _codigoConta; }
            set { _codigoConta = value; }
        }

        public string NomeConta
        {
            get { return _nomeConta; }
            set { _nomeConta = value; }
        }

        /// <summary>
        /// Each date property pairs by name with the value property of the same period, e.g.
        /// DataUltimoExercicio with ValorUltimoExercicio; they are set independently, so nothing
        /// keeps a pair consistent.
        /// </summary>
        public string DataUltimaInformacaoContabil
        {
            get { return _dataUltimaInformacaoContabil; }
            set { _dataUltimaInformacaoContabil = value; }
        }

        public string DataUltimoExercicio
        {
            get { return _dataUltimoExercicio; }
            set { _dataUltimoExercicio = value; }
        }

        public string DataPenultimoExercicio
        {
            get { return _dataPenultimoExercicio; }
            set { _dataPenultimoExercicio = value; }
        }

        public string DataAntePenultimoExercicio
        {
            get { return _dataAntePenultimoExercicio; }
            set { _dataAntePenultimoExercicio = value; }
        }

        public string ValorUltimaInformacaoContabil
        {
            get { return _valorUltimaInformacaoContabil; }
            set { _valorUltimaInformacaoContabil = value; }
        }

        public string ValorUltimoExercicio
        {
            get { return _valorUltimoExercicio; }
            set { _valorUltimoExercicio = value; }
        }

        public string ValorPenultimoExercicio
        {
            get { return _valorPenultimoExercicio; }
            set { _valorPenultimoExercicio = value; }
        }

        #endregion
        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; }
        }
        public string ValorAntePenultimoExercicio
        {
            get { return _valorAntePenultimoExercicio; }
            set { _valorAntePenultimoExercicio = value; }
        }

        #region MembrosCol

        /// <summary>
        /// The fields are declared after the properties that use them and have no initializers;
        /// their starting value comes only from the constructor.
        /// </summary>
        private string _moeda;

        private string _informacaoFinanceira;

        private string _codigoConta;

        private string _nomeConta;

        private string _dataUltimaInformacaoContabil;

        private string _dataUltimoExercicio;

        private string _dataPenultimoExercicio;

        private string _dataAntePenultimoExercicio;

        private string _valorUltimaInformacaoContabil;

        private string _valorUltimoExercicio;

        private string _valorPenultimoExercicio;

        private string _valorAntePenultimoExercicio;

        #endregion
    }
}
