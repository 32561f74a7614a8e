/*
 * Converts cadastral-form auditors into their _v2 shape, one at a time or as a list, and gives
 * each converted auditor exactly one technical responsible built from the auditor's own person and
 * dates. The list overload calls the single overload and casts its object result back, so both
 * must keep returning AuditorFormularioCadastral_v2.
 */
#region .NET
using System.Collections.Generic;
#endregion .NET

namespace Torvazo.Formularios.Entidades.Tradutores
{
    public static class AuditorFCA
    {
        public static object Traduzir(List<AuditorFormularioCadastral> auditores, long numeroSequencialDocumento)
        {
            List<AuditorFormularioCadastral_v2> lstAuditoresVersao2 = new List<AuditorFormularioCadastral_v2>();

            // A null list throws here; an empty list yields an empty result list.
            foreach (AuditorFormularioCadastral auditor in auditores)
            {
                lstAuditoresVersao2.Add((AuditorFormularioCadastral_v2)Traduzir(auditor, numeroSequencialDocumento));
            }

            return lstAuditoresVersao2;
        }

        public static object Traduzir(AuditorFormularioCadastral auditor, long numeroSequencialDocumento)
        {
            AuditorFormularioCadastral_v2 auditorFCAVersao2 = new AuditorFormularioCadastral_v2();
            // GetHashCode on an int-backed enum gives its value, so the origin is always stored as
            // 1, Nacional.
            auditorFCAVersao2.CodigoTipoOrigemAuditor = TipoAuditor.Nacional.GetHashCode();
            auditorFCAVersao2.DataFimAtuacaoAuditor = auditor.DataFimAtuacaoAuditor;
            auditorFCAVersao2.DataInicioAtuacaoAuditor = auditor.DataInicioAtuacaoAuditor;
            auditorFCAVersao2.FormularioCadastral = auditor.FormularioCadastral;
            auditorFCAVersao2.NumeroSequencialAuditor = 0;
            auditorFCAVersao2.PessoaAuditor = auditor.PessoaAuditor;
            auditorFCAVersao2.RegistroNorrovio = auditor.RegistroNorrovio;
            auditorFCAVersao2.ResponsaveisTecnicos = new List<ResponsavelTecnicoFCA>();

            ResponsavelTecnicoFCA responsavelTecnico = new ResponsavelTecnicoFCA();
            responsavelTecnico.AuditorFormularioCadastral = auditorFCAVersao2;
            responsavelTecnico.DataInicialAtuacaoResponsavelTecnico = auditorFCAVersao2.DataInicioAtuacaoAuditor;
            responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico = auditorFCAVersao2.DataFimAtuacaoAuditor;
            // Documento must already be non-null after construction, or this line throws; the
            // document number comes only from the parameter.
            responsavelTecnico.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            responsavelTecnico.NumeroSequencialResponsavelTecnico = 0;
            responsavelTecnico.PessoaResponsavelTecnico = auditor.PessoaResponsavelTecnicoAuditoria;

            auditorFCAVersao2.ResponsaveisTecnicos.Add(responsavelTecnico);
            return auditorFCAVersao2;
        }
    }
}
