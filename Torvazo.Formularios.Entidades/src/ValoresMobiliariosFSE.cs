using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable()]
    public enum ValoresMobiliariosFSE
    {
        CRI = 1,
        CRA = 2,
        DEB = 3,
        // Names the code uses besides those above, most of them for the same values.
        COD_DEBENTURE = DEB,
        CPR = 4
    }
}
