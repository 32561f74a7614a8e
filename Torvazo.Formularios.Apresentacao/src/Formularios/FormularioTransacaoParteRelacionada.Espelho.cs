/*
 * Holds nine text values and one TransacaoComParteRelacionada reference in plain get/set
 * properties. The class never copies data between the texts and that object, so callers must fill
 * and read both sides themselves.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// The class has no access modifier, so it is internal and visible only inside this assembly.
    /// </summary>
    class TransacaoComParteRelacionadaEspelho
    {
        private string _nomeParteRelacionada;
        public string NomeParteRelacionada
        {
            get { return _nomeParteRelacionada; }
            set { _nomeParteRelacionada = value; }
        }

        /// <summary>
        /// The date is kept as text and is never parsed or checked, so any string, empty or null,
        /// is accepted.
        /// </summary>
        private string _dataTransacao;
        public string DataTransacao
        {
            get { return _dataTransacao; }
            set { _dataTransacao = value; }
        }

        private string _objetoContratado;
        public string ObjetoContratado
        {
            get { return _objetoContratado; }
            set { _objetoContratado = value; }
        }

        /// <summary>
        /// Amounts, the balance and the interest rate are stored as raw text, with no numeric
        /// conversion here.
        /// </summary>
        private string _montanteEnvolvidoNegocio;
        public string MontanteEnvolvidoNegocio
        {
            get { return _montanteEnvolvidoNegocio; }
            set { _montanteEnvolvidoNegocio = value; }
        }

        private string _saldoExistente;
        public string SaldoExistente
        {
            get { return _saldoExistente; }
            set { _saldoExistente = value; }
        }

        private string _montanteCorrespondente;
        public string MontanteCorrespondente
        {
            get { return _montanteCorrespondente; }
            set { _montanteCorrespondente = value; }
        }

        private string _garantiasSegurosRelacionados;
        public string GarantiasSegurosRelacionados
        {
            get { return _garantiasSegurosRelacionados; }
            set { _garantiasSegurosRelacionados = value; }
        }

        /// <summary>
        /// Stored as a string rather than a bool, so any text can be set.
        /// </summary>
        private string _talRelacaoEUmEmprestimoOuOutroTipoDeDivida;
        public string TalRelacaoEUmEmprestimoOuOutroTipoDeDivida
        {
            get { return _talRelacaoEUmEmprestimoOuOutroTipoDeDivida; }
            set { _talRelacaoEUmEmprestimoOuOutroTipoDeDivida = value; }
        }

        private string _taxaJurosCobrada;
        public string TaxaJurosCobrada
        {
            get { return _taxaJurosCobrada; }
            set { _taxaJurosCobrada = value; }
        }

        /// <summary>
        /// May be null; setting it leaves the text properties unchanged, and setting them leaves it
        /// unchanged.
        /// </summary>
        private TransacaoComParteRelacionada _entidade;
        public TransacaoComParteRelacionada Entidade
        {
            get { return _entidade; }
            set { _entidade = value; }
        }
    }
}
