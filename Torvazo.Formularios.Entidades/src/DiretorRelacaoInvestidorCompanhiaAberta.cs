/*
 * Holds one investor-relations director record as plain mutable state: a CompanhiaAberta
 * reference, a name, a CPF-named string, a start date, a postal address, telephone and fax split
 * into parts, an e-mail text and a Pessoa. The constructor sets every string to empty and the date
 * to DateTime.MinValue, and creates new CompanhiaAberta and Pessoa objects, so a fresh instance
 * has no null member. Each property reads and writes its field directly with no check, so a caller
 * can still store null or any text after construction.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    public class DiretorRelacaoInvestidorCompanhiaAberta
    {
        private CompanhiaAberta _companhiaAberta;
        private string _nomeDiretorRelacaoInvestidor;
        private string _numeroCpfDiretorRelacaoInvestidor;
        private DateTime _dataInicioCondicaoDiretorRelacaoInvestidor;
        private string _nomeLogradouro;
        private string _textoComplementoEndereco;
        private string _nomeBairro;
        private string _nomeMunicipio;
        private string _siglaUnidadeFederativa;
        private string _codigoCep;
        private string _numeroCaixaPostal;
        private string _numeroDddTelefone;
        private string _numeroTelefone;
        private string _numeroDddFax;
        private string _numeroFax;
        private string _textoEnderecoEmail;
        private string _numeroDdiTelefone;
        private string _numeroDdiFax;
        private Pessoa _pessoa;

        #region Construtor

        /// <summary>
        /// Construtor da entidade DiretorRelacaoInvestidorCompanhiaAberta
        /// </summary>
        public DiretorRelacaoInvestidorCompanhiaAberta()
        {
            // Each instance gets its own CompanhiaAberta, so reading CompanhiaAberta on a fresh
            // object returns an object, not null; two directors share a company only if the setter
            // is given the same reference.
            _companhiaAberta = new CompanhiaAberta();
            _nomeDiretorRelacaoInvestidor = string.Empty;
            _numeroCpfDiretorRelacaoInvestidor = string.Empty;
            // A fresh instance reports DateTime.MinValue until the setter runs, so code reading
            // the date cannot tell an unset start from one set to that same value.
            _dataInicioCondicaoDiretorRelacaoInvestidor = DateTime.MinValue;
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
            _pessoa = new Pessoa();
        }

        #endregion Construtor

        #region Propriedades

        /// <summary>
        /// The setter stores the reference as given, so changes made through the caller's
        /// CompanhiaAberta object show here too; null is accepted.
        /// </summary>
        public CompanhiaAberta CompanhiaAberta
        {
            get { return _companhiaAberta; }
            set { _companhiaAberta = value; }
        }

        public string NomeDiretorRelacaoInvestidor
        {
            get { return _nomeDiretorRelacaoInvestidor; }
            set { _nomeDiretorRelacaoInvestidor = value; }
        }

        public string NumeroCpfDiretorRelacaoInvestidor
        {
            // The CPF is kept as free text: no length, digit or check-digit test happens here, and
            // the constructor leaves it empty.
            get { return _numeroCpfDiretorRelacaoInvestidor; }
            set { _numeroCpfDiretorRelacaoInvestidor = value; }
        }

        public DateTime DataInicioCondicaoDiretorRelacaoInvestidor
        {
            get { return _dataInicioCondicaoDiretorRelacaoInvestidor; }
            set { _dataInicioCondicaoDiretorRelacaoInvestidor = value; }
        }

        public string NomeLogradouro
        {
            get { return _nomeLogradouro; }
            set { _nomeLogradouro = value; }
        }

        public string TextoComplementoEndereco
        {
            get { return _textoComplementoEndereco; }
            set { _textoComplementoEndereco = value; }
        }

        public string NomeBairro
        {
            get { return _nomeBairro; }
            set { _nomeBairro = value; }
        }

        public string NomeMunicipio
        {
            get { return _nomeMunicipio; }
            set { _nomeMunicipio = value; }
        }

        public string SiglaUnidadeFederativa
        {
            get { return _siglaUnidadeFederativa; }
            set { _siglaUnidadeFederativa = value; }
        }

        /// <summary>
        /// Like every address field, the CEP is a plain string with no format check; an empty value
        /// means it was never set or was set to empty.
        /// </summary>
        public string CodigoCep
        {
            get { return _codigoCep; }
            set { _codigoCep = value; }
        }

        public string NumeroCaixaPostal
        {
            get { return _numeroCaixaPostal; }
            set { _numeroCaixaPostal = value; }
        }

        /// <summary>
        /// A telephone is spread over three independent strings, NumeroDdiTelefone,
        /// NumeroDddTelefone and NumeroTelefone; nothing here joins or validates them, so a caller
        /// that needs the full number must combine them itself.
        /// </summary>
        public string NumeroDddTelefone
        {
            get { return _numeroDddTelefone; }
            set { _numeroDddTelefone = value; }
        }

        public string NumeroTelefone
        {
            get { return _numeroTelefone; }
            set { _numeroTelefone = value; }
        }

        /// <summary>
        /// Fax uses the same three-part split as the telephone, with NumeroDdiFax holding the first
        /// part.
        /// </summary>
        public string NumeroDddFax
        {
            get { return _numeroDddFax; }
            set { _numeroDddFax = value; }
        }

        public string NumeroFax
        {
            get { return _numeroFax; }
            set { _numeroFax = value; }
        }

        public string TextoEnderecoEmail
        {
            get { return _textoEnderecoEmail; }
            set { _textoEnderecoEmail = value; }
        }

        public string NumeroDdiTelefone
        {
            get { return _numeroDdiTelefone; }
            set { _numeroDdiTelefone = value; }
        }

        public string NumeroDdiFax
        {
            get { return _numeroDdiFax; }
            set { _numeroDdiFax = value; }
        }

        /// <summary>
        /// Starts as the Pessoa created in the constructor; the setter may replace it with a shared
        /// instance or with null.
        /// </summary>
        public Pessoa Pessoa
        {
            get { return _pessoa; }
            set { _pessoa = value; }
        }

        #endregion Propriedades
    }
}
