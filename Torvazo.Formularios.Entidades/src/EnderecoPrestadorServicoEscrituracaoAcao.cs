using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Endereço do prestador de serviço de escrituração de ações, com o nome do contato.
    /// </summary>
    [Serializable]
    public class EnderecoPrestadorServicoEscrituracaoAcao : Endereco
    {
        private PrestadorServicoEscrituracaoAcao _prestadorServicoEscrituracaoAcao;
        private string _nomeContatoPrestadorServicoEscrituracaoAcao;

        /// <summary>
        /// The owner starts as an empty object, so its form and document number can be set at once.
        /// </summary>
        public EnderecoPrestadorServicoEscrituracaoAcao()
        {
            _prestadorServicoEscrituracaoAcao = new PrestadorServicoEscrituracaoAcao();
            _nomeContatoPrestadorServicoEscrituracaoAcao = string.Empty;
        }

        /// <summary>
        /// O prestador a que o endereço pertence. Left out of XML, since the owner lists its
        /// addresses; after deserialization the owner is set again by whoever reads the list.
        /// </summary>
        [XmlIgnore]
        public PrestadorServicoEscrituracaoAcao PrestadorServicoEscrituracaoAcao { get { return _prestadorServicoEscrituracaoAcao; } set { _prestadorServicoEscrituracaoAcao = value; } }

        /// <summary>
        /// Nome do contato no prestador
        /// </summary>
        public string NomeContatoPrestadorServicoEscrituracaoAcao { get { return _nomeContatoPrestadorServicoEscrituracaoAcao; } set { _nomeContatoPrestadorServicoEscrituracaoAcao = value; } }
    }
}
