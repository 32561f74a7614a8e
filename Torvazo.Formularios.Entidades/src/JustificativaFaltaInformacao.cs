/*
 * Represents a justification for missing information, tied to a document by its sequence number
 * and document type, and to a field group by a version number plus group and group-type codes. It
 * also holds the justification text and two description texts. Every constructor sets the three
 * text fields, using string.Empty where no text is passed. Numeric fields not passed stay 0, and
 * CodigoIdioma is set by no constructor.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa uma Justificativa de Falta de Informação para um determinado Documento.
    /// Mapeada para a Tabela JustificativaFaltaInformacao.
    /// </summary>
    [Serializable()]
    public class JustificativaFaltaInformacao
    {
        #region Atributos

        /// <summary>
        /// The document key is Int64, so it can exceed the int range used for the type and version
        /// fields.
        /// </summary>
        private Int64 _numeroSequencialDocumento;
        private int _codigoTipoDocumento;
        /// <summary>
        /// No constructor assigns this, so it stays 0 unless set through CodigoIdioma.
        /// </summary>
        private int _codigoIdioma;
        private int _numeroVersaoGrupoQuadroCampo;
        private Int64 _codigoGrupoQuadroCampo;
        /// <summary>
        /// Int64 here, while the six- and eight-argument constructors take int for it, so values
        /// passed that way are limited to the int range.
        /// </summary>
        private Int64 _codigoTipoGrupoQuadroCampo;
        private string _descJustificativaFaltaInfo;
        private string _descricaoGrupoCampo;
        private string _descricaoTipoGrupoCampo;

        #endregion Atributos
        #region Construtores

        /// <summary>
        /// Construtor default
        /// </summary>
        public JustificativaFaltaInformacao()
        {
            // Only the strings are initialised; the numeric key fields of a default instance are
            // all 0.
            this._descJustificativaFaltaInfo = string.Empty;
            this._descricaoGrupoCampo = string.Empty;
            this._descricaoTipoGrupoCampo = string.Empty; 
        }

        /// <summary>
        /// Construtor que propaga NumeroSequencialDocumento
        /// </summary>
        /// <param name="numeroSequencialDocumento">identificador do Documento a que esta justificativa está atrelada</param>
        public JustificativaFaltaInformacao(Int64 numeroSequencialDocumento)
        {
            // Only the document link is set. The group codes and version stay 0 until assigned, so
            // such an instance does not yet point to any field group.
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._descJustificativaFaltaInfo = string.Empty;
            this._descricaoGrupoCampo = string.Empty;
            this._descricaoTipoGrupoCampo = string.Empty; 
        }

        /// <summary>
        /// Leaves both description texts empty and CodigoIdioma at 0; the int
        /// codigoTipoGrupoQuadroCampo widens to the Int64 field.
        /// </summary>
        public JustificativaFaltaInformacao(Int64 numeroSequencialDocumento, int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, Int64 codigoGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo, string descJustificativaFaltaInfo)
        {
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._codigoTipoDocumento = codigoTipoDocumento;
            this._numeroVersaoGrupoQuadroCampo = numeroVersaoGrupoQuadroCampo;
            this._codigoGrupoQuadroCampo = codigoGrupoQuadroCampo;
            this._codigoTipoGrupoQuadroCampo = codigoTipoGrupoQuadroCampo;
            this._descJustificativaFaltaInfo = descJustificativaFaltaInfo;
            this._descricaoGrupoCampo = string.Empty;
            this._descricaoTipoGrupoCampo = string.Empty; 
            
        }

        /// <summary>
        /// The last two arguments fill DescricaoGrupoCampo and DescricaoTipoGrupoCampo despite
        /// their GrupoQuadroCampo names; a null passed there is kept as null.
        /// </summary>
        public JustificativaFaltaInformacao(Int64 numeroSequencialDocumento, int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, Int64 codigoGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo, string descJustificativaFaltaInfo, string descricaoGrupoQuadroCampo, string descricaoTipoGrupoQuadroCampo)
        {
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._codigoTipoDocumento = codigoTipoDocumento;
            this._numeroVersaoGrupoQuadroCampo = numeroVersaoGrupoQuadroCampo;
            this._codigoGrupoQuadroCampo = codigoGrupoQuadroCampo;
            this._codigoTipoGrupoQuadroCampo = codigoTipoGrupoQuadroCampo;
            this._descJustificativaFaltaInfo = descJustificativaFaltaInfo;
            this._descricaoGrupoCampo = descricaoGrupoQuadroCampo;
            this._descricaoTipoGrupoCampo = descricaoTipoGrupoQuadroCampo;

        }

        #endregion Construtores

        #region Propriedades

        public Int64 NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        public int CodigoTipoDocumento
        {
            get { return _codigoTipoDocumento; }
            set { _codigoTipoDocumento = value; }
        }

        public int NumeroVersaoGrupoQuadroCampo
        {
            get { return _numeroVersaoGrupoQuadroCampo; }
            set { _numeroVersaoGrupoQuadroCampo = value; }
        }

        public Int64 CodigoGrupoQuadroCampo
        {
            get { return _codigoGrupoQuadroCampo; }
            set { _codigoGrupoQuadroCampo = value; }
        }

        /// <summary>
        /// Settable beyond the int range here, unlike through the constructors.
        /// </summary>
        public Int64 CodigoTipoGrupoQuadroCampo
        {
            get { return _codigoTipoGrupoQuadroCampo; }
            set { _codigoTipoGrupoQuadroCampo = value; }
        }

        public string DescricaoGrupoCampo
        {
            get { return _descricaoGrupoCampo; }
            set { _descricaoGrupoCampo = value; }
        }
       
        public string DescricaoTipoGrupoCampo
        {
            get { return _descricaoTipoGrupoCampo; }
            set { _descricaoTipoGrupoCampo = value; }
        }

        public string DescJustificativaFaltaInfo
        {
            get { return _descJustificativaFaltaInfo; }
            set { _descJustificativaFaltaInfo = value; }
        }

        public int CodigoIdioma
        {
            get { return _codigoIdioma; }
            set { _codigoIdioma = value; }
        }
        #endregion Propriedades
    }
}
