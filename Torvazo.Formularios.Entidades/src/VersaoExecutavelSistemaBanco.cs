/*
 * Numbers versions from 1; Versao2_1 takes 3, so Versao3 through Versao5 become 4 to 6.
 */
namespace Torvazo.Formularios.Entidades
{
    public enum VersaoExecutavelSistemaBanco
    {
        Versao1 = 1,
        Versao2,
        Versao2_1,
        Versao3,
        Versao4,
        Versao5
    }
}
