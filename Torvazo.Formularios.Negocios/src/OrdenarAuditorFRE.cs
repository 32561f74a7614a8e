/*
 * Provides three comparers for sorting AuditorFormularioReferencia_v2 objects. The generic one
 * orders ascending by DataInicioContratacaoAuditorServico. The two non-generic ones serve untyped
 * collections: one orders by that same date descending, the other by the auditor's NomePessoa.
 * Each Compare is implemented explicitly, so it is reached only through the interface, such as
 * when the instance is passed to a sort method.
 */
using System;
using System.Collections;
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;



namespace Torvazo.Formularios.Negocios
{
    public class OrdenarAuditorFRE : IComparer<AuditorFormularioReferencia_v2>
    {
        #region IComparer<AuditorFormularioReferencia_v2> Members

        int IComparer<AuditorFormularioReferencia_v2>.Compare(AuditorFormularioReferencia_v2 x, AuditorFormularioReferencia_v2 y)
        {
            // Ascending order: a negative result places x before y, and neither element may be
            // null because its members are read directly.
            return x.DataInicioContratacaoAuditorServico.CompareTo(y.DataInicioContratacaoAuditorServico);
        }

        #endregion IComparer<AuditorFormularioReferencia_v2>.Compare
    }

    /// <summary>
    /// Ordenar por data de entrada.
    /// </remarks>
    internal class OrdenacaoAuditorFormularioReferenciaPorData : IComparer
    {
        #region IComparer Members

        int IComparer.Compare(object x, object y)
        {
            // Either cast throws InvalidCastException for any other element type, so the sorted
            // collection must hold only AuditorFormularioReferencia_v2 objects.
            AuditorFormularioReferencia_v2 auditor1 = (AuditorFormularioReferencia_v2)x;
            AuditorFormularioReferencia_v2 auditor2 = (AuditorFormularioReferencia_v2)y;

            // The arguments are swapped compared with the generic comparer, so the order is
            // descending. If x's date is smaller, the result is positive and x sorts after y.
            return auditor2.DataInicioContratacaoAuditorServico.CompareTo(auditor1.DataInicioContratacaoAuditorServico);
        }

        #endregion IComparer.Compare
    }

    /// <summary>
    /// Ordenar por nome do responsável técnico.
    /// </remarks>
    internal class OrdenacaoAuditorFormularioReferenciaPorNome : IComparer
    {
        #region IComparer Members

        int IComparer.Compare(object x, object y)
        {
            AuditorFormularioReferencia_v2 auditor1 = (AuditorFormularioReferencia_v2)x;
            AuditorFormularioReferencia_v2 auditor2 = (AuditorFormularioReferencia_v2)y;

            // Ascending by name. A null PessoaAuditor on either element throws instead of being
            // ordered.
            return auditor1.PessoaAuditor.NomePessoa.CompareTo(auditor2.PessoaAuditor.NomePessoa);
        }

        #endregion IComparer.Compare
    }

}
