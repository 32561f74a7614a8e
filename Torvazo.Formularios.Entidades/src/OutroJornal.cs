using System;

namespace Torvazo.Formularios.Entidades {
    /// <summary>
    /// Classe responsável por representar a entidade outroJornal
    /// </summary>
    [Serializable]
    public class OutroJornal {

        #region Métodos

        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OutroJornal() {
            // The code stays at 0; only the name gets an empty default.
            _nomeOutroJornal = string.Empty;
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OutroJornal(int codigoOutroJornal, string nomeOutroJornal) {
            // The name is stored as passed and may be null.
            _codigoOutroJornal = codigoOutroJornal;
            _nomeOutroJornal = nomeOutroJornal;
        }

        #endregion

        #endregion

        #region Propriedades

        #region Atributos

        private int _codigoOutroJornal;
        private string _nomeOutroJornal;

        /// <summary> 
        /// Propriedade que contém o valor do atributo CodigoOutroJornal
        /// </summary> 
        public int CodigoOutroJornal {
            get { return _codigoOutroJornal; }
            set { _codigoOutroJornal = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo NomeOutroJornal
        /// </summary> 
        public string NomeOutroJornal {
            get { return _nomeOutroJornal; }
            set { _nomeOutroJornal = value; }
        }

        #endregion

        #endregion
    }
}
