/*
 * Holds one auditor entry of a cadastral form as a serializable data object: the auditor's
 * sequence number, the period the auditor acted, the auditor, the technical responsible person,
 * the owning form and a RegistroNorrovio. Nothing is computed or validated. Both constructors only
 * fill fields, and the properties read and write those fields directly. The parameterless
 * constructor gives every reference member a new object, so nested properties can be set right
 * away without a null check. The full constructor instead keeps whatever it is given.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Funcao:         Realizar o mapeamento do campo: AUDITOR_FORM_CDSTRL
    /// Data:           10/07/2006
    /// Versao:         1.0
    /// </summary>
    [Serializable]
    public class AuditorFormularioCadastral_v1
    {
        #region Declaracoes

        private int _numeroSequencialAuditor; //NO_SEQ_AUDTOR
        /// <summary>
        /// The parameterless constructor leaves both dates at default(DateTime), which is
        /// DateTime.MinValue. Start and end are stored independently, and the class does not relate
        /// them to each other in any way.
        /// </summary>
        private DateTime _dataInicioAtuacaoAuditor; //DT_INIC_ATUAC_AUDTOR
        private DateTime _dataFimAtuacaoAuditor; //DT_FIM_ATUAC_AUDTOR
        private Pessoa _pessoaAuditor;
        private Pessoa _pessoaResponsavelTecnicoAuditoria; //CD_PF_RESPON_TECN
        private FormularioCadastral _formularioCadastral;
        private RegistroNorrovio _registroNorrovio;

        #endregion

        #region Construtores

        public AuditorFormularioCadastral_v1()
        {
            _pessoaAuditor = new Pessoa();
            _pessoaResponsavelTecnicoAuditoria = new Pessoa();
            // Only the technical responsible person is marked as a natural person here. The
            // auditor's Pessoa keeps whatever TipoPessoa its own constructor gives it.
            _pessoaResponsavelTecnicoAuditoria.TipoPessoa = TipoPessoa.Fisica;
            _formularioCadastral = new FormularioCadastral();
            _registroNorrovio = new RegistroNorrovio();            
        }

        /// <summary>
        /// Assigns each argument as given, with no null check and no TipoPessoa setting. A null
        /// Pessoa, or one of another type, is stored as passed.
        /// </summary>
        public AuditorFormularioCadastral_v1(int numeroSequencialAuditor, DateTime dataInicioAtuacaoAuditor, DateTime dataFimAtuacaoAuditor, Pessoa pessoaAuditor, Pessoa pessoaResponsavelTecnicoAuditoria, FormularioCadastral formularioCadastral, RegistroNorrovio registroNorrovio)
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

        #region Propriedades

        public int NumeroSequencialAuditor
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
