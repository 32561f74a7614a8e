/*
 * Holds one related-party transaction as plain text values, next to a TransacaoComParteRelacionada
 * entity, a registered Pessoa and a related person's name. Every member is a public read/write
 * property with no validation, conversion or events, so callers fill it and read it back in any
 * order.
 */
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    internal class TransacaoComParteRelacionadaEspelhoNovo
    {
        #region [ Atributos ]

        private string _dataTransacao;
        private string _objetoContratado;
        private string _montanteEnvolvidoNegocio;
        private string _saldoExistente;
        private string _montanteCorrespondente;
        private string _garantiasSegurosRelacionados;
        private string _talRelacaoEUmEmprestimoOuOutroTipoDeDivida;
        private string _taxaJurosCobrada;
        private string _posicaoContratualDoEmissor;
        private string _especificar;
        /// <summary>
        /// Stored on its own: nothing in this class copies between the entity and the string
        /// properties, so setting Entidade leaves them unchanged, and the reverse.
        /// </summary>
        private TransacaoComParteRelacionada _entidade;
        /// <summary>
        /// Auto-property with no declared backing field, unlike the properties below; it starts
        /// null until a caller assigns it.
        /// </summary>
        public Pessoa PessoaCadastrada { get; set; }

        public string NomePessoaRelacionada { get; set; }

        #endregion

        #region [ Propriedades ]

        public TransacaoComParteRelacionada Entidade
        {
            get { return _entidade; }
            set { _entidade = value; }
        }

        /// <summary>
        /// Kept as a string and never parsed here, so any text, an empty string or null is accepted
        /// as the date.
        /// </summary>
        public string DataTransacao
        {
            get { return _dataTransacao; }
            set { _dataTransacao = value; }
        }

        public string ObjetoContratado
        {
            get { return _objetoContratado; }
            set { _objetoContratado = value; }
        }

        /// <summary>
        /// The amounts, like the rate below, are text, and no numeric check or formatting happens
        /// in this class.
        /// </summary>
        public string MontanteEnvolvidoNegocio
        {
            get { return _montanteEnvolvidoNegocio; }
            set { _montanteEnvolvidoNegocio = value; }
        }

        public string SaldoExistente
        {
            get { return _saldoExistente; }
            set { _saldoExistente = value; }
        }

        public string MontanteCorrespondente
        {
            get { return _montanteCorrespondente; }
            set { _montanteCorrespondente = value; }
        }

        public string GarantiasSegurosRelacionados
        {
            get { return _garantiasSegurosRelacionados; }
            set { _garantiasSegurosRelacionados = value; }
        }

        public string TalRelacaoEUmEmprestimoOuOutroTipoDeDivida
        {
            get { return _talRelacaoEUmEmprestimoOuOutroTipoDeDivida; }
            set { _talRelacaoEUmEmprestimoOuOutroTipoDeDivida = value; }
        }

        public string TaxaJurosCobrada
        {
            get { return _taxaJurosCobrada; }
            set { _taxaJurosCobrada = value; }
        }

        public string PosicaoContratualDoEmissor
        {
            get { return _posicaoContratualDoEmissor; }
            set { _posicaoContratualDoEmissor = value; }
        }

        public string Especificar
        {
            get { return _especificar; }
            set { _especificar = value; }
        }

        #endregion
    }
}
