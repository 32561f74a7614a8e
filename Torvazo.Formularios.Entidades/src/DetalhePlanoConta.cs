using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa os detalhes de Plano de Conta.
    /// </summary>
    [Serializable()]
    public class DetalhePlanoConta
    {
        /// <summary>
        /// Idioma
        /// </summary>
        private Idioma _idioma;

        /// <summary>
        /// PlanoConta a qual este conta se refere
        /// </summary>
        private PlanoConta _planoConta;

        /// <summary>
        /// Descrição da conta
        /// </summary>
        private string _descricaoConta;

        /// <summary>
        /// Language and chart of accounts start as empty objects and the description as empty, so
        /// nothing is null until a caller sets it.
        /// </summary>
        public DetalhePlanoConta()
        {
            _idioma = new Idioma();
            _planoConta = new PlanoConta();
            _descricaoConta = String.Empty;
        }

        /// <summary>
        /// Construtor da classe Detalhe de Plano de Conta
        /// </summary>
        public DetalhePlanoConta(Idioma idioma,
                              PlanoConta planoConta,
                              string descricaoConta)
        {
            // Arguments are stored as given, without null checks or copies, so the caller's Idioma
            // and PlanoConta instances are shared.
            _idioma = idioma;
            _planoConta = planoConta;
            _descricaoConta = descricaoConta;
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_idioma"
        /// </summary>
        public Idioma Idioma
        {
            get
            {
                return _idioma;
            }
            set
            {
                _idioma = value;
            }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_planoConta"
        /// </summary>
        public PlanoConta PlanoConta
        {
            get
            {
                return _planoConta;
            }
            set
            {
                _planoConta = value;
            }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_descricaoConta"
        /// </summary>
        public string DescricaoConta
        {
            get
            {
                return _descricaoConta;
            }
            set
            {
                _descricaoConta = value;
            }
        }
    }
}
