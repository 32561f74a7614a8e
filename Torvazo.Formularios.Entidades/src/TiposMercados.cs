/*
 * Lists three market kinds with explicit values, numbered 3 down to 1.
 */
namespace Torvazo.Formularios.Entidades
{
    public enum TiposMercados
    {
        Bolsa = 3,
        BalcaoOrganizado = 2,
        BalcaoNaoOrganizado = 1
    }
}
