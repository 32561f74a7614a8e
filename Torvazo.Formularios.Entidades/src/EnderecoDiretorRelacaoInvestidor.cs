using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Endereço do diretor de relações com investidores ou pessoa equiparada (tabela TFREEND_DIRE_RELC_INVS).
    /// </summary>
    [Serializable]
    public class EnderecoDiretorRelacaoInvestidor : Endereco
    {
        private DiretorRelacaoInvestidorPessoaEquiparada _diretorRelacaoInvestidorPessoaEquiparada;

        /// <summary>
        /// The owner starts as an empty object, so its form and document number can be set at once.
        /// </summary>
        public EnderecoDiretorRelacaoInvestidor()
        {
            _diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();
        }

        /// <summary>
        /// O diretor de relações com investidores a que o endereço pertence. Left out of XML, since the owner lists its addresses;
        /// after deserialization the owner is set again by whoever reads the list.
        /// </summary>
        [XmlIgnore]
        public DiretorRelacaoInvestidorPessoaEquiparada DiretorRelacaoInvestidorPessoaEquiparada { get { return _diretorRelacaoInvestidorPessoaEquiparada; } set { _diretorRelacaoInvestidorPessoaEquiparada = value; } }
    }
}
