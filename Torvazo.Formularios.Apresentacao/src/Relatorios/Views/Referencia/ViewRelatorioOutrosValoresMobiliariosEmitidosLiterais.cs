/*
 * Holds texts for the other issued securities report, such as its title, as seventeen string
 * properties that store and return exactly what the caller assigns, with no formatting or checks.
 * Several names match ViewRelatorioOutrosValoresMobiliariosEmitidos: LiteralDataEmissao with
 * DataEmissaoFormatada, LiteralQuantidade with QuantidadeValorFormatado, and LiteralSaldoDevedor
 * with SaldoDevedorFormatado. Others, such as LiteralCondicoesAlteracao, have no counterpart
 * declared on that view itself.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Has no base type or constructor and holds nothing specific to one security, so its values
    /// are the same whichever row is shown.
    /// </summary>
    public class ViewRelatorioOutrosValoresMobiliariosEmitidosLiterais
    {
        #region propriedades literais
        /// <summary>
        /// No field is initialised, so each property is null until set, unlike the data view's
        /// description strings, which start as string.Empty.
        /// </summary>
        private string _literalTituloRelatorio;
        private string _literalValorMobiliario;
        private string _literalDescricaoValoresMobiliarios;
        private string _literalDataEmissao;
        private string _literalDataVencimento;
        private string _literalQuantidade;
        private string _literalValor;
        private string _literalRestricaoCirculacao;
        private string _literalDescricaoRestricao;
        private string _literalConversibilidade;
        private string _literalCondicaoConversibilidade;
        private string _literalPossibilidadeResgate;
        private string _literalHipoteseResgate;
        private string _literalIdentificacaoCaracteristicas;
        private string _literalCondicoesAlteracao;
        private string _literalOutrasCaracteristicas;
        private string _literalSaldoDevedor;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }
        public string LiteralValorMobiliario
        {
            get { return _literalValorMobiliario; }
            set { _literalValorMobiliario = value; }
        }
        public string LiteralDescricaoValoresMobiliarios
        {
            get { return _literalDescricaoValoresMobiliarios; }
            set { _literalDescricaoValoresMobiliarios = value; }
        }
        /// <summary>
        /// LiteralDataEmissao and LiteralDataVencimento go with dates that the data view prints as
        /// empty text when the base date is DateTime.MinValue.
        /// </summary>
        public string LiteralDataEmissao
        {
            get { return _literalDataEmissao; }
            set { _literalDataEmissao = value; }
        }
        public string LiteralDataVencimento
        {
            get { return _literalDataVencimento; }
            set { _literalDataVencimento = value; }
        }
        /// <summary>
        /// LiteralQuantidade and LiteralValor go with amounts formatted in the configured culture.
        /// The text held here is not adjusted for culture by this class.
        /// </summary>
        public string LiteralQuantidade
        {
            get { return _literalQuantidade; }
            set { _literalQuantidade = value; }
        }
        public string LiteralValor
        {
            get { return _literalValor; }
            set { _literalValor = value; }
        }
        public string LiteralRestricaoCirculacao
        {
            get { return _literalRestricaoCirculacao; }
            set { _literalRestricaoCirculacao = value; }
        }
        /// <summary>
        /// Matches DescricaoRestricao on the data view, which starts as string.Empty rather than
        /// null.
        /// </summary>
        public string LiteralDescricaoRestricao
        {
            get { return _literalDescricaoRestricao; }
            set { _literalDescricaoRestricao = value; }
        }
        public string LiteralConversibilidade
        {
            get { return _literalConversibilidade; }
            set { _literalConversibilidade = value; }
        }
        public string LiteralCondicaoConversibilidade
        {
            get { return _literalCondicaoConversibilidade; }
            set { _literalCondicaoConversibilidade = value; }
        }
        public string LiteralPossibilidadeResgate
        {
            get { return _literalPossibilidadeResgate; }
            set { _literalPossibilidadeResgate = value; }
        }
        public string LiteralHipoteseResgate
        {
            get { return _literalHipoteseResgate; }
            set { _literalHipoteseResgate = value; }
        }
        public string LiteralIdentificacaoCaracteristicas
        {
            get { return _literalIdentificacaoCaracteristicas; }
            set { _literalIdentificacaoCaracteristicas = value; }
        }
        public string LiteralCondicoesAlteracao
        {
            get { return _literalCondicoesAlteracao; }
            set { _literalCondicoesAlteracao = value; }
        }
        public string LiteralOutrasCaracteristicas
        {
            get { return _literalOutrasCaracteristicas; }
            set { _literalOutrasCaracteristicas = value; }
        }
        public string LiteralSaldoDevedor
        {
            get { return _literalSaldoDevedor; }
            set { _literalSaldoDevedor = value; }
        }
        #endregion
    }
}
