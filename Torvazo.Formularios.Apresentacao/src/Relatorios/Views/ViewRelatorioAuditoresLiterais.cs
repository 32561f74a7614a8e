/*
 * Carries the caption strings for the auditors report: one for each value property of
 * ViewRelatorioAuditores, plus a report title. Only the default constructor exists, so every
 * caption is null until it is assigned through its setter. A caption left unset comes out as null
 * wherever it is read.
 */
using System;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Names follow the pattern Literal plus the value property name, for example LiteralCpfCnpj
    /// for CpfCnpj, so a caption can be found from its value's name.
    /// </summary>
    public class ViewRelatorioAuditoresLiterais
    {
        /// <summary>
        /// The only caption with no same-named value property in ViewRelatorioAuditores.
        /// </summary>
        private String _literalTituloRelatorio;
        private String _literalPossuiAuditor;
        private String _literalCodigoNORROVIOAuditor;
        private String _literalNomeRazaoSocial;
        private String _literalCpfCnpj;
        private String _literalNomeResponsavelTecnico;
        private String _literalCpfResponsavelTecnico;
        private String _literalPeriodoPrestacaoServico;

        public String LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public String LiteralPossuiAuditor
        {
            get { return _literalPossuiAuditor; }
            set { _literalPossuiAuditor = value; }
        }

        public String LiteralCodigoNORROVIOAuditor
        {
            get { return _literalCodigoNORROVIOAuditor; }
            set { _literalCodigoNORROVIOAuditor = value; }
        }

        public String LiteralNomeRazaoSocial
        {
            get { return _literalNomeRazaoSocial; }
            set { _literalNomeRazaoSocial = value; }
        }

        public String LiteralCpfCnpj
        {
            get { return _literalCpfCnpj; }
            set { _literalCpfCnpj = value; }
        }

        public String LiteralNomeResponsavelTecnico
        {
            get { return _literalNomeResponsavelTecnico; }
            set { _literalNomeResponsavelTecnico = value; }
        }

        public String LiteralCpfResponsavelTecnico
        {
            get { return _literalCpfResponsavelTecnico; }
            set { _literalCpfResponsavelTecnico = value; }
        }

        public String LiteralPeriodoPrestacaoServico
        {
            get { return _literalPeriodoPrestacaoServico; }
            set { _literalPeriodoPrestacaoServico = value; }
        }
    }
}
