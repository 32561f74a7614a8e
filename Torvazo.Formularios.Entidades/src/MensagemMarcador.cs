using System;

namespace Torvazo.Formularios.Entidades {
    /// <summary>
    /// Classe responsável por representar a entidade de MENSAGEM_MARCADOR_FORMLR_AUXLR
    /// </summary>
    [Serializable()]
    public class MensagemMarcador {

        #region Métodos

        #region Construtores

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public MensagemMarcador() {
            // Nested objects and strings start non-null and both dates start at DateTime.MinValue,
            // which stands for "not set".
            _versaoExecutavelSistema = new VersaoExecutavelSistema();
            _tituloLiteral = new TituloLiteral();
            _textoMensagemMarcador = string.Empty;
            _dataInicioExibicaoMensagem = DateTime.MinValue;
            _dataFimExibicaoMensagem = DateTime.MinValue;
            _nomeProcedimentoExecutado = string.Empty;
        }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public MensagemMarcador(VersaoExecutavelSistema versaoExecutavelSistema, TituloLiteral tituloLiteral,
                                string textoMensagemMarcador, DateTime dataInicioExibicaoMensagem,
                                DateTime dataFimExibicaoMensagem, string nomeProcedimentoExecutado) {
            _versaoExecutavelSistema = versaoExecutavelSistema;
            _tituloLiteral = tituloLiteral;
            _textoMensagemMarcador = textoMensagemMarcador;
            _dataInicioExibicaoMensagem = dataInicioExibicaoMensagem;
            _dataFimExibicaoMensagem = dataFimExibicaoMensagem;
            _nomeProcedimentoExecutado = nomeProcedimentoExecutado;
        }

        #endregion

        #endregion

        #region Propriedades

        #region Atributos

        private VersaoExecutavelSistema _versaoExecutavelSistema;
        private TituloLiteral _tituloLiteral;
        private string _textoMensagemMarcador;
        private DateTime _dataInicioExibicaoMensagem;
        private DateTime _dataFimExibicaoMensagem;
        private string _nomeProcedimentoExecutado;

        /// <summary>
        /// Propriedade que contém o valor da versão e executável do sistema.
        /// </summary>
        public VersaoExecutavelSistema VersaoExecutavelSistema {
            get { return _versaoExecutavelSistema; }
            set { _versaoExecutavelSistema = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor de um título de um literal.
        /// </summary>
        public TituloLiteral TituloLiteral {
            get { return _tituloLiteral; }
            set { _tituloLiteral = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor da descrição de texto de mensagem marcador.
        /// </summary>
        public string TextoMensagemMarcador {
            get { return _textoMensagemMarcador; }
            set { _textoMensagemMarcador = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor da data de inicio de exibicao da messagem
        /// </summary>
        public DateTime DataInicioExibicaoMensagem {
            // Start of the display window; MinValue means it was not set.
            get { return _dataInicioExibicaoMensagem; }
            set { _dataInicioExibicaoMensagem = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor da data de fim de exibicao da mensagem
        /// </summary>
        public DateTime DataFimExibicaoMensagem {
            // End of the display window; MinValue means it was not set.
            get { return _dataFimExibicaoMensagem; }
            set { _dataFimExibicaoMensagem = value; }
        }

        /// <summary>
        /// Propriedade que contém o nome do procedimento executado.
        /// </summary>
        public string NomeProcedimentoExecutado {
            get { return _nomeProcedimentoExecutado; }
            set { _nomeProcedimentoExecutado = value; }
        }

        #endregion

        #endregion
    }
}
