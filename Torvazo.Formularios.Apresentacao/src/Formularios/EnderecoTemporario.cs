/*
 * Holds one address record as sixteen plain fields: an integer sequence number, fourteen strings
 * for location and contact details, and a reference to an Entidades.Endereco. Each field is
 * exposed through a public property whose getter and setter only read or write that field, with no
 * validation, trimming or change notification. The class never fills the string fields from the
 * Entidades.Endereco, and never fills it from them, so callers must keep the two in step
 * themselves.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// With no access modifier, the class is internal and visible only inside its own assembly.
    /// </summary>
    class EnderecoTemporario
    {
        /// <summary>
        /// Starts at 0 until a caller assigns it, so 0 cannot be told apart from a value that was
        /// never set.
        /// </summary>
        private int _numeroSequencialEndereco;
        /// <summary>
        /// Every string field starts as null rather than an empty string, so readers must handle
        /// null for any field left unset.
        /// </summary>
        private string _logradouro;
        private string _complementoEndereco;
        private string _bairro;
        private string _cep;
        private string _caixaPostal;
        private string _pais;
        private string _siglaUnidadeFederativa;
        private string _cidade;
        private string _dddTelefone;
        private string _telefone;
        private string _dddFax;
        private string _fax;
        private string _email;
        private string _contato;
        /// <summary>
        /// Stays null until assigned through EntidadeEndereco, and nothing here checks it before
        /// use.
        /// </summary>
        private Entidades.Endereco _entidadeEndereco;

        public int NumeroSequencialEndereco
        {
            get { return _numeroSequencialEndereco; }
            set { _numeroSequencialEndereco = value; }
        }
        public string Logradouro
        {
            get { return _logradouro; }
            set { _logradouro = value; }
        }
        public string ComplementoEndereco
        {
            get { return _complementoEndereco; }
            set { _complementoEndereco = value; }
        }
        public string Bairro
        {
            get { return _bairro; }
            set { _bairro = value; }
        }
        public string Cep
        {
            get { return _cep; }
            set { _cep = value; }
        }
        public string CaixaPostal
        {
            get { return _caixaPostal; }
            set { _caixaPostal = value; }
        }
        public string Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }
        public string SiglaUnidadeFederativa
        {
            get { return _siglaUnidadeFederativa; }
            set { _siglaUnidadeFederativa = value; }
        }
        public string Cidade
        {
            get { return _cidade; }
            set { _cidade = value; }
        }
        public string DddTelefone
        {
            get { return _dddTelefone; }
            set { _dddTelefone = value; }
        }
        public string Telefone
        {
            get { return _telefone; }
            set { _telefone = value; }
        }
        public string DddFax
        {
            get { return _dddFax; }
            set { _dddFax = value; }
        }
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        public string Contato
        {
            get { return _contato; }
            set { _contato = value; }
        }
        /// <summary>
        /// Reads and writes the field directly, so a null assignment is accepted and simply stored.
        /// </summary>
        public Entidades.Endereco EntidadeEndereco
        {
            get { return _entidadeEndereco; }
            set { _entidadeEndereco = value; }
        }
    }
}
