/*
 * Holds nineteen independent strings, each null until assigned and returned unchanged. Several
 * names line up with values on ViewRelatorioAumentoCapitalEmissor: DataEmissao with
 * DataEmissaoFormatada, ValorTotalEmissao with ValorTotalEmissaoFormatado, and ClasseAcao with the
 * row's own ClasseAcao. Others, such as the three scale texts and the issue-price criterion, have
 * no counterpart declared there. The class has no base type and no logic, so nothing checks that
 * every value was set.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioAumentoCapitalEmissorLiterais
    {
        #region Atributos
        private string _tituloRelatorio;
        /// <summary>
        /// The three scale texts (currency, quantity, and quotation further down) are separate
        /// fields; the row class declares only NomeEscalaCotacao among scale values.
        /// </summary>
        private string _escalaMoeda;
        private string _escalaQuantidade;
        /// <summary>
        /// Named DataLiberacao to match the row's DataLiberacaoFormatada, which itself formats base
        /// DataDeliberacao.
        /// </summary>
        private string _dataLiberacao;
        private string _orgaoQueLiberouAumento;
        private string _dataEmissao;
        private string _valorTotalEmissao;
        private string _tipoSubscricao;
        /// <summary>
        /// Three share-count texts that line up with the row's ordinary, preferential and total
        /// quantity properties, each of which the row formats as a whole number with grouping.
        /// </summary>
        private string _quantidadeAcoesOrdinarias;
        private string _quantidadeAcoesPreferenciais;
        private string _quantidadeTotalAcoes;
        private string _percentualSubscricaoRelacaoCapitalAnterior;
        private string _escalaCotacao;
        private string _precoEmissao;
        /// <summary>
        /// Sits beside _classeAcao and _quantidadeAcoes, whose row-side values are ClasseAcao and
        /// QuantidadeClasseAcao, both plain strings set by the caller.
        /// </summary>
        private string _capitalSocialPorClasseDeAcao;
        private string _classeAcao;
        private string _quantidadeAcoes;
        /// <summary>
        /// This and the next field have no same-named value on the row class.
        /// </summary>
        private string _criterioParaDeterminacaoDoPrecoDeEmissao;
        private string _formaDeIntegralizacao;
        #endregion

        #region Propriedades

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string EscalaMoeda
        {
            get { return _escalaMoeda; }
            set { _escalaMoeda = value; }
        }

        public string EscalaQuantidade
        {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }

        public string DataLiberacao
        {
            get { return _dataLiberacao; }
            set { _dataLiberacao = value; }
        }

        public string OrgaoQueLiberouAumento
        {
            get { return _orgaoQueLiberouAumento; }
            set { _orgaoQueLiberouAumento = value; }
        }

        public string DataEmissao
        {
            get { return _dataEmissao; }
            set { _dataEmissao = value; }
        }

        public string ValorTotalEmissao
        {
            get { return _valorTotalEmissao; }
            set { _valorTotalEmissao = value; }
        }

        public string TipoSubscricao
        {
            get { return _tipoSubscricao; }
            set { _tipoSubscricao = value; }
        }

        public string QuantidadeAcoesOrdinarias
        {
            get { return _quantidadeAcoesOrdinarias; }
            set { _quantidadeAcoesOrdinarias = value; }
        }

        public string QuantidadeAcoesPreferenciais
        {
            get { return _quantidadeAcoesPreferenciais; }
            set { _quantidadeAcoesPreferenciais = value; }
        }

        public string QuantidadeTotalAcoes
        {
            get { return _quantidadeTotalAcoes; }
            set { _quantidadeTotalAcoes = value; }
        }

        public string PercentualSubscricaoRelacaoCapitalAnterior
        {
            get { return _percentualSubscricaoRelacaoCapitalAnterior; }
            set { _percentualSubscricaoRelacaoCapitalAnterior = value; }
        }

        public string EscalaCotacao
        {
            get { return _escalaCotacao; }
            set { _escalaCotacao = value; }
        }

        public string PrecoEmissao
        {
            get { return _precoEmissao; }
            set { _precoEmissao = value; }
        }

        public string CapitalSocialPorClasseDeAcao
        {
            get { return _capitalSocialPorClasseDeAcao; }
            set { _capitalSocialPorClasseDeAcao = value; }
        }

        /// <summary>
        /// Same name as the row's ClasseAcao, but the two live on different classes: this one holds
        /// the text set here, the other holds the row's value.
        /// </summary>
        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string QuantidadeAcoes
        {
            get { return _quantidadeAcoes; }
            set { _quantidadeAcoes = value; }
        }

        public string CriterioParaDeterminacaoDoPrecoDeEmissao
        {
            get { return _criterioParaDeterminacaoDoPrecoDeEmissao; }
            set { _criterioParaDeterminacaoDoPrecoDeEmissao = value; }
        }

        public string FormaDeIntegralizacao
        {
            get { return _formaDeIntegralizacao; }
            set { _formaDeIntegralizacao = value; }
        }

        #endregion
    }
}
