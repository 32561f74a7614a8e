using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Groups the address type and subtype, each as a domain option.
    /// </summary>
    [Serializable()]
    public class EnderecoDominio
    {
        /// <summary>
        /// Tipo do endereço da pessoa. (Empresa/Filial/Agência/Outros)
        /// - EnderecoPessoa/TipoEndereco
        /// </summary>
        private DetalheDominio _tipoEndereco;

        /// <summary>
        /// Sub-Tipo do endereço da pessoa. (Bairro/Cidade/CEP/UF/País/Loteamento/Outros)
        /// - EnderecoPessoa/SubTipoEndereco
        /// </summary>
        private DetalheDominio _subTipoEndereco;

        /// <summary>
        /// Both options start as empty DetalheDominio objects so their members can be read before
        /// they are filled.
        /// </summary>
        public EnderecoDominio()
        {
            _tipoEndereco = new DetalheDominio();
            _subTipoEndereco = new DetalheDominio();
        }

        /// <summary>
        /// Tipo do endereço da pessoa. (Empresa/Filial/Agência/Outros)
        /// - EnderecoPessoa/TipoEndereco
        /// </summary>
        public DetalheDominio TipoEndereco
        {
            get
            {
                return _tipoEndereco;
            }
            set
            {
                // Null is accepted and replaces the default instance.
                _tipoEndereco = value;
            }
        }

        /// <summary>
        /// Sub-Tipo do endereço da pessoa. (Bairro/Cidade/CEP/UF/País/Loteamento/Outros)
        /// - EnderecoPessoa/SubTipoEndereco
        /// </summary>
        public DetalheDominio SubTipoEndereco
        {
            get
            {
                return _subTipoEndereco;
            }
            set
            {
                _subTipoEndereco = value;
            }
        }
    }
}
