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
        Outros = 6,
        // Names the code uses besides those above, most of them for the same values.
        ConclusaoFaseRevolvenciaAntecipadaComVencimentoAdiantado = Outros,
        OUTROS = Outros,
        Timos = Outros
    }
}
