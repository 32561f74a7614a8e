/*
 * Holds one address row as plain mutable fields behind get/set properties, with no check on any
 * value. The constructor gives each text an empty string and each of country, state and city an
 * empty object, so callers can read texts or set a location code without null checks. Subclasses
 * for the shareholder department and the investor relations director add only an owner object,
 * which is kept out of XML. TipoAcaoRealizada records what to do with the row, and it starts as an
 * inclusion for a new object.
 */
using System;

using Torvazo.Formularios.Entidades.Interfaces;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Endereço (tabela TFREEND). Tipo e sub-tipo vêm de EnderecoDominio; país, estado e cidade são
    /// objetos, cada um com o indicador de uso da tabela auxiliar.
    /// </summary>
    [Serializable]
    public class Endereco : EnderecoDominio, IEndereco
    {
        /// <summary>
        /// Sequence number of the address; it stays 0 until set, since the constructor assigns no
        /// other value.
        /// </summary>
        private int _numeroSequencialEndereco;
        private string _nomeLogradouro;
        private string _textoComplementoEndereco;
        private string _nomeBairro;
        private string _codigoCep;
        private string _numeroCaixaPostal;
        private string _numeroDdiTelefone;
        private string _numeroDddTelefone;
        private string _numeroTelefone;
        private string _numeroDdiFax;
        private string _numeroDddFax;
        private string _numeroFax;
        private string _textoEnderecoEmail;
        private string _contato;
        /// <summary>
        /// These three hold objects, not raw codes; setting one to null through its setter loses
        /// the non-null start the constructor gives.
        /// </summary>
        private Pais _codigoPais;
        private Estado _siglaUnidadeFederativa;
        private Municipio _codigoCidade;
        /// <summary>
        /// The three flags are not set in the constructor, so they start false as bool defaults;
        /// each is named after one of the location fields above.
        /// </summary>
        private bool _indicadorUtilizacaoAuxiliarPais;
        private bool _indicadorUtilizacaoAuxiliarUnidadeFederativa;
        private bool _indicadorUtilizacaoAuxiliarCidade;
        private TipoAcaoRealizada _tipoAcaoRealizada;

        /// <summary>
        /// Texts start empty; country, state and city start as empty objects so their codes can be
        /// set at once. The flags stay false and the action starts as Inclusao.
        /// </summary>
        public Endereco()
        {
            // Strings start as string.Empty rather than null, so length checks or concatenation on
            // a fresh address need no null test.
            _numeroSequencialEndereco = 0;
            _nomeLogradouro = string.Empty;
            _textoComplementoEndereco = string.Empty;
            _nomeBairro = string.Empty;
            _codigoCep = string.Empty;
            _numeroCaixaPostal = string.Empty;
            _numeroDdiTelefone = string.Empty;
            _numeroDddTelefone = string.Empty;
            _numeroTelefone = string.Empty;
            _numeroDdiFax = string.Empty;
            _numeroDddFax = string.Empty;
            _numeroFax = string.Empty;
            _textoEnderecoEmail = string.Empty;
            _contato = string.Empty;
            _codigoPais = new Pais();
            _siglaUnidadeFederativa = new Estado();
            _codigoCidade = new Municipio();
            // A new address defaults to Inclusao; a caller loading an existing row must set
            // another action itself.
            _tipoAcaoRealizada = TipoAcaoRealizada.Inclusao;
        }

        public int NumeroSequencialEndereco { get { return _numeroSequencialEndereco; } set { _numeroSequencialEndereco = value; } }
        public string NomeLogradouro { get { return _nomeLogradouro; } set { _nomeLogradouro = value; } }
        public string TextoComplementoEndereco { get { return _textoComplementoEndereco; } set { _textoComplementoEndereco = value; } }
        public string NomeBairro { get { return _nomeBairro; } set { _nomeBairro = value; } }
        public string CodigoCep { get { return _codigoCep; } set { _codigoCep = value; } }
        public string NumeroCaixaPostal { get { return _numeroCaixaPostal; } set { _numeroCaixaPostal = value; } }
        /// <summary>
        /// Phone and fax are split into DDI, DDD and number as separate strings, each stored
        /// exactly as given with no format check.
        /// </summary>
        public string NumeroDdiTelefone { get { return _numeroDdiTelefone; } set { _numeroDdiTelefone = value; } }
        public string NumeroDddTelefone { get { return _numeroDddTelefone; } set { _numeroDddTelefone = value; } }
        public string NumeroTelefone { get { return _numeroTelefone; } set { _numeroTelefone = value; } }
        public string NumeroDdiFax { get { return _numeroDdiFax; } set { _numeroDdiFax = value; } }
        public string NumeroDddFax { get { return _numeroDddFax; } set { _numeroDddFax = value; } }
        public string NumeroFax { get { return _numeroFax; } set { _numeroFax = value; } }
        public string TextoEnderecoEmail { get { return _textoEnderecoEmail; } set { _textoEnderecoEmail = value; } }
        public string Contato { get { return _contato; } set { _contato = value; } }

        /// <summary>
        /// País do endereço (objeto, apesar do nome)
        /// </summary>
        public Pais CodigoPais { get { return _codigoPais; } set { _codigoPais = value; } }

        /// <summary>
        /// Estado do endereço (objeto, apesar do nome)
        /// </summary>
        public Estado SiglaUnidadeFederativa { get { return _siglaUnidadeFederativa; } set { _siglaUnidadeFederativa = value; } }

        /// <summary>
        /// Cidade do endereço (objeto, apesar do nome)
        /// </summary>
        public Municipio CodigoCidade { get { return _codigoCidade; } set { _codigoCidade = value; } }

        /// <summary>
        /// Setters store the value unchanged; nothing here ties a flag to whether the matching
        /// location object holds a code.
        /// </summary>
        public bool IndicadorUtilizacaoAuxiliarPais { get { return _indicadorUtilizacaoAuxiliarPais; } set { _indicadorUtilizacaoAuxiliarPais = value; } }
        public bool IndicadorUtilizacaoAuxiliarUnidadeFederativa { get { return _indicadorUtilizacaoAuxiliarUnidadeFederativa; } set { _indicadorUtilizacaoAuxiliarUnidadeFederativa = value; } }
        public bool IndicadorUtilizacaoAuxiliarCidade { get { return _indicadorUtilizacaoAuxiliarCidade; } set { _indicadorUtilizacaoAuxiliarCidade = value; } }

        /// <summary>
        /// Ação realizada sobre o endereço (inclusão, alteração, exclusão)
        /// </summary>
        public TipoAcaoRealizada TipoAcaoRealizada { get { return _tipoAcaoRealizada; } set { _tipoAcaoRealizada = value; } }
    }
}
