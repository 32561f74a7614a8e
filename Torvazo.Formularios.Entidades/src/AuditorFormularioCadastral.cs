/*
 * Records one auditor of a registration form: a sequence number, a start and end of activity, the
 * auditor and the technical responsible as Pessoa objects, the owning form and a NORROVIO
 * registration. Construction either creates empty linked objects or takes all of them from the
 * caller. The properties give direct read-write access to every field.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class AuditorFormularioCadastral
    {
        #region Variaveis privadas
        private Int32 _numeroSequencialAuditor;
        private DateTime _dataInicioAtuacaoAuditor;
        private DateTime _dataFimAtuacaoAuditor;
        private Pessoa _pessoaAuditor;
        private Pessoa _pessoaResponsavelTecnicoAuditoria;
        private FormularioCadastral _formularioCadastral;
        private RegistroNorrovio _registroNorrovio;
        #endregion

        #region Construtores

        public AuditorFormularioCadastral()
        {
            // All reference members are created here so callers can set their properties at once.
            // The sequence number stays 0 and both dates stay DateTime.MinValue, because this
            // constructor leaves them at their defaults.
            _pessoaAuditor = new Pessoa();
            _pessoaResponsavelTecnicoAuditoria = new Pessoa();
            // The technical responsible is set to TipoPessoa.Fisica right after creation, which
            // must follow the new Pessoa above. The auditor Pessoa keeps whatever type Pessoa's
            // own constructor gives it.
            _pessoaResponsavelTecnicoAuditoria.TipoPessoa = TipoPessoa.Fisica;
            _formularioCadastral = new FormularioCadastral();
            _registroNorrovio = new RegistroNorrovio();
        }

        /// <summary>
        /// Every value is stored as given. Dates are not compared, so an end before the start is
        /// accepted, and null references are kept as null.
        /// </summary>
        public AuditorFormularioCadastral(Int32 numeroSequencialAuditor, DateTime dataInicioAtuacaoAuditor, DateTime dataFimAtuacaoAuditor, Pessoa pessoaAuditor,
            Pessoa pessoaResponsavelTecnicoAuditoria, FormularioCadastral formularioCadastral, RegistroNorrovio registroNorrovio)
        {
            _numeroSequencialAuditor = numeroSequencialAuditor;
            _dataInicioAtuacaoAuditor = dataInicioAtuacaoAuditor;
            _dataFimAtuacaoAuditor = dataFimAtuacaoAuditor;
            _pessoaAuditor = pessoaAuditor;
            _pessoaResponsavelTecnicoAuditoria = pessoaResponsavelTecnicoAuditoria;
            _formularioCadastral = formularioCadastral;
            _registroNorrovio = registroNorrovio;
        }

        #endregion

        #region Propriedades Públicas

        public Int32 NumeroSequencialAuditor
        {
            get { return _numeroSequencialAuditor; }
            set { _numeroSequencialAuditor = value; }
        }

        public DateTime DataInicioAtuacaoAuditor
        {
            get { return _dataInicioAtuacaoAuditor; }
            set { _dataInicioAtuacaoAuditor = value; }
        }

        public DateTime DataFimAtuacaoAuditor
        {
            get { return _dataFimAtuacaoAuditor; }
            set { _dataFimAtuacaoAuditor = value; }
        }

        public Pessoa PessoaAuditor
        {
            get { return _pessoaAuditor; }
            set { _pessoaAuditor = value; }
        }

        public Pessoa PessoaResponsavelTecnicoAuditoria
        {
            get { return _pessoaResponsavelTecnicoAuditoria; }
            set { _pessoaResponsavelTecnicoAuditoria = value; }
        }

        public FormularioCadastral FormularioCadastral
        {
            get { return _formularioCadastral; }
            set { _formularioCadastral = value; }
        }

        public RegistroNorrovio RegistroNorrovio
        {
            get { return _registroNorrovio; }
            set { _registroNorrovio = value; }
        }

        #endregion
    }
}
