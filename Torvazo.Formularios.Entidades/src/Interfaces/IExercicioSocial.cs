/*
 * Declares a fiscal period with start and end dates, a sequence number and a link to its
 * FormularioReferencia.
 */
using System;

namespace Torvazo.Formularios.Entidades.Interfaces
{
    public interface IExercicioSocial
    {
        DateTime DataFimExercicioSocial { get; set; }
        DateTime DataInicioExercicioSocial { get; set; }
        FormularioReferencia FormularioReferencia { get; set; }
        int NumeroSequencialExercicioSocial { get; set; }
    }
}
