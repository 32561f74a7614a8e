namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa o endereço da sede referente a "Sociedade Emissora" - Genérico para Sociedades Anônimas.
    /// </summary>
    public class EnderecoSedeSociedadeEmissora
    {
        /// <summary>
        /// Transação - Sociedade Emissora 
        /// </summary>
        private SociedadeEmissora _sociedadeEmissora = null;
        /// <summary>
        /// Informação referente ao Nome do contato do Endereço na sede
        /// </summary>
        private string _nomeContatoSede = null;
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
        /// Construtor da classe - Default.
        /// </summary>
        public EnderecoSedeSociedadeEmissora()
        {
            // Same layout as the open-company head office address, but tied to a Sociedade
            // Emissora; every field starts non-null.
            _sociedadeEmissora = new SociedadeEmissora();
            // The contact name for the head office lives here, not in the issuing company record.
            _nomeContatoSede = string.Empty;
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
        }

        /// <summary>
        /// Propriedade que encapsula a classe 'SociedadeEmissora'.
        /// </summary>
        public SociedadeEmissora SociedadeEmissora
        {
            get { return _sociedadeEmissora; }
            // Assigning null here is allowed and replaces the instance created in the constructor.
            set { _sociedadeEmissora = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_nomeContatoSede'.
        /// </summary>
        public string NomeContatoSede
        {
            get { return _nomeContatoSede; }
            set { _nomeContatoSede = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_nomeLogradouro'.
        /// </summary>
        public string NomeLogradouro
        {
            get { return _nomeLogradouro; }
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
            // State abbreviation is free text with no validation in this class.
            set { _siglaUnidadeFederativa = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo '_codigoCep'.
        /// </summary>
        public string CodigoCep
        {
            get { return _codigoCep; }
            // The postal code stays a string so leading zeros are kept; no format is enforced.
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
            // Telephone parts are kept separately; the caller joins area code, number and
            // international code.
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
            // Fax parts follow the same split as the telephone.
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
            // Email text is stored without any check.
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
    }
}
