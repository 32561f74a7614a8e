/*
 * Serializable record of one security for a Documento. It holds a DetalheDominio for the security,
 * another for a single market, a list of MercadoNegociacao, a sequence number, the version and
 * reference date of the registered document, and a few text and class members. The Documento
 * back-reference is left out of XML serialization. Each constructor fills a different subset of
 * members, so which ones can be null depends on how the object was built.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace Torvazo.Formularios.Entidades
{
    [Serializable()]
    public class ValorMobiliario
    {
        #region variáveis de Instância
        /// <summary>
        /// Exposed as ValorMobiliarioNegociado, not under its own name.
        /// </summary>
        private DetalheDominio _valorMobiliario;
        private DetalheDominio _mercadoNegociacao;
        /// <summary>
        /// No constructor sets this, so Documento is null until assigned.
        /// </summary>
        private Documento _documento;
        private List<MercadoNegociacao> _mercadosNegociacao;
        private int _numeroSequencialValorMercado;
        private DateTime _dataReferenciaDocumentoCadastrado;
        private Int16 _versaoDocumentoCadastrado;
        #endregion

        #region Construtor

        /// <summary>
        /// Creates empty DetalheDominio objects, an empty market list and an empty ClasseAcao, with
        /// version 0 and DateTime.MinValue as the date. NumeroSequencialValorMercado stays 0, and
        /// ComposicaoBDRUnit and CodigoNegociacao stay null.
        /// </summary>
        public ValorMobiliario()
        {
            this._valorMobiliario = new DetalheDominio();
            this._mercadoNegociacao = new DetalheDominio();
            this._mercadosNegociacao = new List<MercadoNegociacao>();
            this._versaoDocumentoCadastrado = 0;
            this._dataReferenciaDocumentoCadastrado = DateTime.MinValue;
            this.ClasseAcao = new DetalheDominio();
        }

        /// <summary>
        /// Keeps the given references; ClasseAcao is left null here, unlike with the parameterless
        /// constructor.
        /// </summary>
        public ValorMobiliario(DetalheDominio valorMobiliario, DetalheDominio mercadoNegociacao, List<MercadoNegociacao> mercadosNegociacao)
        {
            this._valorMobiliario = valorMobiliario;
            this._mercadoNegociacao = mercadoNegociacao;
            this._mercadosNegociacao = mercadosNegociacao;
            // O Campo de versão é inicializado com o valor padrão.
            this._versaoDocumentoCadastrado = 0;
            this._dataReferenciaDocumentoCadastrado = DateTime.MinValue;
        }

        /// <summary>
        /// Like the three-argument form plus the version and reference date; ClasseAcao is likewise
        /// left null.
        /// </summary>
        public ValorMobiliario(DetalheDominio valorMobiliario, DetalheDominio mercadoNegociacao, List<MercadoNegociacao> mercadosNegociacao, Int16 versaoDocumento, DateTime dataReferenciaDocumento)
        {
            this._valorMobiliario = valorMobiliario;
            this._mercadoNegociacao = mercadoNegociacao;
            this._mercadosNegociacao = mercadosNegociacao;
            this._versaoDocumentoCadastrado = versaoDocumento;
            this._dataReferenciaDocumentoCadastrado = dataReferenciaDocumento;
        }
        #endregion

        #region Propriedades

        public int NumeroSequencialValorMercado
        {
            get { return _numeroSequencialValorMercado; }
            set { _numeroSequencialValorMercado = value; }
        }

        /// <summary>
        /// XmlSerializer skips Documento, so an instance read back from XML has a null Documento
        /// until a caller assigns one.
        /// </summary>
        [XmlIgnore()]
        public Documento Documento
        {
            get
            {
                return _documento;
            }
            set
            {
                _documento = value;
            }
        }

        /// <summary>
        /// A single DetalheDominio, separate from the MercadosNegociacao list; nothing here keeps
        /// the two in step.
        /// </summary>
        public DetalheDominio MercadoNegociacao
        {
            get
            {
                return _mercadoNegociacao;
            }
            set
            {
                _mercadoNegociacao = value;
            }
        }

        public DetalheDominio ValorMobiliarioNegociado
        {
            get
            {
                return _valorMobiliario;
            }
            set
            {
                _valorMobiliario = value;
            }

        }

        public List<MercadoNegociacao> MercadosNegociacao
        {
            get
            {
                return _mercadosNegociacao;
            }
            set
            {
                _mercadosNegociacao = value;
            }
        }

        /// <summary>
        /// Holds DateTime.MinValue when no reference date was given.
        /// </summary>
        public DateTime DataReferenciaDocumentoCadastrado
        {
            get
            {
                return _dataReferenciaDocumentoCadastrado;
            }
            set
            {
                _dataReferenciaDocumentoCadastrado = value;
            }
        }

        public Int16 VersaoDocumentoCadastrado
        {
            get
            {
                return _versaoDocumentoCadastrado;
            }
            set
            {
                _versaoDocumentoCadastrado = value;
            }
        }

        public string ComposicaoBDRUnit { get; set; }


        public string CodigoNegociacao { get; set; }

        public DetalheDominio ClasseAcao { get; set; }

        #endregion Propriedades

    }
}
