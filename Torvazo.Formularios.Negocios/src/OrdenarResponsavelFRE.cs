/*
 * Provides the same three orderings for ResponsavelTecnicoFRE objects. The generic comparer sorts
 * ascending by DataInicialAtuacaoResponsavelTecnico. The non-generic comparers sort by that date
 * descending or by NomePessoa ascending, and they are reached only through their interfaces.
 */
using System;
using System.Collections;
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;

namespace Torvazo.Formularios.Negocios
{
    public class OrdenarResponsavelFRE : IComparer<ResponsavelTecnicoFRE>
    {
        #region IComparer<ResponsavelTecnicoFRE> Members

        int IComparer<ResponsavelTecnicoFRE>.Compare(ResponsavelTecnicoFRE x, ResponsavelTecnicoFRE y)
        {
            // Ascending: an element with the smaller date comes first, and both arguments must be
            // non-null.
            return x.DataInicialAtuacaoResponsavelTecnico.CompareTo(y.DataInicialAtuacaoResponsavelTecnico);
        }

        #endregion IComparer<ResponsavelTecnicoFRE>.Compare
    }

    /// <summary>
    /// Ordenar por data de entrada.
    /// </remarks>
    internal class OrdenacaoResponsavelFormularioReferenciaPorData : IComparer
    {
        #region IComparer Members

        int IComparer.Compare(object x, object y)
        {
            // Both casts fail with InvalidCastException unless every element in the collection is
            // a ResponsavelTecnicoFRE.
            ResponsavelTecnicoFRE r1 = (ResponsavelTecnicoFRE)x;
            ResponsavelTecnicoFRE r2 = (ResponsavelTecnicoFRE)y;

            // Comparing r2 to r1 reverses the order, so the largest date comes first. For example,
            // if r1's date is smaller, the result is positive and r1 is placed after r2.
            return r2.DataInicialAtuacaoResponsavelTecnico.CompareTo(r1.DataInicialAtuacaoResponsavelTecnico);
        }

        #endregion IComparer.Compare
    }

    /// <summary>
    /// Ordenar por nome do responsável técnico.
    /// </remarks>
    internal class OrdenacaoResponsavelFormularioReferenciaPorNome : IComparer
    {
        #region IComparer Members

        int IComparer.Compare(object x, object y)
        {
            ResponsavelTecnicoFRE r1 = (ResponsavelTecnicoFRE)x;
            ResponsavelTecnicoFRE r2 = (ResponsavelTecnicoFRE)y;

            // A null PessoaResponsavelTecnico on either element makes this throw instead of
            // sorting.
            return r1.PessoaResponsavelTecnico.NomePessoa.CompareTo(r2.PessoaResponsavelTecnico.NomePessoa);
        }

        #endregion IComparer.Compare
    }

}
