/*
 * A plain holder of four strings and one ModificacaoCarteiraCreditoVinculado reference, each
 * behind a getter and setter. There is no constructor and no initializer, so every field starts
 * null. That includes Valor, which keeps its value as text rather than as a number. Unlike the
 * persisted entities in this namespace, it carries no [Serializable] attribute.
 */
namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    ///   (RCVM 01_14) – MODIFICAÇÃO DE CARTEIRA DE CRÉDITO
    /// </summary>
    public class EntidadeEspelhoModificacaoCarteira
    {
        private string _evento;

        public string Evento
        {
            get { return _evento; }
            set { _evento = value; }
        }

        private string _descricaoOutroEvento;

        public string DescricaoOutroEvento
        {
            get { return _descricaoOutroEvento; }
            set { _descricaoOutroEvento = value; }
        }

        private string _valor;

        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        private string _justificativa;

        public string Justificativa
        {
            get { return _justificativa; }
            set { _justificativa = value; }
        }

        private ModificacaoCarteiraCreditoVinculado _modificacaoCarteiraCreditoVinculado;

        public ModificacaoCarteiraCreditoVinculado ModificacaoCarteiraCreditoVinculado
        {
            get { return _modificacaoCarteiraCreditoVinculado; }
            set { _modificacaoCarteiraCreditoVinculado = value; }
        }        
    }
}
