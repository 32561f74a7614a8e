/*
 * Declares read-write properties for an address that links city, country and state to the
 * Municipio, Pais and Estado types. Phone and fax are kept as separate string parts, and one
 * auxiliary-use flag is kept for each place level.
 */
namespace Torvazo.Formularios.Entidades.Interfaces
{
    public interface IEndereco
    {
        string CodigoCep { get; set; }
        Municipio CodigoCidade { get; set; }
        Pais CodigoPais { get; set; }
        string Contato { get; set; }
        bool IndicadorUtilizacaoAuxiliarCidade { get; set; }
        bool IndicadorUtilizacaoAuxiliarPais { get; set; }
        bool IndicadorUtilizacaoAuxiliarUnidadeFederativa { get; set; }
        string NomeBairro { get; set; }
        string NomeLogradouro { get; set; }
        string NumeroCaixaPostal { get; set; }
        string NumeroDddFax { get; set; }
        string NumeroDddTelefone { get; set; }
        string NumeroDdiFax { get; set; }
        string NumeroDdiTelefone { get; set; }
        string NumeroFax { get; set; }
        /// <summary>
        /// This is the only int member; phone, fax, postal code and box number are all strings.
        /// </summary>
        int NumeroSequencialEndereco { get; set; }
        string NumeroTelefone { get; set; }
        Estado SiglaUnidadeFederativa { get; set; }
        string TextoComplementoEndereco { get; set; }
        string TextoEnderecoEmail { get; set; }
        TipoAcaoRealizada TipoAcaoRealizada { get; set; }
    }
}
