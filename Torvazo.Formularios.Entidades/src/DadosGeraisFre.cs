/*
 * Holds the general data of a form as a fiscal-year dictionary keyed by int, plus two int codes
 * for issuer category and financial information type. The class only exposes plain get/set
 * properties, so callers may replace the dictionary or change the codes at any time.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Dados gerais do fre:
    /// Exercícios sociais, código de categoria de emissor, 
    /// código do tipo de informação financeira
    /// </summary>
    [Serializable]
    public class DadosGeraisFre
    {
        #region atributes
        /// <summary>
        /// Starts empty from the constructor. Dictionary.Add throws on a repeated key, so each int
        /// key maps to a single DatasExerciciosSociais entry.
        /// </summary>
        private Dictionary<int, DatasExerciciosSociais> _lstDatasExerciciosSociais;
        /// <summary>
        /// This field and the next are never set by the constructor, so they read 0 until a caller
        /// assigns them.
        /// </summary>
        private int _codigoCategoriaEmissor;
        private int _codigoTipoInformacaoFinanceira;
        #endregion atributes

        #region properties
        public Dictionary<int, DatasExerciciosSociais> LstDatasExerciciosSociais
        {
            get { return _lstDatasExerciciosSociais; }
            set { _lstDatasExerciciosSociais = value; }
        }

        public int CodigoCategoriaEmissor
        {
            get { return _codigoCategoriaEmissor; }
            set { _codigoCategoriaEmissor = value; }
        }

        public int CodigoTipoInformacaoFinanceira
        {
            get { return _codigoTipoInformacaoFinanceira; }
            set { _codigoTipoInformacaoFinanceira = value; }
        }
        #endregion properties

        #region constructor
        public DadosGeraisFre()
        {
            // Creating the dictionary here means a newly built object has an empty collection
            // rather than null, so callers can add entries at once.
            LstDatasExerciciosSociais = new Dictionary<int, DatasExerciciosSociais>();
        }

        #endregion constructor
    }
}
