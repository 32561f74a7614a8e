/*
 * Describes one listing of a security on a foreign market. It holds the security, the market and
 * its administering entity, the country, the issue and listing-start dates, and a volume
 * percentage. Four yes/no flags follow, each paired with a descriptive text. The constructor
 * creates an empty Documento and Pais and sets every description string except
 * IdentificacaoValorMobiliario to empty. The class is marked Serializable, and unlike
 * NumeroTitularesValoresMobiliarios its Documento property has no XmlIgnore, so XML output
 * includes the document.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class NegociacaoMercadosEstrangeiros
    {
        private Documento _documento;

        private int _numeroIdentificacao;

        private string _descValorMobiliario;

        private string _descMercadoNegociacao;

        private string _descEntidadeAdministrativa;

        private Pais _paisNegociacao;

        private DateTime _dataEmissao;

        private DateTime _dataInicioListagem;

        private decimal _percentualVolume;

        /// <summary>
        /// Each bool flag is paired with a description string. The class does not tie the text to
        /// the flag, so a description can be set while its flag is false.
        /// </summary>
        private bool _codSegmento;

        private string _descSegmento;

        private bool _codPropCertificados;

        private string _descPropCertificados;

        private bool _codBancoDepositario;

        private string _descBancoDepositario;

        private bool _codInstituicaoCustodiante;

        private string _descInstituicaoCustodiante;

        /// <summary>
        /// The constructor does not set this field, so it stays null while the other description
        /// strings start empty.
        /// </summary>
        private string _identificacaoValorMobiliario;

        public NegociacaoMercadosEstrangeiros()
        {
            _documento = new Documento();
            _numeroIdentificacao = 0;
            _descValorMobiliario = String.Empty;
            _descMercadoNegociacao = String.Empty;
            _descEntidadeAdministrativa = String.Empty;
            _paisNegociacao = new Pais();
            // new DateTime() equals DateTime.MinValue, which both dates hold until they are set.
            _dataEmissao = new DateTime();
            _dataInicioListagem = new DateTime();
            _percentualVolume = 0;
            _descSegmento = String.Empty;
            _descPropCertificados = String.Empty;
            _descBancoDepositario = String.Empty;
            _descInstituicaoCustodiante = String.Empty;
        }

        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }


        /// <summary>
        /// XmlSerializer takes element names from member names, so the serialized form uses these
        /// exact lowercase spellings, and renaming a property changes the XML.
        /// </summary>
        public int numeroIdentificacao
        {
            get { return _numeroIdentificacao; }
            set { _numeroIdentificacao = value; }
        }

        public String descValorMobiliario
        {
            get { return _descValorMobiliario; }
            set { _descValorMobiliario = value; }
        }

        public String descMercadoNegociacao
        {
            get { return _descMercadoNegociacao; }
            set { _descMercadoNegociacao = value; }
        }

        public String descEntidadeAdministrativa
        {
            get { return _descEntidadeAdministrativa; }
            set { _descEntidadeAdministrativa = value; }
        }

        public Pais paisNegociacao
        {
            get { return _paisNegociacao; }
            set { _paisNegociacao = value; }
        }

        public DateTime dataEmissao
        {
            get { return _dataEmissao; }
            set { _dataEmissao = value; }
        }

        public DateTime dataInicioListagem
        {
            get { return _dataInicioListagem; }
            set { _dataInicioListagem = value; }
        }

        /// <summary>
        /// Stored as a decimal with no range check.
        /// </summary>
        public decimal percentualVolume
        {
            get { return _percentualVolume; }
            set { _percentualVolume = value; }
        }

        public bool codSegmento
        {
            get { return _codSegmento; }
            set { _codSegmento = value; }
        }
        public String descSegmento
        {
            get { return _descSegmento; }
            set { _descSegmento = value; }
        }

        public bool codPropCertificados
        {
            get { return _codPropCertificados; }
            set { _codPropCertificados = value; }
        }
        public String descPropCertificados
        {
            get { return _descPropCertificados; }
            set { _descPropCertificados = value; }
        }

        /// <summary>
        /// Backs _codBancoDepositario but is named bancoDepositario, without the cod prefix of the
        /// other three flags. Callers and serialized output use this name.
        /// </summary>
        public bool bancoDepositario
        {
            get { return _codBancoDepositario; }
            set { _codBancoDepositario = value; }
        }
        public String descBancoDepositario
        {
            get { return _descBancoDepositario; }
            set { _descBancoDepositario = value; }
        }

        public bool codInstituicaoCustodiante
        {
            get { return _codInstituicaoCustodiante; }
            set { _codInstituicaoCustodiante = value; }
        }
        public String descInstituicaoCustodiante
        {
            get { return _descInstituicaoCustodiante; }
            set { _descInstituicaoCustodiante = value; }
        }
        public String IdentificacaoValorMobiliario
        {
            get { return _identificacaoValorMobiliario; }
            set { _identificacaoValorMobiliario = value; }
        }
    }
}
