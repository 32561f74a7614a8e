using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Data holder for one entry of other securities issued, tied to a Documento. [Serializable]
    /// makes binary serialization copy every private field, including _documento. XML serialization
    /// instead goes through the public properties and leaves Documento out.
    /// </summary>
    [Serializable]
    public class OutrosValoresMobiliariosEmitidos
    {

        #region Private Fields
        private Documento _documento;
        private int _numero;
        private int _codTipoValorMobiliarioEmitido;
        private string _descricaoValor;
        private DateTime _dateEmissao;
        private DateTime _dateVencimento;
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
        #endregion
    
        #region Public Properties

        /// <summary>
        /// XmlSerializer skips this property. A deserialized instance keeps the empty Documento
        /// built by the parameterless constructor, not the one it was saved with, so callers have
        /// to attach the related document again after reading XML.
        /// </summary>
        [XmlIgnore]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public int Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        public int CodTipoValorMobiliarioEmitido
        {
            get { return _codTipoValorMobiliarioEmitido; }
            set { _codTipoValorMobiliarioEmitido = value; }
        }

        public string DescricaoValor
        {
            get { return _descricaoValor; }
            set { _descricaoValor = value; }
        }

        public DateTime DateEmissao
        {
            get { return _dateEmissao; }
            set { _dateEmissao = value; }
        }

        public DateTime DateVencimento
        {
            get { return _dateVencimento; }
            set { _dateVencimento = value; }
        }

        public decimal QuantidadeValor
        {
            get { return _quantidadeValor; }
            set { _quantidadeValor = value; }
        }

        public decimal ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        /// <summary>
        /// Stored as int, not bool, so any integer is accepted and written to XML as a number.
        /// DescricaoRestricaoCirculacao is kept independently and is not cleared or required by
        /// this value. The same holds for Conversibilidade and PossibilidadeResgate with their
        /// descriptions.
        /// </summary>
        public int RestricaoCirculacao
        {
            get { return _restricaoCirculacao; }
            set { _restricaoCirculacao = value; }
        }

        public string DescricaoRestricaoCirculacao
        {
            get { return _descricaoRestricaoCirculacao; }
            set { _descricaoRestricaoCirculacao = value; }
        }

        public int Conversibilidade
        {
            get { return _conversibilidade; }
            set { _conversibilidade = value; }
        }

        public string DescricaoCondicaoConversibilidade
        {
            get { return _descricaoCondicaoConversibilidade; }
            set { _descricaoCondicaoConversibilidade = value; }
        }

        public int PossibilidadeResgate
        {
            get { return _possibilidadeResgate; }
            set { _possibilidadeResgate = value; }
        }

        public string DescricaoHipoteseResgateCalculo
        {
            get { return _descricaoHipoteseResgateCalculo; }
            set { _descricaoHipoteseResgateCalculo = value; }
        }

        public string IdentificacaoCaracteristicasValores
        {
            get { return _identificacaoCaracteristicasValores; }
            set { _identificacaoCaracteristicasValores = value; }
        }

        public string CondicoesAlteracaoDireitosAssegurados
        {
            get { return _condicoesAlteracaoDireitosAssegurados; }
            set { _condicoesAlteracaoDireitosAssegurados = value; }
        }

        public string OutrasCaracteristicasRelevantes
        {
            get { return _outrasCaracteristicasRelevantes; }
            set { _outrasCaracteristicasRelevantes = value; }
        }

        public decimal ValorSaldoDevedor
        {
            get { return _valorSaldoDevedor; }
            set { _valorSaldoDevedor = value; }
        }

        /// <summary>
        /// Holder counts are decimal, so the setters accept fractional or negative values and
        /// serialize them as given.
        /// </summary>
        public decimal QuantidadePessoaFisica
        { get; set; }

        public decimal QuantidadePessoaJuridica
        { get; set; }

        public decimal QuantidadeInvestidor
        { get; set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Construtor sem parâmetros
        /// </summary>
        public OutrosValoresMobiliariosEmitidos()
        {
            // XmlSerializer needs this public parameterless constructor to create instances when
            // reading. Every string starts empty rather than null, so each text element is always
            // present in the XML even when nothing was filled in.
            _documento = new Documento();
            _numero = 0;
            _codTipoValorMobiliarioEmitido = 0;
            _descricaoValor = string.Empty;
            // new DateTime() equals DateTime.MinValue. An unset date is still written to XML with
            // that value, so a reader can only tell "no date" apart by comparing against
            // DateTime.MinValue.
            _dateEmissao = new DateTime();
            _dateVencimento = new DateTime();
            // new decimal() is zero, the same value as the decimal.Zero used for the holder counts
            // below.
            _quantidadeValor = new decimal();
            _valorMobiliario = new decimal();
            _restricaoCirculacao = 0;
            _descricaoRestricaoCirculacao = string.Empty;
            _conversibilidade = 0;
            _descricaoCondicaoConversibilidade = string.Empty;
            _possibilidadeResgate = 0;
            _descricaoHipoteseResgateCalculo = string.Empty;
            _identificacaoCaracteristicasValores = string.Empty;
            _condicoesAlteracaoDireitosAssegurados = string.Empty;
            _outrasCaracteristicasRelevantes = string.Empty;
            _valorSaldoDevedor = new decimal();
            // Only this constructor sets the three holder counts explicitly. Since they are
            // auto-properties, the other constructors leave them at the decimal default, which is
            // also zero.
            QuantidadePessoaFisica = decimal.Zero;
            QuantidadePessoaJuridica = decimal.Zero;
            QuantidadeInvestidor = decimal.Zero;
        }

        /// <summary>
        /// Construtor com parâmetros
        /// </summary>
        /// <param name="documento"></param>
        /// Entidade documento a qual o valor imobiliário está relacionado
        /// <param name="numero"></param>
        /// Número da instituição cadastrada
        /// <param name="codTipoValorMobiliarioEmitido"></param>
        /// Tipo de valor mobiliário que está sendo registrado
        /// <param name="descricaoValor"></param>
        /// Descrição do valor mobiliário emitido
        /// <param name="dateEmissao"></param>
        /// Data de emissão do Valor Mobiliário
        /// <param name="dateVencimento"></param>
        /// Data de vencimento do Valor Mobiliário
        /// <param name="quantidadeValor"></param>
        /// Quantidade do Valor Mobiliário
        /// <param name="valorMobiliario"></param>
        /// Valor do Valor Mobiliário
        /// <param name="restricaoCirculacao"></param>
        /// Campo bit indicando se existe restrição para a circulação do Valor
        /// <param name="descricaoRestricaoCirculacao"></param>
        /// Descrição da restrição se houver.
        /// <param name="conversibilidade"></param>
        /// Campo bit indicando se existe condição de conversibilidade.
        /// <param name="descricaoCondicaoConversibilidade"></param>
        /// Descrição das condições que envolvem a conversibilidade.
        /// <param name="possibilidadeResgate"></param>
        /// Campo bit indicando se existe possibilidade de resgate
        /// <param name="descricaoHipoteseResgateCalculo"></param>
        /// Descrição e cálculo que envolvem o resgate.
        /// <param name="indentificacaoCaracteristicasValores"></param>
        /// Identificação das características básicas dos Valores Mobiliários Emitidos.
        /// <param name="condicoesAlteracaoDireitosAssegurados"></param>
        /// Descrição sobre as condições para alteração dos direitos assegurados aos titulares que estão representados pelo Valor Mobiliário objeto da Emissão.
        public OutrosValoresMobiliariosEmitidos(Documento documento, int numero, int codTipoValorMobiliarioEmitido
            , string descricaoValor, DateTime dateEmissao, DateTime dateVencimento, decimal quantidadeValor, 
            decimal valorMobiliario, int restricaoCirculacao, string descricaoRestricaoCirculacao, 
            int conversibilidade, string descricaoCondicaoConversibilidade, int possibilidadeResgate, string descricaoHipoteseResgateCalculo, string indentificacaoCaracteristicasValores, 
            string condicoesAlteracaoDireitosAssegurados, string outrasCaracteristicasRelevantes)
        {
            // This overload never sets _valorSaldoDevedor or the three holder counts, so they stay
            // zero. Strings and documento are stored as passed, so null arguments stay null here,
            // unlike the empty strings from the parameterless constructor. XmlSerializer omits a
            // null string element but writes an empty one.
            _documento = documento;
            _numero = numero;
            _codTipoValorMobiliarioEmitido = codTipoValorMobiliarioEmitido;
            _descricaoValor = descricaoValor;
            _dateEmissao = dateEmissao;
            _dateVencimento = dateVencimento;
            _quantidadeValor = quantidadeValor;
            _valorMobiliario = valorMobiliario;
            _restricaoCirculacao = restricaoCirculacao;
            _descricaoRestricaoCirculacao = descricaoRestricaoCirculacao;
            _conversibilidade = conversibilidade;
            _descricaoCondicaoConversibilidade = descricaoCondicaoConversibilidade;
            _possibilidadeResgate = possibilidadeResgate;
            _descricaoHipoteseResgateCalculo = descricaoHipoteseResgateCalculo;
            _identificacaoCaracteristicasValores = indentificacaoCaracteristicasValores;
            _condicoesAlteracaoDireitosAssegurados = condicoesAlteracaoDireitosAssegurados;
            _outrasCaracteristicasRelevantes = outrasCaracteristicasRelevantes;
        }

        /// <summary>
        /// Construtor com parâmetros
        /// </summary>
        /// <param name="documento"></param>
        /// Entidade documento a qual o valor imobiliário está relacionado
        /// <param name="numero"></param>
        /// Número da instituição cadastrada
        /// <param name="codTipoValorMobiliarioEmitido"></param>
        /// Tipo de valor mobiliário que está sendo registrado
        /// <param name="descricaoValor"></param>
        /// Descrição do valor mobiliário emitido
        /// <param name="dateEmissao"></param>
        /// Data de emissão do Valor Mobiliário
        /// <param name="dateVencimento"></param>
        /// Data de vencimento do Valor Mobiliário
        /// <param name="quantidadeValor"></param>
        /// Quantidade do Valor Mobiliário
        /// <param name="valorMobiliario"></param>
        /// Valor do Valor Mobiliário
        /// <param name="restricaoCirculacao"></param>
        /// Campo bit indicando se existe restrição para a circulação do Valor
        /// <param name="descricaoRestricaoCirculacao"></param>
        /// Descrição da restrição se houver.
        /// <param name="conversibilidade"></param>
        /// Campo bit indicando se existe condição de conversibilidade.
        /// <param name="descricaoCondicaoConversibilidade"></param>
        /// Descrição das condições que envolvem a conversibilidade.
        /// <param name="possibilidadeResgate"></param>
        /// Campo bit indicando se existe possibilidade de resgate
        /// <param name="descricaoHipoteseResgateCalculo"></param>
        /// Descrição e cálculo que envolvem o resgate.
        /// <param name="indentificacaoCaracteristicasValores"></param>
        /// Identificação das características básicas dos Valores Mobiliários Emitidos.
        /// <param name="condicoesAlteracaoDireitosAssegurados"></param>
        /// Descrição sobre as condições para alteração dos direitos assegurados aos titulares que estão representados pelo Valor Mobiliário objeto da Emissão.
        public OutrosValoresMobiliariosEmitidos(Documento documento, int numero, int codTipoValorMobiliarioEmitido
            , string descricaoValor, DateTime dateEmissao, DateTime dateVencimento, decimal quantidadeValor,
            decimal valorMobiliario, int restricaoCirculacao, string descricaoRestricaoCirculacao,
            int conversibilidade, string descricaoCondicaoConversibilidade, int possibilidadeResgate, string descricaoHipoteseResgateCalculo, string indentificacaoCaracteristicasValores,
            string condicoesAlteracaoDireitosAssegurados, string outrasCaracteristicasRelevantes, decimal valorSaldoDevedor)
        {
            // Same assignments as the shorter overload plus _valorSaldoDevedor. The holder counts
            // are still left at zero and can only be filled through their properties.
            _documento = documento;
            _numero = numero;
            _codTipoValorMobiliarioEmitido = codTipoValorMobiliarioEmitido;
            _descricaoValor = descricaoValor;
            _dateEmissao = dateEmissao;
            _dateVencimento = dateVencimento;
            _quantidadeValor = quantidadeValor;
            _valorMobiliario = valorMobiliario;
            _restricaoCirculacao = restricaoCirculacao;
            _descricaoRestricaoCirculacao = descricaoRestricaoCirculacao;
            _conversibilidade = conversibilidade;
            _descricaoCondicaoConversibilidade = descricaoCondicaoConversibilidade;
            _possibilidadeResgate = possibilidadeResgate;
            _descricaoHipoteseResgateCalculo = descricaoHipoteseResgateCalculo;
            _identificacaoCaracteristicasValores = indentificacaoCaracteristicasValores;
            _condicoesAlteracaoDireitosAssegurados = condicoesAlteracaoDireitosAssegurados;
            _outrasCaracteristicasRelevantes = outrasCaracteristicasRelevantes;
            _valorSaldoDevedor = valorSaldoDevedor;
        }
        #endregion
    }
}
