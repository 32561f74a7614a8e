using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades {
    /// <summary>
    /// Classe responsável por representar a entidade jornal.
    /// </summary>
    [Serializable]
    public class Jornal {

        #region Métodos

        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public Jornal() {
            // The default constructor creates all nested objects so that screens can bind to them
            // without null checks.
            _numeroSequencialJornal = 0;
            _documento = new Documento();
            _codigoJornal = 0;
            _nomeJornal = string.Empty;
            _formularioCadastral = new FormularioCadastral();
            _indicadorUtilizacaoTabelaAuxiliarJornal = false;
            _estado = new Estado();
            // A new newspaper starts as unchanged; callers change TipoAcaoRealizada to record an
            // edit.
            _tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public Jornal(int numeroSequencialJornal, Documento documento, int codigoJornal, string nomeJornal,
                      FormularioCadastral formularioCadastral, bool indicadorUtilizacaoTabelaAuxiliarJornal,
                      Estado estado, TipoAcaoRealizada tipoAcaoRealizada) {
            // This overload stores each reference as passed, with no null checks.
            _numeroSequencialJornal = numeroSequencialJornal;
            _documento = documento;
            _codigoJornal = codigoJornal;
            _nomeJornal = nomeJornal;
            _formularioCadastral = formularioCadastral;
            _indicadorUtilizacaoTabelaAuxiliarJornal = indicadorUtilizacaoTabelaAuxiliarJornal;
            _estado = estado;
            _tipoAcaoRealizada = tipoAcaoRealizada;
        }

        #endregion

        #endregion

        #region Propriedades

        #region Atributos

        private int _numeroSequencialJornal;
        private Documento _documento;
        private int _codigoJornal;
        private string _nomeJornal;
        private FormularioCadastral _formularioCadastral;
        private bool _indicadorUtilizacaoTabelaAuxiliarJornal;
        private TipoAcaoRealizada _tipoAcaoRealizada;
        private Estado _estado;

        /// <summary> 
        /// Propriedade que contém o valor do atributo NumeroSequencialJornal
        /// </summary> 
        public int NumeroSequencialJornal {
            get { return _numeroSequencialJornal; }
            set { _numeroSequencialJornal = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo Documento
        /// </summary> 
        [XmlIgnore]
        public Documento Documento {
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo CodigoJornal
        /// </summary> 
        public int CodigoJornal {
            get { return _codigoJornal; }
            set { _codigoJornal = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo NomeJornal
        /// </summary> 
        public string NomeJornal {
            get { return _nomeJornal; }
            set { _nomeJornal = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo FormularioCadastral
        /// </summary> 
        [XmlIgnore]
        public FormularioCadastral FormularioCadastral {
            get { return _formularioCadastral; }
            set { _formularioCadastral = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo IndicadorUtilizacaoTabelaAuxiliarJornal
        /// </summary> 
        public bool IndicadorUtilizacaoTabelaAuxiliarJornal {
            get { return _indicadorUtilizacaoTabelaAuxiliarJornal; }
            set { _indicadorUtilizacaoTabelaAuxiliarJornal = value; }
        }

        /// <summary>
        /// Propriedade que contém o tipo de ação realizada
        /// </summary>
        public TipoAcaoRealizada TipoAcaoRealizada {
            get { return _tipoAcaoRealizada; }
            set { _tipoAcaoRealizada = value; }
        }

        /// <summary>
        /// Estado atual do objeto
        /// </summary>
        public Estado Estado {
            get { return _estado; }
            set { _estado = value; }
        }

        #endregion

        #endregion
    }
}
