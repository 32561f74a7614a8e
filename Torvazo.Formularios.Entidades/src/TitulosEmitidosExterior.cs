/*
 * Holds the data of one security issued abroad as a plain serializable record: a link to its
 * Documento, integer codes for security type, circulation restriction, convertibility and
 * redemption, each paired with a free-text description, plus issue and maturity dates, quantity,
 * value and outstanding balance. Nothing is computed or validated; values enter through either
 * constructor or the setters and leave unchanged through the getters. The parameterless
 * constructor gives every field a neutral starting value, and XmlSerializer relies on that
 * constructor when rebuilding an instance. Documento is left out of the XML form.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Classe de entidade de negócio relacionada aos títulos emitidos no exterior
    /// </summary>
    [Serializable]
    public class TitulosEmitidosExterior
    {
        /// <summary>
        /// Reference to the owning document; because its property is marked XmlIgnore, it is
        /// neither written to nor read from XML.
        /// </summary>
        private Documento _documento;
        private int _numero;
        /// <summary>
        /// Codes such as this one and the restriction, convertibility and redemption fields are
        /// plain ints whose allowed values are not checked anywhere in this class; each has a
        /// string field beside it for the matching description.
        /// </summary>
        private int _codTipoValorMobiliarioEmitido;
        private string _descricaoValor;
        /// <summary>
        /// Dates are non-nullable DateTime, so an unset date is held as DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime _dateEmissao;
        private DateTime _dateVencimento;
        /// <summary>
        /// Quantity is decimal, not int, so fractional quantities are accepted as they are.
        /// </summary>
        private decimal _quantidadeValor;
        private decimal _valorMobiliario;
        private int _restricaoCirculacao;
        private string _descricaoRestricaoCirculacao;
        private int _conversibilidade;
        private string _descricaoCondicaoConversibilidade;
        private int _possibilidadeResgate;
        private string _descricaoHipoteseResgateCalculo;
        private string _identificacaoCaracteristicasValores;
        private string _condicoesAlteracaoDireitosAssegurados;
        private string _outrasCaracteristicasRelevantes;
        private decimal _valorSaldoDevedor;

        /// <summary>
        /// Classe do documento dos Títulos Emitidos no Exterior
        /// </summary>
        [XmlIgnore]
        public Documento Documento
        {
            // Returns the stored reference as it is; no copy is made here.
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary>
        /// Número do documento
        /// </summary>
        public int Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        /// <summary>
        /// Tipo valor mobiliário emitido
        /// </summary>
        public int CodTipoValorMobiliarioEmitido
        {
            get { return _codTipoValorMobiliarioEmitido; }
            set { _codTipoValorMobiliarioEmitido = value; }
        }

        /// <summary>
        /// Descrição de outro(s) valores mobiliários emitido(s)
        /// </summary>
        public string DescricaoValor
        {
            get { return _descricaoValor; }
            set { _descricaoValor = value; }
        }

        /// <summary>
        /// Data da emissão do valor mobiliário
        /// </summary>
        public DateTime DateEmissao
        {
            get { return _dateEmissao; }
            set { _dateEmissao = value; }
        }

        /// <summary>
        /// Data do vencimento do valor mobiliário
        /// </summary>
        public DateTime DateVencimento
        {
            get { return _dateVencimento; }
            set { _dateVencimento = value; }
        }

        /// <summary>
        /// Quantidade do(s) valor(es) mobiliário(s) emitido(s)
        /// </summary>
        public decimal QuantidadeValor
        {
            get { return _quantidadeValor; }
            set { _quantidadeValor = value; }
        }

        /// <summary>
        /// Valor mobiliário
        /// </summary>
        public decimal ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        /// <summary>
        /// Restrição de circulação dos valores mobiliários emitidos
        /// </summary>
        public int RestricaoCirculacao
        {
            get { return _restricaoCirculacao; }
            set { _restricaoCirculacao = value; }
        }

        /// <summary>
        /// Descrição da restrição de circulação
        /// </summary>
        public string DescricaoRestricaoCirculacao
        {
            get { return _descricaoRestricaoCirculacao; }
            set { _descricaoRestricaoCirculacao = value; }
        }

        /// <summary>
        /// Condição de conversibilidade
        /// </summary>
        public int Conversibilidade
        {
            get { return _conversibilidade; }
            set { _conversibilidade = value; }
        }

        /// <summary>
        /// Descrição da código de conversibilidade
        /// </summary>
        public string DescricaoCondicaoConversibilidade
        {
            get { return _descricaoCondicaoConversibilidade; }
            set { _descricaoCondicaoConversibilidade = value; }
        }

        /// <summary>
        /// Possibilidade de resgate
        /// </summary>
        public int PossibilidadeResgate
        {
            get { return _possibilidadeResgate; }
            set { _possibilidadeResgate = value; }
        }

        /// <summary>
        /// Descrição da hipótese de resgate
        /// </summary>
        public string DescricaoHipoteseResgateCalculo
        {
            get { return _descricaoHipoteseResgateCalculo; }
            set { _descricaoHipoteseResgateCalculo = value; }
        }

        /// <summary>
        /// IdentificacaoCaracteristicasValores
        /// </summary>
        public string IdentificacaoCaracteristicasValores
        {
            get { return _identificacaoCaracteristicasValores; }
            set { _identificacaoCaracteristicasValores = value; }
        }

        /// <summary>
        /// Condições previstas para alteração dos direitos assegurados
        /// </summary>
        public string CondicoesAlteracaoDireitosAssegurados
        {
            get { return _condicoesAlteracaoDireitosAssegurados; }
            set { _condicoesAlteracaoDireitosAssegurados = value; }
        }

        /// <summary>
        /// Outras características relevantes sobre os valores mobiliários
        /// </summary>
        public string OutrasCaracteristicasRelevantes
        {
            get { return _outrasCaracteristicasRelevantes; }
            set { _outrasCaracteristicasRelevantes = value; }
        }

        /// <summary>
        /// Valor do saldo devedor
        /// </summary>
        public decimal ValorSaldoDevedor
        {
            // Outstanding balance, kept separate from ValorMobiliario and not derived from it or
            // from the quantity.
            get { return _valorSaldoDevedor; }
            set { _valorSaldoDevedor = value; }
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public TitulosEmitidosExterior()
        {
            // Each empty instance gets its own new Documento, so Documento does not start out null
            // and code reading the property on a new record does not need a null check first.
            this._documento = new Documento();
            this._numero = 0;
            this._codTipoValorMobiliarioEmitido = 0;
            // Text fields start as string.Empty rather than null, so a freshly built or
            // XML-deserialized record that never received a value still has non-null strings in
            // these fields.
            this._descricaoValor = string.Empty;
            // new DateTime() equals DateTime.MinValue, 1 January 0001 at midnight; comparing
            // against that value is the only way to tell that a date was never set.
            this._dateEmissao = new DateTime();
            this._dateVencimento = new DateTime();
            // new decimal() is 0m, the same value the field would get by default; the explicit
            // assignment only makes the starting state visible.
            this._quantidadeValor = new decimal();
            this._valorMobiliario = new decimal();
            // Zero is the starting value for every integer code, so a zero code is
            // indistinguishable from a code that was never assigned.
            this._restricaoCirculacao = 0;
            this._descricaoRestricaoCirculacao = string.Empty;
            this._conversibilidade = 0;
            this._descricaoCondicaoConversibilidade = string.Empty;
            this._possibilidadeResgate = 0;
            this._descricaoHipoteseResgateCalculo = string.Empty;
            this._identificacaoCaracteristicasValores = string.Empty;
            this._condicoesAlteracaoDireitosAssegurados = string.Empty;
            this._outrasCaracteristicasRelevantes = string.Empty;
            this._valorSaldoDevedor = new decimal();
        }

        /// <summary>
        /// Construtor da classe com passagem de parâmetros
        /// </summary>
        public TitulosEmitidosExterior(Documento documento, int numero, int codTipoValorMobiliarioEmitido,
                                       string descricaoValor, DateTime dateEmissao, DateTime dateVencimento,
                                       decimal quantidadeValor, decimal valorMobiliario, int restricaoCirculacao,
                                       string descricaoRestricaoCirculacao, int conversibilidade,
                                       string descricaoCondicaoConversibilidade, int possibilidadeResgate,
                                       string descricaoHipoteseResgateCalculo, string indentificacaoCaracteristicasValores,
                                       string condicoesAlteracaoDireitosAssegurados,
                                       string outrasCaracteristicasRelevantes,
                                       decimal valorSaldoDevedor)
        {
            // Arguments are copied exactly as passed, with no null or range checks: a null
            // documento or null strings leave those fields null, unlike the parameterless
            // constructor, and a maturity date earlier than the issue date is accepted.
            this._documento = documento;
            this._numero = numero;
            this._codTipoValorMobiliarioEmitido = codTipoValorMobiliarioEmitido;
            this._descricaoValor = descricaoValor;
            this._dateEmissao = dateEmissao;
            this._dateVencimento = dateVencimento;
            this._quantidadeValor = quantidadeValor;
            this._valorMobiliario = valorMobiliario;
            this._restricaoCirculacao = restricaoCirculacao;
            this._descricaoRestricaoCirculacao = descricaoRestricaoCirculacao;
            this._conversibilidade = conversibilidade;
            this._descricaoCondicaoConversibilidade = descricaoCondicaoConversibilidade;
            this._possibilidadeResgate = possibilidadeResgate;
            this._descricaoHipoteseResgateCalculo = descricaoHipoteseResgateCalculo;
            // The parameter spelled indentificacaoCaracteristicasValores feeds the field behind
            // the IdentificacaoCaracteristicasValores property.
            this._identificacaoCaracteristicasValores = indentificacaoCaracteristicasValores;
            this._condicoesAlteracaoDireitosAssegurados = condicoesAlteracaoDireitosAssegurados;
            this._outrasCaracteristicasRelevantes = outrasCaracteristicasRelevantes;
            // Once construction ends, every field holds exactly the value passed in, and the
            // setters remain free to overwrite any of them later.
            this._valorSaldoDevedor = valorSaldoDevedor;
        }

    }
}
