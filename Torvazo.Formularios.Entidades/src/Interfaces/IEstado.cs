/*
 * Declares a state with a code, name and abbreviation, linked to its Pais, plus two
 * auxiliary-table flags.
 */
namespace Torvazo.Formularios.Entidades.Interfaces
{
    public interface IEstado
    {
        int CodigoEstado { get; set; }
        bool IndicadorUtilizacaoTabelaAuxiliar { get; set; }
        bool IndicadorUtilizacaoTabelaAuxiliarPais { get; set; }
        string NomeEstado { get; set; }
        Pais Pais { get; set; }
        string SiglaEstado { get; set; }
    }
}
