/*
 * Provides comparers that sort auditor and technical-responsible records. The generic comparers
 * order records by start date, earliest first. The non-generic date comparers order by start date,
 * latest first. The name comparers order by the linked person's name, ascending. None of them
 * holds state, so one instance can be reused for any number of sorts.
 */
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;
using System.Collections;

namespace Torvazo.Formularios.Negocios
{

    // Implementação de interfaces para ordenacao de auditor
    public class OrdenarAuditor : IComparer<AuditorFormularioCadastral_v2>
    {
        /// <summary>
        /// Implemented explicitly, so this method is reachable only through an
        /// IComparer&lt;AuditorFormularioCadastral_v2&gt; reference, such as one passed to
        /// List.Sort.
        /// </summary>
        int IComparer<AuditorFormularioCadastral_v2>.Compare(AuditorFormularioCadastral_v2 x, AuditorFormularioCadastral_v2 y)
        {
            return x.DataInicioAtuacaoAuditor.CompareTo(y.DataInicioAtuacaoAuditor);
        }

    }
    internal class OrdenacaoAuditorFormularioCadastralPorData : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            // The direct casts throw InvalidCastException if the collection holds any other type,
            // which aborts the whole sort.
            AuditorFormularioCadastral_v2 iX    = (AuditorFormularioCadastral_v2)x;
            AuditorFormularioCadastral_v2 iY    = (AuditorFormularioCadastral_v2)y;

            // The operands are swapped, with iY compared against iX, so later start dates sort
            // ahead of earlier ones.
            return (iY.DataInicioAtuacaoAuditor.CompareTo(iX.DataInicioAtuacaoAuditor));
        }

    }
    internal class OrdenacaoAuditorFormularioCadastralPorNome : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            AuditorFormularioCadastral_v2 iX = (AuditorFormularioCadastral_v2)x;
            AuditorFormularioCadastral_v2 iY = (AuditorFormularioCadastral_v2)y;

            // Both records need a non-null PessoaAuditor, or dereferencing it throws during the
            // sort.
            return (iX.PessoaAuditor.NomePessoa.CompareTo(iY.PessoaAuditor.NomePessoa));
        }

    }

    // Implementação de interfaces para ordenação de reponsável técnico
    public class OrdenarResponsavel : IComparer<ResponsavelTecnicoFCA>
    {
        int IComparer<ResponsavelTecnicoFCA>.Compare(ResponsavelTecnicoFCA x, ResponsavelTecnicoFCA y)
        {
            return x.DataInicialAtuacaoResponsavelTecnico.CompareTo(y.DataInicialAtuacaoResponsavelTecnico);
        }

    }
    internal class OrdenacaoResponsavelFormularioCadastralPorData : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            ResponsavelTecnicoFCA iX    = (ResponsavelTecnicoFCA)x;
            ResponsavelTecnicoFCA iY    = (ResponsavelTecnicoFCA)y;

            // The operands are swapped here too, giving newest-first order, the reverse of
            // OrdenarResponsavel.
            return (iY.DataInicialAtuacaoResponsavelTecnico.CompareTo(iX.DataInicialAtuacaoResponsavelTecnico));
        }

    }
    internal class OrdenacaoResponsavelFormularioCadastralPorNome : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            ResponsavelTecnicoFCA iX = (ResponsavelTecnicoFCA)x;
            ResponsavelTecnicoFCA iY = (ResponsavelTecnicoFCA)y;

            // Both records need a non-null PessoaResponsavelTecnico before NomePessoa can be read.
            return (iX.PessoaResponsavelTecnico.NomePessoa.CompareTo(iY.PessoaResponsavelTecnico.NomePessoa));
        }

    }

}
