using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Esta classe é utilizada para representar o código do departamento do acionista.
    /// </summary>
    [Serializable]
    public class DepartamentoAcionista_v2
    {
        /// <summary>
        /// The contact name starts empty from the default constructor, but the other constructors
        /// store whatever they are given, including null.
        /// </summary>
        private string _nomeContatoDepartamentoAcionista;
        private FormularioCadastral _formularioCadastral;
        /// <summary>
        /// The address list is created by every constructor, so it is never null after construction
        /// unless a caller assigns null through the property.
        /// </summary>
        private List<EnderecoDepartamentoAcionista> _enderecoDepartamento;
        /// <summary>
        /// Never set by any constructor, so it stays at 0 until a caller assigns it.
        /// </summary>
        private int _numeroSequenciaDepartamentoAcionista;
        /// <summary>
        /// DateTime.MinValue here means the start date has not been given; both shorter
        /// constructors leave it that way.
        /// </summary>
        private DateTime _dataInicioAtuacao;
        /// <summary>
        /// DateTime.MinValue here means the end date has not been given.
        /// </summary>
        private DateTime _dataFimAtuacao;
        private DateTime _dataReferenciaDocumentoCadastrado;
        private short _versaoDocumentoCadastrado;

        /// <summary>
        /// DepartamentoAcionista_v2 Construtor padrão.
        /// </summary>
        public DepartamentoAcionista_v2()
        {
            _nomeContatoDepartamentoAcionista = string.Empty;
            // The default constructor creates an empty FormularioCadastral, so the reference is
            // not null until replaced.
            _formularioCadastral = new FormularioCadastral();
            _enderecoDepartamento = new List<EnderecoDepartamentoAcionista>();
            // new DateTime() equals DateTime.MinValue, the same value the start and end dates use
            // when not given.
            _dataReferenciaDocumentoCadastrado = new DateTime();
            _versaoDocumentoCadastrado = 0;
            _dataInicioAtuacao = DateTime.MinValue;
            _dataFimAtuacao = DateTime.MinValue;
        }

        /// <summary>
        /// DepartamentoAcionista_v2 Construtor para inserir.
        /// </summary>
        /// <param name="nomeContatoDepartamentoAcionista">Nome de contato do departamento do acionista.</param>
        /// <param name="formularioCadastral">Código do formulario cadastral ao qual o departamento do acionista está associado.</param>
        /// <param name="versaoDocumentoCadastrado">Versão do documento cadastrado.</param>
        /// <param name="dataReferenciaDocumentoCadastrado">Data de referência do documento cadastrado.</param>
        public DepartamentoAcionista_v2(string nomeContatoDepartamentoAcionista, FormularioCadastral formularioCadastral, short versaoDocumentoCadastrado, DateTime dataReferenciaDocumentoCadastrado)
        {
            _nomeContatoDepartamentoAcionista = nomeContatoDepartamentoAcionista;
            _formularioCadastral = formularioCadastral;
            // Each instance gets its own list, so addresses are never shared between departments
            // built by this constructor.
            _enderecoDepartamento = new List<EnderecoDepartamentoAcionista>();
            _versaoDocumentoCadastrado = versaoDocumentoCadastrado;
            _dataReferenciaDocumentoCadastrado = dataReferenciaDocumentoCadastrado;
            // Both dates default to DateTime.MinValue, matching the default constructor.
            _dataFimAtuacao = DateTime.MinValue;
            _dataInicioAtuacao = DateTime.MinValue;
        }

        /// <summary>
        /// DepartamentoAcionista_v2 Construtor para inserir.
        /// </summary>
        /// <param name="nomeContatoDepartamentoAcionista">Nome de contato do departamento do acionista.</param>
        /// <param name="formularioCadastral">Código do formulario cadastral ao qual o departamento do acionista está associado.</param>
        /// <param name="versaoDocumentoCadastrado">Versão do documento cadastrado.</param>
        /// <param name="dataReferenciaDocumentoCadastrado">Data de referência do documento cadastrado.</param>
        /// <param name="dataInicio">Data de inicio da atuação.</param>
        /// <param name="dataFim">Data de fim da atuação.</param>
        public DepartamentoAcionista_v2(string nomeContatoDepartamentoAcionista, FormularioCadastral formularioCadastral, short versaoDocumentoCadastrado, DateTime dataReferenciaDocumentoCadastrado, DateTime dataInicio, DateTime dataFim)
        {
            _nomeContatoDepartamentoAcionista = nomeContatoDepartamentoAcionista;
            _formularioCadastral = formularioCadastral;
            _enderecoDepartamento = new List<EnderecoDepartamentoAcionista>();
            _versaoDocumentoCadastrado = versaoDocumentoCadastrado;
            _dataReferenciaDocumentoCadastrado = dataReferenciaDocumentoCadastrado;
            // The dates are stored as given; nothing checks that the start comes before the end.
            _dataInicioAtuacao = dataInicio;
            _dataFimAtuacao = dataFim;
        }

        /// <summary>
        /// VersaoDocumentoCadastrado
        /// </summary>
        public short VersaoDocumentoCadastrado
        {
            get { return _versaoDocumentoCadastrado; }
            set { _versaoDocumentoCadastrado = value; }
        }// VersaoDocumentoCadastrado

        /// <summary>
        /// DataReferenciaDocumentoCadastrado
        /// </summary>
        public DateTime DataReferenciaDocumentoCadastrado
        {
            get { return _dataReferenciaDocumentoCadastrado; }
            set { _dataReferenciaDocumentoCadastrado = value; }
        }// DataReferenciaDocumentoCadastrado

        /// <summary>
        /// NomeContatoDepartamentoAcionista
        /// </summary>
        public string NomeContatoDepartamentoAcionista
        {
            get { return _nomeContatoDepartamentoAcionista; }
            set { _nomeContatoDepartamentoAcionista = value; }
        }// NomeContatoDepartamentoAcionista

        /// <summary>
        /// FormularioCadastral: propriedade para armazenar o código do formulario cadastral.
        /// </summary>
        [XmlIgnore]
        public FormularioCadastral FormularioCadastral
        {
            get { return _formularioCadastral; }
            set { _formularioCadastral = value; }
        }// FormularioCadastral

        /// <summary>
        /// NumeroSequenciaDepartamentoAcionista
        /// </summary>
        public int NumeroSequenciaDepartamentoAcionista
        {
            get { return _numeroSequenciaDepartamentoAcionista; }
            set { _numeroSequenciaDepartamentoAcionista = value; }
        }// NumeroSequenciaDepartamentoAcionista


        /// <summary>
        /// EnderecosDepartamentoAcionista
        /// </summary>
        public List<EnderecoDepartamentoAcionista> EnderecosDepartamentoAcionista
        {
            // The live list is returned, so changes made through it alter this object directly.
            get { return _enderecoDepartamento; }
            set { _enderecoDepartamento = value; }
        }// EnderecosDepartamentoAcionista

        /// <summary>
        /// DataInicioAtuacao
        /// </summary>
        public DateTime DataInicioAtuacao
        {
            get { return _dataInicioAtuacao; }
            set { _dataInicioAtuacao = value; }
        }// DataInicioAtuacao

        /// <summary>
        /// DataFimAtuacao
        /// </summary>
        public DateTime DataFimAtuacao
        {
            get { return _dataFimAtuacao; }
            set { _dataFimAtuacao = value; }
        }// DataFimAtuacao
    }// DepartamentoAcionista_v2
}// Torvazo.Formularios.Entidades
