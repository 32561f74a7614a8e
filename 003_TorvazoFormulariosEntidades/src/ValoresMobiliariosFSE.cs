using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable()]
    public enum ValoresMobiliariosFSE
    {
        CRI = 1,
        CRA = 2,
        DEB = 3,
    }
}
