using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Endereço da sede da empresa do formulário cadastral (tabela TFREEND_SEDE), com o nome do
    /// contato na sede.
    /// </summary>
    [Serializable]
    public class EnderecoSede : Endereco
    {
        private FormularioCadastral _formularioCadastral;
        private string _nomeContatoSede;

        /// <summary>
        /// The form starts as an empty object, so its document number can be set at once.
        /// </summary>
        public EnderecoSede()
        {
            _formularioCadastral = new FormularioCadastral();
            _nomeContatoSede = string.Empty;
        }

        /// <summary>
        /// Formulário cadastral (documento) a que o endereço pertence
        /// </summary>
        public FormularioCadastral FormularioCadastral { get { return _formularioCadastral; } set { _formularioCadastral = value; } }

        /// <summary>
        /// Nome do contato na sede
        /// </summary>
        public string NomeContatoSede { get { return _nomeContatoSede; } set { _nomeContatoSede = value; } }
    }
}
