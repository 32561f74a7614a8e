/*
 * Holds plain strings for the report of securities issued abroad, one get/set property per item
 * with a private field behind it. Its entries match
 * ViewRelatorioOutrosValoresMobiliariosEmitidosNovoLiterais except for the three quantity entries,
 * which are absent here. The two classes share no base type, so a change to one is not seen in the
 * other. Nothing is validated or computed.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioTitulosEmitidosNoExteriorLiterais
    {
        /// <summary>
        /// With no initializer and no constructor, every field begins null; null, empty or repeated
        /// assignments are stored as given.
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
        private string _literalSaldoDevedorEmAberto;

        public string LiteralTituloRelatorio
        {
            get => _literalTituloRelatorio;
            set => _literalTituloRelatorio = value;
        }

        /// <summary>
        /// Names pair with members of ViewRelatorioTitulosEmitidosNoExterior such as
        /// ValorMobiliarioFormatado, but only by name; no code here reads that class.
        /// </summary>
        public string LiteralValorMobiliario
        {
            get => _literalValorMobiliario;
            set => _literalValorMobiliario = value;
        }

        public string LiteralDescricaoValoresMobiliarios
        {
            get => _literalDescricaoValoresMobiliarios;
            set => _literalDescricaoValoresMobiliarios = value;
        }

        /// <summary>
        /// LiteralDataEmissao and LiteralDataVencimento hold text for dates that the data view
        /// prints as empty when they equal DateTime.MinValue; this class takes no account of that
        /// case.
        /// </summary>
        public string LiteralDataEmissao
        {
            get => _literalDataEmissao;
            set => _literalDataEmissao = value;
        }

        public string LiteralDataVencimento
        {
            get => _literalDataVencimento;
            set => _literalDataVencimento = value;
        }

        public string LiteralQuantidade
        {
            get => _literalQuantidade;
            set => _literalQuantidade = value;
        }

        public string LiteralValor
        {
            get => _literalValor;
            set => _literalValor = value;
        }

        /// <summary>
        /// LiteralRestricaoCirculacao and LiteralDescricaoRestricao are separate entries; the data
        /// view's DescricaoRestricao, which defaults to empty, supplies the description itself.
        /// </summary>
        public string LiteralRestricaoCirculacao
        {
            get => _literalRestricaoCirculacao;
            set => _literalRestricaoCirculacao = value;
        }

        public string LiteralDescricaoRestricao
        {
            get => _literalDescricaoRestricao;
            set => _literalDescricaoRestricao = value;
        }

        public string LiteralConversibilidade
        {
            get => _literalConversibilidade;
            set => _literalConversibilidade = value;
        }

        public string LiteralCondicaoConversibilidade
        {
            get => _literalCondicaoConversibilidade;
            set => _literalCondicaoConversibilidade = value;
        }

        public string LiteralPossibilidadeResgate
        {
            get => _literalPossibilidadeResgate;
            set => _literalPossibilidadeResgate = value;
        }

        public string LiteralHipoteseResgate
        {
            get => _literalHipoteseResgate;
            set => _literalHipoteseResgate = value;
        }

        public string LiteralIdentificacaoCaracteristicas
        {
            get => _literalIdentificacaoCaracteristicas;
            set => _literalIdentificacaoCaracteristicas = value;
        }

        public string LiteralCondicoesAlteracao
        {
            get => _literalCondicoesAlteracao;
            set => _literalCondicoesAlteracao = value;
        }

        public string LiteralOutrasCaracteristicas
        {
            get => _literalOutrasCaracteristicas;
            set => _literalOutrasCaracteristicas = value;
        }

        /// <summary>
        /// Goes with SaldoDevedorEmAbertoFormatado, which prints ValorSaldoDevedor with two
        /// decimals.
        /// </summary>
        public string LiteralSaldoDevedorEmAberto
        {
            get => _literalSaldoDevedorEmAberto;
            set => _literalSaldoDevedorEmAberto = value;
        }
    }
}
