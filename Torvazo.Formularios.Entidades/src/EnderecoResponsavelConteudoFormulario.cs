/*
 * Links a ResponsavelConteudoFormulario to an Endereco and tags the link with an address type code
 * and a subtype code. The default constructor gives the instance its own new objects on both
 * sides, with both codes at 0. The four-argument constructor stores the given objects and codes
 * unchecked.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Entidade que representa o relacionamento intenso entre
    /// ResponsavelConteudoFormulario e Endeco
    /// </summary>
    [Serializable]
    public class EnderecoResponsavelConteudoFormulario
    {
        #region attributos
        private ResponsavelConteudoFormulario _responsavelConteudoFormulario;
        private Endereco _endereco;
        private int _codTipoEndereco;
        private int _codSubTipoEndereco; 
        #endregion

        #region propriedades

        public ResponsavelConteudoFormulario ResponsavelConteudoFormulario
        {
            get { return _responsavelConteudoFormulario; }
            set { _responsavelConteudoFormulario = value; }
        }

        public Endereco Endereco
        {
            get { return _endereco; }
            set { _endereco = value; }
        }

        public int CodTipoEndereco
        {
            get { return _codTipoEndereco; }
            set { _codTipoEndereco = value; }
        }

        public int CodSubTipoEndereco
        {
            get { return _codSubTipoEndereco; }
            set { _codSubTipoEndereco = value; }
        }
        #endregion

        #region construtores

        public EnderecoResponsavelConteudoFormulario()
        {
            // Each default-built instance gets fresh objects on both sides, unrelated to any other
            // instance. Linking to existing ones requires the setters or the four-argument
            // constructor.
            this.ResponsavelConteudoFormulario = new ResponsavelConteudoFormulario();
            this.Endereco = new Endereco();
            // Both codes start at 0, which is also the int default.
            this.CodTipoEndereco = 0;
            this.CodSubTipoEndereco = 0;
        }

        public EnderecoResponsavelConteudoFormulario(ResponsavelConteudoFormulario responsavelConteudoFormulario, Endereco endereco, int codTipoEndereco, int codSubTipoEndereco)
        {
            // Arguments are stored as given with no null checks, so passing null leaves that
            // property null.
            this.ResponsavelConteudoFormulario = responsavelConteudoFormulario;
            this.Endereco = endereco;
            this.CodTipoEndereco = codTipoEndereco;
            this.CodSubTipoEndereco = codSubTipoEndereco;
        }

        #endregion
    }
}
