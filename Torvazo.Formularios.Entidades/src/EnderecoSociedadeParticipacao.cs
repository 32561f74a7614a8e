using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Liga um endereço a uma sociedade em que o emissor tem participação, no documento do
    /// formulário cadastral.
    /// </summary>
    [Serializable]
    public class EnderecoSociedadeParticipacao
    {
        private FormularioCadastral _formularioCadastral;
        private Endereco _endereco;

        /// <summary>
        /// Both related objects start as new empty instances.
        /// </summary>
        public EnderecoSociedadeParticipacao()
        {
            _formularioCadastral = new FormularioCadastral();
            _endereco = new Endereco();
        }

        /// <summary>
        /// Formulário cadastral (documento) a que o endereço pertence
        /// </summary>
        public FormularioCadastral FormularioCadastral { get { return _formularioCadastral; } set { _formularioCadastral = value; } }

        /// <summary>
        /// Endereço da sociedade
        /// </summary>
        public Endereco Endereco { get { return _endereco; } set { _endereco = value; } }
    }
}
