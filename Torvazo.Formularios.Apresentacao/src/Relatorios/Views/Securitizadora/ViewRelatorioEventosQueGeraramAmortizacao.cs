/*
 * Holds four free-text values for the report on events that led to amortization. They are the
 * impact of prepayment events, and analyses of prepayment events, other events and relevant facts.
 * The constructor sets each one to string.Empty, so an unfilled section reads as blank, and the
 * setters accept any string, including null. The same four property names appear in
 * ViewRelatorioEventosQueGeraramAmortizacaoLiterais, which adds the identifying fields and the
 * labels.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora
{
    public class ViewRelatorioEventosQueGeraramAmortizacao
    {
        #region Fields

        private string _impactoDosEventosPrePagamento;
        private string _analiseImpactoEventosPrePagamento;
        private string _analiseImpactoOutrosEventos;
        private string _analiseImpactoFatosRelevantes;

        #endregion

        #region Constructors

        public ViewRelatorioEventosQueGeraramAmortizacao()
        {
            _impactoDosEventosPrePagamento = string.Empty;
            _analiseImpactoEventosPrePagamento = string.Empty;
            _analiseImpactoOutrosEventos = string.Empty;
            _analiseImpactoFatosRelevantes = string.Empty;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Impact text, stored separately from the analysis text in
        /// AnaliseImpactoEventosPrePagamento.
        /// </summary>
        public string ImpactoDosEventosPrePagamento
        {
            get { return _impactoDosEventosPrePagamento; }
            set { _impactoDosEventosPrePagamento = value; }
        }
        public string AnaliseImpactoEventosPrePagamento
        {
            get { return _analiseImpactoEventosPrePagamento; }
            set { _analiseImpactoEventosPrePagamento = value; }
        }
        public string AnaliseImpactoOutrosEventos
        {
            get { return _analiseImpactoOutrosEventos; }
            set { _analiseImpactoOutrosEventos = value; }
        }
        public string AnaliseImpactoFatosRelevantes
        {
            get { return _analiseImpactoFatosRelevantes; }
            set { _analiseImpactoFatosRelevantes = value; }
        }

        #endregion
    }
}
