/*
 * Holds a registration form together with its list of attached documents as one serializable unit.
 * Both parts are read-write properties and can be replaced after construction.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class AlteracaoCadastro
    {
        #region Variaveis privadas

        private FormularioCadastral _formularioCadastral;
        private List<AnexoDocumento> _anexosDocumento;

        #endregion

        #region Construtores

        public AlteracaoCadastro()
        {
            // The parameterless constructor never leaves either part null, so callers can add
            // attachments straight away.
            _formularioCadastral = new FormularioCadastral();
            _anexosDocumento = new List<AnexoDocumento>();
        }

        public AlteracaoCadastro(FormularioCadastral formularioCadastral, List<AnexoDocumento> anexosDocumento)
        {
            // Both arguments are stored as given, with no copying and no null checks, so the
            // caller's list instance is shared with this object.
            _formularioCadastral = formularioCadastral;
            _anexosDocumento = anexosDocumento;
        }

        #endregion

        #region Propriedades Públicas
        /// <summary>
        /// Propriedade que indica o FormularioCadastral
        /// </summary>
        public FormularioCadastral FormularioCadastral
        {
            get { return _formularioCadastral; }
            set { _formularioCadastral = value; }
        }
        /// <summary>
        /// Propriedade que indica o AnexoDocumento
        /// </summary>
        public List<AnexoDocumento> AnexosDocumento
        {
            get { return _anexosDocumento; }
            set { _anexosDocumento = value; }
        }

        #endregion

    }
}
