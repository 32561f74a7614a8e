/*
 * Pairs a PagamentoProventoDinheiroDemonstracaoFinanceira entity with seven string values, each
 * behind a plain get/set property.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    public class ProventoDinheiroEspelho
    {
        /// <summary>
        /// The text fields start as null and keep whatever string a caller assigns, so dates and
        /// amounts keep the caller's own formatting.
        /// </summary>
        private string _evento;
        private string _dataAprovacao;
        private string _provento;
        private string _dataInicioPagamento;
        private string _especieAcao;
        private string _classeAcao;
        private string _valorProventoAcao;

        /// <summary>
        /// Assigning Entidade fills none of the string fields, and changing them never updates the
        /// entity, so the caller keeps both in step.
        /// </summary>
        private PagamentoProventoDinheiroDemonstracaoFinanceira _entidade;
        public PagamentoProventoDinheiroDemonstracaoFinanceira Entidade
        {
            get { return _entidade; }
            set { _entidade = value; }
        }
        public string Evento
        {
            get { return _evento; }
            set { _evento = value; }
        }
        public string DataAprovacao
        {
            get { return _dataAprovacao; }
            set { _dataAprovacao = value; }
        }
        public string Provento
        {
            get { return _provento; }
            set { _provento = value; }
        }
        public string DataInicioPagamento
        {
            get { return _dataInicioPagamento; }
            set { _dataInicioPagamento = value; }
        }
        public string EspecieAcao
        {
            get { return _especieAcao; }
            set { _especieAcao = value; }
        }
        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }
        /// <summary>
        /// The amount is stored as text, so no numeric format or range is checked.
        /// </summary>
        public string ValorProventoAcao
        {
            get { return _valorProventoAcao; }
            set { _valorProventoAcao = value; }
        }
    }
}
