using System;

namespace Torvazo.Formularios.Entidades {
    /// <summary>
    /// Classe responsável por representar a entidade outro_pais_estrngro_vlor_mobliro_negcd
    /// </summary>
    [Serializable]
    public class OutroPaisEstrangeiroValorMobiliarioNegociado {
        #region Métodos

        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OutroPaisEstrangeiroValorMobiliarioNegociado() {
            // Starts with a new document and country; DateTime default is MinValue, the same value
            // as "not set" in the other entities.
            _documento = new Documento();
            _dataAdmissaoNegociacaoPaisEstrangeiro = default(DateTime);
            _codigoPais = new Pais();
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public OutroPaisEstrangeiroValorMobiliarioNegociado(Documento documento, Pais codigoPais,
                                                            bool indicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado,
                                                           DateTime dataAdmissaoNegociacaoPaisEstrangeiro) {
            _documento = documento;
            _codigoPais = codigoPais;
            _indicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado = indicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado;
            _dataAdmissaoNegociacaoPaisEstrangeiro = dataAdmissaoNegociacaoPaisEstrangeiro;
        }

        #endregion

        #endregion

        #region Propriedades

        #region Atributos

        /// <summary>
        /// Unlike the other entities, Documento here has no XmlIgnore, so it is written to XML
        /// together with this record.
        /// </summary>
        private Documento _documento;
        private Pais _codigoPais;
        private bool _indicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado;
        private DateTime _dataAdmissaoNegociacaoPaisEstrangeiro;

        /// <summary> 
        /// Propriedade que contém o valor do atributo Documento
        /// </summary> 
        public Documento Documento {
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo CodigoPais
        /// </summary> 
        public Pais CodigoPais {
            get { return _codigoPais; }
            set { _codigoPais = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor do atributo
        /// IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado
        /// </summary>
        public bool IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado {
            get { return _indicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado; }
            set { _indicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor do atributo DataAdmissaoNegociacaoPaisEstrangeiro
        /// </summary>
        public DateTime DataAdmissaoNegociacaoPaisEstrangeiro {
            get { return _dataAdmissaoNegociacaoPaisEstrangeiro; }
            set { _dataAdmissaoNegociacaoPaisEstrangeiro = value; }
        }

        #endregion

        #endregion
    }
}
