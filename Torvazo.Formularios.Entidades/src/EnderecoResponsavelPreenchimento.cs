using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Endereço do responsável pelo preenchimento do formulário cadastral, com o nome do contato.
    /// </summary>
    [Serializable]
    public class EnderecoResponsavelPreenchimento : Endereco
    {
        private FormularioCadastral _formularioCadastral;
        private string _nomeContatoSede;

        /// <summary>
        /// The form starts as an empty object, so its document number can be set at once.
        /// </summary>
        public EnderecoResponsavelPreenchimento()
        {
            _formularioCadastral = new FormularioCadastral();
            _nomeContatoSede = string.Empty;
        }

        /// <summary>
        /// Formulário cadastral (documento) a que o endereço pertence
        /// </summary>
        public FormularioCadastral FormularioCadastral { get { return _formularioCadastral; } set { _formularioCadastral = value; } }

        /// <summary>
        /// Nome do contato
        /// </summary>
        public string NomeContatoSede { get { return _nomeContatoSede; } set { _nomeContatoSede = value; } }
    }
}
