/*
 * Holds the fields of one issued-security record as strings, plus a linked TitulosEmitidosExterior
 * object. Each long descriptive field has a read/write property and a read-only companion ending
 * in _Grid. The companion passes the same backing field through ConfiguraCampoTextoGrid, so a grid
 * column can show shortened text while the full text stays available. The _Grid values are
 * computed on every read and never stored, so they always follow the latest setter call. No setter
 * validates, parses or trims its input.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    using Torvazo.Formularios.Entidades;

    public class EntidadeEspelhoTitulosEmitidos
    {
        #region Atributos

        /// <summary>
        /// Dates, quantities, amounts and balances are all kept as text. No field is converted to a
        /// number or date here, so formatting is whatever the caller assigned.
        /// </summary>
        private string _valorMobiliario;

        private string _descricaoValorMobiliario;

        private string _dataEmissao;

        private string _dataVencimento;

        private string _quantidade;

        private string _valor;

        private string _restricaoCirculacao;

        private string _conversibilidade;

        private string _descricaoRestricao;

        private string _condicaoConversibilidadeEfeitosCapitalSocial;

        private string _possibilidadeResgate;

        private string _hipoteseResgateCalculoValorResgate;

        private string _identificacaoCaracteristicasValoresMobiliariosDivida;

        private string _condicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios;

        private string _outrasCaracteristicasRelevantes;

        /// <summary>
        /// This is the only field not held as a string, and it has no _Grid companion.
        /// </summary>
        private TitulosEmitidosExterior _titulosEmitidosNoExteriorEntidade;

        private string _saldoDevedorEmAberto;
        #endregion

        #region Private Methods

        /// <summary>
        /// Shortens text for grid cells: anything longer than 50 characters becomes its first 45
        /// characters plus "...", so a 60-character description shows as 48 characters. Texts of 46
        /// to 50 characters pass through unchanged, so every result is at most 50 characters long.
        /// The argument must not be null, because Length is read before any check. A _Grid property
        /// read while its field is unset therefore throws NullReferenceException.
        /// </summary>
        private string ConfiguraCampoTextoGrid(string texto)
        {
            // The comparison is strict, so a text of exactly 50 characters is returned whole.
            if (texto.Length > 50)
            {
                return texto.Substring(0, 45) + "...";
            }
            else
            {
                return texto;
            }
        }
        #endregion

        #region Propriedades

        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        public string DescricaoValorMobiliario
        {
            get { return _descricaoValorMobiliario; }
            set { _descricaoValorMobiliario = value; }
        }

        /// <summary>
        /// This is a read-only view of the same field as DescricaoValorMobiliario. Values are
        /// assigned through that property, and this one reflects them on its next read.
        /// </summary>
        public string DescricaoValorMobiliario_Grid
        {
            get
            {
                return ConfiguraCampoTextoGrid(_descricaoValorMobiliario);
            }
        }

        public string DataEmissao
        {
            get { return _dataEmissao; }
            set { _dataEmissao = value; }
        }

        public string DataVencimento
        {
            get { return _dataVencimento; }
            set { _dataVencimento = value; }
        }

        public string Quantidade
        {
            get { return _quantidade; }
            set { _quantidade = value; }
        }

        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        public string RestricaoCirculacao
        {
            get { return _restricaoCirculacao; }
            set { _restricaoCirculacao = value; }
        }

        public string Conversibilidade
        {
            get { return _conversibilidade; }
            set { _conversibilidade = value; }
        }

        public string DescricaoRestricao
        {
            get { return _descricaoRestricao; }
            set { _descricaoRestricao = value; }
        }

        public string DescricaoRestricao_Grid
        {
            get
            {
                return ConfiguraCampoTextoGrid(_descricaoRestricao);
            }
        }

        public string CondicaoConversibilidadeEfeitosCapitalSocial
        {
            get { return _condicaoConversibilidadeEfeitosCapitalSocial; }
            set { _condicaoConversibilidadeEfeitosCapitalSocial = value; }
        }

        public string CondicaoConversibilidadeEfeitosCapitalSocial_Grid
        {
            get {
                // This follows the same pattern as the other _Grid properties: nothing is cached,
                // and the truncation is recomputed from the current field value.
                return ConfiguraCampoTextoGrid(_condicaoConversibilidadeEfeitosCapitalSocial);
            }
        }

        public string PossibilidadeResgate
        {
            get { return _possibilidadeResgate; }
            set { _possibilidadeResgate = value; }
        }

        public string HipoteseResgateCalculoValorResgate
        {
            get { return _hipoteseResgateCalculoValorResgate; }
            set { _hipoteseResgateCalculoValorResgate = value; }
        }

        public string HipoteseResgateCalculoValorResgate_Grid
        {
            get
            {
                return ConfiguraCampoTextoGrid(_hipoteseResgateCalculoValorResgate);
            }
        }

        public string IdentificacaoCaracteristicasValoresMobiliariosDivida
        {
            get { return _identificacaoCaracteristicasValoresMobiliariosDivida; }
            set { _identificacaoCaracteristicasValoresMobiliariosDivida = value; }
        }

        public string IdentificacaoCaracteristicasValoresMobiliariosDivida_Grid
        {
            get
            {
                return ConfiguraCampoTextoGrid(_identificacaoCaracteristicasValoresMobiliariosDivida);
            }
        }

        public string CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios
        {
            get { return _condicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios; }
            set { _condicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios = value; }
        }

        public string CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios_Grid
        {
            get
            {
                return ConfiguraCampoTextoGrid(_condicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios);
            }
        }

        public string OutrasCaracteristicasRelevantes
        {
            get { return _outrasCaracteristicasRelevantes; }
            set { _outrasCaracteristicasRelevantes = value; }
        }

        public string OutrasCaracteristicasRelevantes_Grid
        {
            get
            {
                return ConfiguraCampoTextoGrid(_outrasCaracteristicasRelevantes);
            }
        }

        public TitulosEmitidosExterior TitulosEmitidosNoExteriorEntidade
        {
            get { return _titulosEmitidosNoExteriorEntidade; }
            set { _titulosEmitidosNoExteriorEntidade = value; }
        }

        /// <summary>
        /// The balance is kept as text like the other amounts and has no _Grid form, so callers
        /// always get it in full.
        /// </summary>
        public string SaldoDevedorEmAberto
        {
            get { return _saldoDevedorEmAberto; }
            set { _saldoDevedorEmAberto = value; }
        }


        #endregion
    }
}
