/*
 * Holds one grid row about another issued security as plain strings, with the linked
 * OutrosValoresMobiliariosEmitidos entity kept beside them. Each read/write property stores and
 * returns its backing field unchanged. Each get-only _Grid property passes the matching long-text
 * field through ConfiguraCampoTextoGrid on every read, so the grid shows a short form while the
 * full text stays in the original property. The only order that matters is that a text field must
 * be set before its _Grid form is read.
 */
using Torvazo.Formularios.Entidades;

/// <summary>
/// Classe que identifica as Entidades com os Campos correspondentes a Grid da Interface INFORMAÇÕES SOBRE OUTROS VALORES MOBILIÁRIOS EMITIDOS
/// </summary>
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// No value is parsed or checked here: dates, amounts and counts are kept as strings exactly as
    /// assigned.
    /// </summary>
    public class EntidadeEspelhoOutrosValoresMobiliariosEmitidos2016
    {
        /// <summary>
        /// Seven of these text fields (the descriptions, conditions and characteristics) also feed
        /// a _Grid property; the rest are exposed only as they were set.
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
        /// The entity reference is stored apart from the string fields, and this class never copies
        /// values between them.
        /// </summary>
        private OutrosValoresMobiliariosEmitidos _outrosValoresMobiliariosEmitidosEntidade;
        private string _saldoDevedorEmAberto;
        private string _quantidadePessoaFisica;
        private string _quantidadePessoaJuridica;
        private string _quantidadeInvestidor;

        /// <summary>
        /// Shortens text for grid cells. Text longer than 50 characters is cut to its first 45 plus
        /// "...", so a 60-character text becomes 48 characters. Text of 50 or fewer characters
        /// comes back unchanged, so a result is never longer than 50 characters.
        /// </summary>
        private string ConfiguraCampoTextoGrid(string texto)
        {
            // Reading Length needs a non-null argument, so a null backing field makes any _Grid
            // getter throw; the field must be set before the grid reads it.
            if (texto.Length > 50)
            {
                // The cut point of 45 is below the threshold of 50, so even a 51-character text
                // shrinks to 48 characters rather than growing.
                return texto.Substring(0, 45) + "...";
            }
            else
            {
                // Covers every length from 0 up to exactly 50, including the empty string.
                return texto;
            }
        }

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
        /// Recomputed on each read from the current field, so a new DescricaoValorMobiliario shows
        /// here at once; there is no setter.
        /// </summary>
        public string DescricaoValorMobiliario_Grid
        {
            get { return ConfiguraCampoTextoGrid(_descricaoValorMobiliario); }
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
        public string SaldoDevedorEmAberto
        {
            get { return _saldoDevedorEmAberto; }
            set { _saldoDevedorEmAberto = value; }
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
            get { return ConfiguraCampoTextoGrid(_descricaoRestricao); }
        }
        public string CondicaoConversibilidadeEfeitosCapitalSocial
        {
            get { return _condicaoConversibilidadeEfeitosCapitalSocial; }
            set { _condicaoConversibilidadeEfeitosCapitalSocial = value; }
        }
        public string CondicaoConversibilidadeEfeitosCapitalSocial_Grid
        {
            get { return ConfiguraCampoTextoGrid(_condicaoConversibilidadeEfeitosCapitalSocial); }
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
            get { return ConfiguraCampoTextoGrid(_hipoteseResgateCalculoValorResgate); }
        }
        public string IdentificacaoCaracteristicasValoresMobiliariosDivida
        {
            get { return _identificacaoCaracteristicasValoresMobiliariosDivida; }
            set { _identificacaoCaracteristicasValoresMobiliariosDivida = value; }
        }
        public string IdentificacaoCaracteristicasValoresMobiliariosDivida_Grid
        {
            get { return ConfiguraCampoTextoGrid(_identificacaoCaracteristicasValoresMobiliariosDivida); }
        }
        public string CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios
        {
            get { return _condicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios; }
            set { _condicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios = value; }
        }
        public string CondicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios_Grid
        {
            get { return ConfiguraCampoTextoGrid(_condicoesParaAlteracaoDireitosAsseguradosValoresMobiliarios); }
        }
        public string OutrasCaracteristicasRelevantes
        {
            get { return _outrasCaracteristicasRelevantes; }
            set { _outrasCaracteristicasRelevantes = value; }
        }
        public string OutrasCaracteristicasRelevantes_Grid
        {
            get { return ConfiguraCampoTextoGrid(_outrasCaracteristicasRelevantes); }
        }
        /// <summary>
        /// None of the _Grid properties read this entity; it is only stored and returned through
        /// this getter and setter.
        /// </summary>
        public OutrosValoresMobiliariosEmitidos OutrosValoresMobiliariosEmitidosEntidade
        {
            get { return _outrosValoresMobiliariosEmitidosEntidade; }
            set { _outrosValoresMobiliariosEmitidosEntidade = value; }
        }

        /// <summary>
        /// The investor counts are kept as strings with no numeric check, so any assigned text
        /// reads back as given.
        /// </summary>
        public string QuantidadePessoaFisica
        {
            get { return _quantidadePessoaFisica; }
            set { _quantidadePessoaFisica = value; }
        }

        public string QuantidadePessoaJuridica
        {
            get { return _quantidadePessoaJuridica; }
            set { _quantidadePessoaJuridica = value; }
        }

        public string QuantidadeInvestidor
        {
            get { return _quantidadeInvestidor; }
            set { _quantidadeInvestidor = value; }
        }


    }
}
