namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa as informações do diretor de relações com investidores 
    /// referentes a "Sociedade Emissora" - Genérico para Sociedades Anônimas ou por cotas
    /// </summary>
    public class DiretorRelacaoInvestidorSociedadeEmissora
    {
        /// <summary>
        /// Transação - Sociedade Emissora
        /// </summary>
        private SociedadeEmissora _sociedadeEmissora = null;
        /// <summary>
        /// Informação referente ao Nome da Pessoa - Diretor de Relações com Investidores
        /// </summary>
        private string _nomeDiretorRelacaoInvestidor = null;
        /// <summary>
        /// Informação referente ao Número do CPF - Diretor de Relações com Investidores
        /// </summary>
        private string _numeroCpfDiretorRelacaoInvestidor = null;
        /// <summary>
        /// Informação referente a Data de Ínicio de Atendimento - Diretor de Relações com Investidores
        /// </summary>
        private System.DateTime _dataInicioCondicaoDiretorRelacaoInvestidor = System.DateTime.MinValue;
        /// <summary>
        /// Informação referente ao Endereço - Nome Logradouro - Abrevia.Tipo Logradouro, se a fonte for Receita;
        /// Sigla+Tipo Endereço, se informado
        /// </summary>
        private string _nomeLogradouro = null;
        /// <summary>
        /// Informação referente ao Endereço - Texto Complemento
        /// </summary>
        private string _textoComplementoEndereco = null;
        /// <summary>
        /// Informação referente ao Endereço - Bairro
        /// </summary>
        private string _nomeBairro = null;
        /// <summary>
        /// Informação referente ao Endereço - Nome Município
        /// </summary>
        private string _nomeMunicipio = null;
        /// <summary>
        /// Informação referente ao Endereço - Unidade Federativa
        /// </summary>
        private string _siglaUnidadeFederativa = null;
        /// <summary>
        /// Informação referente ao Endereço - Cep
        /// </summary>
        private string _codigoCep = null;
        /// <summary>
        /// Informação referente ao Endereço - Caixa Postal
        /// </summary>
        private string _numeroCaixaPostal = null;
        /// <summary>
        /// Informação referente ao Endereço - Número do DDD para Telefone
        /// </summary>
        private string _numeroDddTelefone = null;
        /// <summary>
        /// Informação referente ao Endereço - Número do Telefone
        /// </summary>
        private string _numeroTelefone = null;
        /// <summary>
        /// Informação referente ao Endereço - Número do DDD para Fax
        /// </summary>
        private string _numeroDddFax = null;
        /// <summary>
        /// Informação referente ao Endereço - Número do Fax
        /// </summary>
        private string _numeroFax = null;
        /// <summary>
        /// Informação referente ao Endereço - Texto para Email
        /// </summary>
        private string _textoEnderecoEmail = null;
        /// <summary>
        /// Informação referente ao Endereço - Número do DDI
        /// </summary>
        private string _numeroDdiTelefone = null;
        /// <summary>
        /// Informação referente ao Endereço - Número do DDI para Fax
        /// </summary>
        private string _numeroDdiFax = null;
        /// <summary>
        /// Informação referente ao Pessoa - Procurador do Diretor de relação com Investidores
        /// </summary>
        private Pessoa _pessoa = null;

        /// <summary>
        /// Construtor da Classe - Default.
        /// </summary>
        public DiretorRelacaoInvestidorSociedadeEmissora()
        {
            // Every field starts non-null, so screens and storage code can read and concatenate
            // any of them without null checks until a caller assigns null through a setter.
            _sociedadeEmissora = new SociedadeEmissora();
            _nomeDiretorRelacaoInvestidor = string.Empty;
            _numeroCpfDiretorRelacaoInvestidor = string.Empty;
            // MinValue marks a start date that was never filled in; code reading this field should
            // treat it as unset rather than as a real date.
            _dataInicioCondicaoDiretorRelacaoInvestidor = System.DateTime.MinValue;
            _nomeLogradouro = string.Empty;
            _textoComplementoEndereco = string.Empty;
            _nomeBairro = string.Empty;
            _nomeMunicipio = string.Empty;
            _siglaUnidadeFederativa = string.Empty;
            _codigoCep = string.Empty;
            _numeroCaixaPostal = string.Empty;
            _numeroDddTelefone = string.Empty;
            _numeroTelefone = string.Empty;
            _numeroDddFax = string.Empty;
            _numeroFax = string.Empty;
            _textoEnderecoEmail = string.Empty;
            _numeroDdiTelefone = string.Empty;
            _numeroDdiFax = string.Empty;
            // The attorney-in-fact for the investor relations officer starts as an empty Pessoa
            // rather than null, so its members can be read at once.
            _pessoa = new Pessoa();
        }

        /// <summary>
        /// Propriedade que encapsula a classe 'SociedadeEmissora'.
        /// </summary>
        public SociedadeEmissora SociedadeEmissora
        {
            // The setter stores whatever reference it is given, including null, so the non-null
            // default from the constructor holds only until the first assignment.
            get { return _sociedadeEmissora; }
            set { _sociedadeEmissora = value; }
        }

        /// <summary>
        /// Propriedade que encapsila o atributo '_nomeDiretorRelacaoInvestidor'.
        /// </summary>
        public string NomeDiretorRelacaoInvestidor
        {
            get { return _nomeDiretorRelacaoInvestidor; }
            set { _nomeDiretorRelacaoInvestidor = value; }
        }

        /// <summary>
        /// Propriedade que encapsulta o atributo '_numeroCpfDiretorRelacaoInvestidor'.
        /// </summary>
        public string NumeroCpfDiretorRelacaoInvestidor
        {
            get { return _numeroCpfDiretorRelacaoInvestidor; }
            // The CPF is kept as text; this class applies no format or check-digit validation.
            set { _numeroCpfDiretorRelacaoInvestidor = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_dataInicioCondicaoDiretorRelacaoInvestidor'.
        /// </summary>
        public System.DateTime DataInicioCondicaoDiretorRelacaoInvestidor
        {
            get { return _dataInicioCondicaoDiretorRelacaoInvestidor; }
            set { _dataInicioCondicaoDiretorRelacaoInvestidor = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_nomeLogradouro'.
        /// </summary>
        public string NomeLogradouro
        {
            get { return _nomeLogradouro; }
            // Street name text as described on the field: an abbreviated street type when the
            // source is Receita, or code plus address type when typed in.
            set { _nomeLogradouro = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_textoComplementoEndereco'.
        /// </summary>
        public string TextoComplementoEndereco
        {
            get { return _textoComplementoEndereco; }
            set { _textoComplementoEndereco = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_nomeBairro'.
        /// </summary>
        public string NomeBairro
        {
            get { return _nomeBairro; }
            set { _nomeBairro = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_nomeMunicipio'.
        /// </summary>
        public string NomeMunicipio
        {
            get { return _nomeMunicipio; }
            set { _nomeMunicipio = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_siglaUnidadeFederativa'.
        /// </summary>
        public string SiglaUnidadeFederativa
        {
            get { return _siglaUnidadeFederativa; }
            set { _siglaUnidadeFederativa = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_codigoCep'.
        /// </summary>
        public string CodigoCep
        {
            get { return _codigoCep; }
            set { _codigoCep = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_numeroCaixaPostal'.
        /// </summary>
        public string NumeroCaixaPostal
        {
            get { return _numeroCaixaPostal; }
            set { _numeroCaixaPostal = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_numeroDddTelefone'.
        /// </summary>
        public string NumeroDddTelefone
        {
            get { return _numeroDddTelefone; }
            // Area code, number and international code for the telephone are separate strings, so
            // a full number has to be joined by the consumer.
            set { _numeroDddTelefone = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_numeroTelefone'.
        /// </summary>
        public string NumeroTelefone
        {
            get { return _numeroTelefone; }
            set { _numeroTelefone = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_numeroDddFax'.
        /// </summary>
        public string NumeroDddFax
        {
            get { return _numeroDddFax; }
            // Fax follows the same split as the telephone: area code, number and international
            // code in separate fields.
            set { _numeroDddFax = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_numeroFax'.
        /// </summary>
        public string NumeroFax
        {
            get { return _numeroFax; }
            set { _numeroFax = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_textoEnderecoEmail'.
        /// </summary>
        public string TextoEnderecoEmail
        {
            get { return _textoEnderecoEmail; }
            set { _textoEnderecoEmail = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_numeroDdiTelefone'.
        /// </summary>
        public string NumeroDdiTelefone
        {
            get { return _numeroDdiTelefone; }
            set { _numeroDdiTelefone = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_numeroDdiFax'.
        /// </summary>
        public string NumeroDdiFax
        {
            get { return _numeroDdiFax; }
            set { _numeroDdiFax = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_pessoa'.
        /// </summary>
        public Pessoa Pessoa
        {
            get { return _pessoa; }
            // Replacing this object drops the one built in the constructor; nothing here keeps the
            // two in sync.
            set { _pessoa = value; }
        }
    }
}
