/*
 * Declares a country with an integer code, a name and an auxiliary-table flag.
 */
namespace Torvazo.Formularios.Entidades.Interfaces
{
    public interface IPais
    {
        int CodigoPais { get; set; }
        bool IndicadorUtilizacaoTabelaAuxiliar { get; set; }
        string NomePais { get; set; }
    }
}
