using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades {
    /// <summary>
    /// Classe responsável por representar a entidade NIVEL_ENDVDM_EMTIR_FORMLR
    /// </summary>
    [Serializable]
    public class NivelEndividamentoEmissor {
        #region Métodos

        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public NivelEndividamentoEmissor() {
            // Starts with a new document and fiscal year, zero amounts and an empty text;
            // NumeroIdentificacao stays at 0.
            _documento = new Documento();
            _exercicioSocial = new DatasExerciciosSociais();
            _indiceEndividamento = default(decimal);
            _montanteTotalDivida = default(decimal);
            _outrosIndicesEndividamento = "";
        }

        #endregion

        #endregion

        #region Propriedades

        #region Atributos

        private Documento _documento;
        private DatasExerciciosSociais _exercicioSocial;
        private long _numeroIdentificacao;
        private decimal _montanteTotalDivida;
        private decimal _indiceEndividamento;
        private string _outrosIndicesEndividamento;

        /// <summary> 
        /// Propriedade que contém o valor do atributo Documento
        /// </summary> 
        [XmlIgnore]
        public Documento Documento {
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo ExercicioSocial
        /// </summary> 
        public DatasExerciciosSociais ExercicioSocial {
            get { return _exercicioSocial; }
            set { _exercicioSocial = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo NumeroIdentificacao
        /// </summary> 
        public long NumeroIdentificacao {
            get { return _numeroIdentificacao; }
            set { _numeroIdentificacao = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo MontanteTotalDivida
        /// </summary> 
        public decimal MontanteTotalDivida {
            // Decimal so money amounts are not rounded the way binary floating point would round
            // them.
            get { return _montanteTotalDivida; }
            set { _montanteTotalDivida = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo IndiceEndividamento
        /// </summary> 
        public decimal IndiceEndividamento {
            get { return _indiceEndividamento; }
            set { _indiceEndividamento = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo OutrosIndicesEndividamento
        /// </summary> 
        public string OutrosIndicesEndividamento {
            get { return _outrosIndicesEndividamento; }
            set { _outrosIndicesEndividamento = value; }
        }

        #endregion

        #endregion
    }
}
