/*
 * Bundles, as a value type, string tags for two labels and a save button plus a field-group code.
 * Each property setter turns null into string.Empty. The constructor writes the fields directly
 * and bypasses that, so null arguments stay null, and default(TagsControlesResponsavelConteudo)
 * also has all four fields null.
 */
namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Being a struct, it is copied on assignment, so setting a property on a copy leaves the
    /// original unchanged.
    /// </summary>
    public struct TagsControlesResponsavelConteudo
    {
        private string _tagLblNomeResponsavel;
        private string _tagLblDescricaoCargo;
        private string _tagBttSalvar;
        private string _codigoGrupoQuadroCampo;

        public string TagLblNomeResponsavel
        {
            get
            {
                return this._tagLblNomeResponsavel;
            }
            set
            {
                // Replacing null with empty means the getter returns non-null text after any set
                // through the property.
                if (value == null) value = string.Empty;
                this._tagLblNomeResponsavel = value;
            }
        }

        public string TagLblDescricaoCargo
        {
            get
            {
                return this._tagLblDescricaoCargo;
            }
            set
            {
                if (value == null) value = string.Empty;
                this._tagLblDescricaoCargo = value;
            }
        }

        public string TagBttSalvar
        {
            get
            {
                return this._tagBttSalvar;
            }
            set
            {
                if (value == null) value = string.Empty;
                this._tagBttSalvar = value;
            }
        }

        public string CodigoGrupoQuadroCampo
        {
            get
            {
                return this._codigoGrupoQuadroCampo;
            }
            set
            {
                if (value == null) value = string.Empty;
                this._codigoGrupoQuadroCampo = value;
            }
        }

        public TagsControlesResponsavelConteudo(string tagLblNomeResponsavel, string tagLblDescricaoCargo, string tagBttSalvar, string codigoGrupoQuadroCampo)
        {
            this._tagBttSalvar = tagBttSalvar;
            this._tagLblDescricaoCargo = tagLblDescricaoCargo;
            this._tagLblNomeResponsavel = tagLblNomeResponsavel;
            this._codigoGrupoQuadroCampo = codigoGrupoQuadroCampo;
        }
    }
}
