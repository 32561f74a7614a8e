/*
 * Holds the caption texts for the financial-information report, plus a scale caption, a group
 * title and a report title. The other twelve captions match the columns of
 * ViewRelatorioInformacoesFinanceiras one for one by name, from Moeda to
 * ValorAntePenultimoExercicio. Each property is a plain get/set over a private string, and there
 * is no constructor and no default. So, unlike that row class, an unassigned caption here is null,
 * not empty.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioInformacoesFinanceirasLiterais
    {
        #region métodoExistentes

        /// <summary>
        /// The scale caption has no counterpart among the row columns; its field alone is declared
        /// at the top, and the rest follow after the properties.
        /// </summary>
        private string _escalaQuantidade;

        public string EscalaQuantidade
        {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }
        /// <summary>
        /// TituloRelatorioGrupo and TituloRelatorio are two separate captions with separate fields;
        /// setting one leaves the other unchanged.
        /// </summary>
        public string TituloRelatorioGrupo
        {
            get { return _tituloRelatorioGrupo; }
            set { _tituloRelatorioGrupo = value; }
        }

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
        /// Four date captions, one per period, matching the four value captions that follow, e.g.
        /// DataPenultimoExercicio with ValorPenultimoExercicio.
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

        public string ValorAntePenultimoExercicio
        {
            get { return _valorAntePenultimoExercicio; }
            set { _valorAntePenultimoExercicio = value; }
        }
        #endregion

        #region MembrosCol

        private string _tituloRelatorioGrupo;

        private string _tituloRelatorio;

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
