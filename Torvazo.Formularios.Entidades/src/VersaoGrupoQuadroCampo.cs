#region .NET
using System;

#endregion .NET

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa a versao do Grupo Quadro Campo
    /// </summary>
    [Serializable]
    public class VersaoGrupoQuadroCampo
    {

        /// <summary>
        /// All fields keep their language defaults (0 and false), so a new instance is an inactive
        /// version of document type 0.
        /// </summary>
        private int _codigoTipoDocumento;
        /// <summary>
        /// Together with the document type, this number identifies a version of the group, panel
        /// and field layout.
        /// </summary>
        private int _numeroVersaoGrupoQuadroCampo;
        private bool _indicadorVersaoAtiva;
        /// <summary>
        /// Construtor Default
        /// </summary>
        public VersaoGrupoQuadroCampo()
        {
        }

        /// <summary>
        /// Propriedade de controle do retorno metodo 
        /// </summary>
        public int CodigoTipoDocumento
        {
            get { return _codigoTipoDocumento; }
            set { _codigoTipoDocumento = value; }
        }
        /// <summary>
        /// Propriedade de controle do retorno metodo 
        /// </summary>
        public int NumeroVersaoGrupoQuadroCampo
        {
            get { return _numeroVersaoGrupoQuadroCampo; }
            set { _numeroVersaoGrupoQuadroCampo = value; }
        }
        /// <summary>
        /// Propriedade de controle do retorno metodo 
        /// </summary>
        public bool IndicadorVersaoAtiva
        {
            get { return _indicadorVersaoAtiva; }
            set { _indicadorVersaoAtiva = value; }
        }


    }
}
