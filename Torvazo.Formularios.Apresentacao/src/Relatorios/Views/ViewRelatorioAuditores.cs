/*
 * Flattens one auditor entry for the auditors report. It extends AuditorFormularioCadastral with
 * string-only properties that the report prints as given, and this class does no conversion or
 * validation.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    public class ViewRelatorioAuditores : AuditorFormularioCadastral
    {
        private String _codigoNORROVIOAuditor;
        /// <summary>
        /// Kept as text rather than bool, so whatever wording is assigned appears as it is, and an
        /// unset value reads as null.
        /// </summary>
        private String _possuiAuditor;
        private String _nomeRazaoSocial;
        private String _cpfCnpj;
        private String _nomeResponsavelTecnico;
        private String _CpfResponsavelTecnico;
        /// <summary>
        /// Holds the service period as one prebuilt string; this class has no start or end dates to
        /// derive it from.
        /// </summary>
        private String _periodoPrestacaoServico;

        public String PeriodoPrestacaoServico
        {
            get { return _periodoPrestacaoServico; }
            set { _periodoPrestacaoServico = value; }
        }

        /// <summary>
        /// String-typed code, so leading zeros or separators stay exactly as set.
        /// </summary>
        public String CodigoNORROVIOAuditor
        {
            get { return _codigoNORROVIOAuditor; }
            set { _codigoNORROVIOAuditor = value; }
        }

        public String PossuiAuditor
        {
            get { return _possuiAuditor; }
            set { _possuiAuditor = value; }
        }

        public String NomeRazaoSocial
        {
            get { return _nomeRazaoSocial; }
            set { _nomeRazaoSocial = value; }
        }

        public String CpfCnpj
        {
            get { return _cpfCnpj; }
            set { _cpfCnpj = value; }
        }

        public String NomeResponsavelTecnico
        {
            get { return _nomeResponsavelTecnico; }
            set { _nomeResponsavelTecnico = value; }

        }

        public String CpfResponsavelTecnico
        {
            get { return _CpfResponsavelTecnico; }
            set { _CpfResponsavelTecnico = value; }
        }
    }
}
