using System;

namespace Torvazo.Formularios.Entidades {
    /// <summary>
    /// Classe responsável por representar a entidade motivo_reapresentacao_dcmnto_movtc
    /// </summary>
    [Serializable]
    public class MotivoReapresentacaoDocumento {

        #region Métodos

        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public MotivoReapresentacaoDocumento() {
            // Only the description gets a default; the numeric fields stay at 0 and both protocol
            // strings stay null.
            _descricao = string.Empty;
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public MotivoReapresentacaoDocumento(long numeroSequencialDocumento, int versaoDocumento, string descricao,
                                             int protocoloIpe, int numeroSequencialMotivoReapresentacao, bool importar) {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _versaoDocumento = versaoDocumento;
            _descricao = descricao;
            _protocoloIpe = protocoloIpe;
            _numeroSequencialMotivoReapresentacao = numeroSequencialMotivoReapresentacao;
        }

        #endregion

        #endregion

        #region Propriedades

        #region Atributos

        private long _numeroSequencialDocumento;
        private int _versaoDocumento;
        /// <summary>
        /// The int ProtocoloIpe and the string ProtocoloIPE are separate fields whose names differ
        /// only in case; they are not kept in step.
        /// </summary>
        private int _protocoloIpe;
        private string _descricao;
        private int _numeroSequencialMotivoReapresentacao;
        private int _codigoIdioma;
        private string _protocoloAnterior;
        private string _protocoloIPE;

        /// <summary> 
        /// Propriedade que contém o valor do atributo NumeroSequencialDocumento
        /// </summary> 
        public long NumeroSequencialDocumento {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo VersaoDocumento
        /// </summary> 
        public int VersaoDocumento {
            get { return _versaoDocumento; }
            set { _versaoDocumento = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo ProtocoloIpe
        /// </summary> 
        public int ProtocoloIpe {
            get { return _protocoloIpe; }
            set { _protocoloIpe = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo Descricao
        /// </summary> 
        public string Descricao {
            get { return _descricao; }
            set { _descricao = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo NumeroSequencialMotivoReapresentacao
        /// </summary> 
        public int NumeroSequencialMotivoReapresentacao {
            get { return _numeroSequencialMotivoReapresentacao; }
            set { _numeroSequencialMotivoReapresentacao = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo CodigoIdioma
        /// </summary> 
        public int CodigoIdioma {
            get { return _codigoIdioma; }
            set { _codigoIdioma = value; }
        }

        /// <summary>
        /// Protocolo da reapresentação de documento anterior
        /// </summary>
        public string ProtocoloAnterior {
            get { return _protocoloAnterior; }
            set { _protocoloAnterior = value; }
        }

        /// <summary>
        /// Protocolo IPE
        /// </summary>
        public string ProtocoloIPE {
            get { return _protocoloIPE; }
            set { _protocoloIPE = value; }
        }

        #endregion

        #endregion
    }
}
