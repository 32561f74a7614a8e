/*
 * Serializable pairing of a TituloLiteral with a GrupoQuadroCampo, held as two read-write
 * properties with no other behaviour.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable()]
    public class TituloGrupoQuadroCampo
    {
        #region Variáveis de Instância

        private TituloLiteral _tituloLiteral;
        private GrupoQuadroCampo _grupoQuadroCampo;

        #endregion

        #region Construtor
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public TituloGrupoQuadroCampo()
        {
            // Both parts are created empty up front, so a new instance can be read through either
            // property without a null check; the setters still accept null.
            _tituloLiteral = new TituloLiteral();
            _grupoQuadroCampo = new GrupoQuadroCampo();
        }
        #endregion

        #region Propriedades

        public TituloLiteral TituloLiteral
        {
            get { return _tituloLiteral; }
            set { _tituloLiteral = value; }
        }

        public GrupoQuadroCampo GrupoQuadroCampo
        {
            get { return _grupoQuadroCampo; }
            set { _grupoQuadroCampo = value; }
        }

        #endregion
    }
}
