using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable()]
    public enum TiposEventosModificaramCarteira
    {
        Aquisicoes = 1,
        Alienacoes = 2,
        Retrocessoes = 3,
        Substituicoes = 4,
        Recompras = 5,
        Outros = 6
    }
}
