/*
 * Groups nine text tags for the controls of a proceeding entry screen, plus a field group code, in
 * a small value type. Every setter turns null into String.Empty. The constructor, however, stores
 * its arguments unchanged, and default(TagsControlesProcedimentoRespectivo) leaves every field
 * null, so getters can still return null.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// As a struct it is copied on assignment, so setting a property on a copy leaves the original
    /// unchanged. Setting a property directly on a struct returned by another property is a compile
    /// error.
    /// </summary>
    public struct TagsControlesProcedimentoRespectivo
    {
        private String _tagLblTipoProcesso;
        private String _tagLblParteNoProcessoJudicial;
        private String _tagLblEspecieProcesso;
        private String _tagBttSalvar;
        private String _tagLblValorProvisionado;
        private String _tagLblValorEnvolvido;
        private String _tagLblDescricaoMotivo;
        private String _tagLblPercentagemTotalRelacaoPL;
        private String _codigoGrupoQuadroCampo;

        public String TagLblTipoProcesso 
        {
            get { return _tagLblTipoProcesso; }
            set
            {
                // Null is normalized before storing, so after TagLblTipoProcesso = null the getter
                // returns "" instead of null.
                if (value == null) value = String.Empty;
                _tagLblTipoProcesso = value;
     
            }
        }
        public String TagLblParteNoProcessoJudicial
        {
            get { return _tagLblParteNoProcessoJudicial; }
            set
            {
                if (value == null) value = String.Empty;
                _tagLblParteNoProcessoJudicial = value;
            }
        }
        public String TagLblEspecieProcesso 
        { 
            get { return _tagLblEspecieProcesso; }
            set
            {
                if (value == null) value = String.Empty;
                _tagLblEspecieProcesso = value;
            }
        }
        public String TagBttSalvar 
        { 
            get { return _tagBttSalvar; } 
            set
            {
                if (value == null) value = String.Empty;
                _tagBttSalvar = value;
            }
        }
        public String TagLblValorProvisionado
        {
            get { return _tagLblValorProvisionado; }
            set
            {
                if (value == null) value = String.Empty;
                _tagLblValorProvisionado = value;
            }
        }
        public String TagLblValorEnvolvido 
        {
            get { return _tagLblValorEnvolvido; }
            set
            {
                if (value == null) value = String.Empty;
                _tagLblValorEnvolvido = value;
            }
        }
        public String TagLblDescricaoMotivo
        {
            get { return _tagLblDescricaoMotivo; }
            set
            {
                if (value == null) value = String.Empty;
                _tagLblDescricaoMotivo = value;
            }
        }
        public String TagLblPercentagemTotalRelacaoPL 
        { 
            get { return _tagLblPercentagemTotalRelacaoPL; }
            set
            {
                if (value == null) value = String.Empty;
                _tagLblPercentagemTotalRelacaoPL = value;
            }
        }
        /// <summary>
        /// Follows the same null-to-empty rule as the tag properties even though it holds a group
        /// code rather than a tag.
        /// </summary>
        public String CodigoGrupoQuadroCampo 
        { 
            get { return _codigoGrupoQuadroCampo; }
            set
            {
                if (value == null) value = String.Empty;
                _codigoGrupoQuadroCampo = value;
            }        
        }


        /// <summary>
        /// Assigns fields directly and bypasses the setters, so a null argument such as
        /// tagBttSalvar stays null and TagBttSalvar returns null until the property is set again.
        /// </summary>
        public TagsControlesProcedimentoRespectivo(String tagLblTipoProcesso, String tagLblParteNoProcessoJudicial, String tagLblEspecieProcesso, String tagBttSalvar,
            String tagLblValorProvisionado, String tagLblValorEnvolvido, String tagLblDescricaoMotivo, String tagLblPercentagemTotalRelacaoPL, String codigoGrupoQuadroCampo)
        {
            _tagLblTipoProcesso = tagLblTipoProcesso;
            _tagLblParteNoProcessoJudicial = tagLblParteNoProcessoJudicial;
            _tagLblEspecieProcesso = tagLblEspecieProcesso;
            _tagBttSalvar = tagBttSalvar;
            _tagLblValorProvisionado = tagLblValorProvisionado;
            _tagLblValorEnvolvido = tagLblValorEnvolvido;
            _tagLblDescricaoMotivo = tagLblDescricaoMotivo;
            _tagLblPercentagemTotalRelacaoPL = tagLblPercentagemTotalRelacaoPL;
            _codigoGrupoQuadroCampo = codigoGrupoQuadroCampo;
        }
    }    
}
