/*
 * Holds one record of other issued securities as plain strings for display, alongside a reference
 * to the matching entity object. Each string property is a plain get/set over its own backing
 * field, with no parsing or validation, so dates, quantities and amounts keep whatever text was
 * assigned. Seven free-text fields also have a read-only _Grid companion that passes the stored
 * value through ConfiguraCampoTextoGrid. That companion gives a shortened copy for grid columns,
 * while the full text stays in the main property.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class EntidadeEspelhoOutrosValoresMobiliariosEmitidos
    {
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
        /// Nothing in this class reads or writes this entity, so it and the string fields match
        /// only if the caller assigns both.
        /// </summary>
        private OutrosValoresMobiliariosEmitidos _outrosValoresMobiliariosEmitidosEntidade;
        private string _saldoDevedor;

        /// <summary>
        /// Text over 50 characters becomes its first 45 characters plus "...", 48 characters in
        /// all; anything of 50 characters or fewer comes back unchanged. Example: a 60-character
        /// description comes back as 45 characters and an ellipsis, while a 48-character one is
        /// returned whole.
        /// </summary>
        private string ConfiguraCampoTextoGrid(string texto)
        {
            // Length is read without a null check, so a backing field must hold a string, possibly
            // empty, before its _Grid property is read.
            if (texto.Length > 50)
            {
                // The cut length (45) is below the threshold (50), so values of 46 to 50
                // characters stay whole even though they are longer than the cut.
                return texto.Substring(0, 45) + "...";
            }

            return texto;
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
        /// Read-only, so change DescricaoValorMobiliario to change it; every _Grid property below
        /// follows the same pattern.
        /// </summary>
        public string DescricaoValorMobiliario_Grid
        {
            get { return ConfiguraCampoTextoGrid(_descricaoValorMobiliario); }
        }

        /// <summary>
        /// Kept as the text given; no date format is applied or checked here, and the same holds
        /// for DataVencimento.
        /// </summary>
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

        /// <summary>
        /// Quantidade and Valor are strings, so any number formatting is done by whoever assigns
        /// them.
        /// </summary>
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
        /// Assigning an entity here does not copy its values into the string properties, nor the
        /// reverse.
        /// </summary>
        public OutrosValoresMobiliariosEmitidos OutrosValoresMobiliariosEmitidosEntidade
        {
            get { return _outrosValoresMobiliariosEmitidosEntidade; }
            set { _outrosValoresMobiliariosEmitidosEntidade = value; }
        }

        /// <summary>
        /// Also held as text with no numeric conversion, and it has no shortened _Grid companion.
        /// </summary>
        public string SaldoDevedor
        {
            get { return _saldoDevedor; }
            set { _saldoDevedor = value; }
        }
    }
}
