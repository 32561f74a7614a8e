/*
 * Carries the auditor data of a reference form: the auditor and the technical responsible, the
 * contracted service, the substitution justification, the fees, a disagreement reason, the
 * contract period, the owning form and a RegistroNorrovio. It is a plain holder with one
 * constructor and pass-through properties, and no value is checked or derived. Unlike the
 * cadastral auditor entity, it is not marked Serializable.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Funcao:         Realizar o mapeamento do campo: AUDITOR_FORM_REF
    /// Data:           06/09/2006
    /// Versao:         1.0
    /// </summary>
    public class AuditorFormularioReferencia
    {
        #region Declaracoes

        private Pessoa _pessoaAuditor;
        private ResponsavelTecnico _responsavelTecnico;
        private RegistroNorrovio _registroNorrovio;
        /// <summary>
        /// The constructor does not assign the four text fields, so they stay null until set and
        /// readers must allow for null.
        /// </summary>
        private string _descricaoServicoContratado;
        private string _justificativaSubstituicao;
        /// <summary>
        /// Fees are kept as free text rather than as a number, so no arithmetic or format is
        /// applied to them.
        /// </summary>
        private string _honorariosServicosPresta;
        private string _razaoApresentadaAuditorDiscordancia;
        /// <summary>
        /// Both contract dates start as DateTime.MinValue and are never checked against each other.
        /// </summary>
        private DateTime _dataInicioContratacaoAuditorServico;
        private DateTime _dataFimContratacaoAuditorServico;
        private FormularioReferencia _formularioReferencia;
        /// <summary>
        /// This code is held apart from PessoaAuditor. Setting one never updates the other, so a
        /// caller that changes the auditor must keep this code in step itself.
        /// </summary>
        private int _codigoPessoaAuditor;

        #endregion

        #region Construtores

        /// <summary>
        /// Creates new nested objects so that the reference members are non-null from the start.
        /// CodigoPessoaAuditor stays 0.
        /// </summary>
        public AuditorFormularioReferencia()
        {
            _pessoaAuditor = new Pessoa();
            _responsavelTecnico = new ResponsavelTecnico();
            _formularioReferencia = new FormularioReferencia();
            _registroNorrovio = new RegistroNorrovio();
        }

        #endregion

        #region Propriedades
        
        public int CodigoPessoaAuditor
        {
            get { return _codigoPessoaAuditor; }
            set { _codigoPessoaAuditor = value; }
        }
        
        public RegistroNorrovio RegistroNorrovio
        {
            get { return _registroNorrovio; }
            set { _registroNorrovio = value; }
        }

        public FormularioReferencia FormularioReferencia
        {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }

        public string DescricaoServicoContratado
        {
            get { return _descricaoServicoContratado; }
            set { _descricaoServicoContratado = value; }
        }

        public string JustificativaSubstituicao
        {
            get { return _justificativaSubstituicao; }
            set { _justificativaSubstituicao = value; }
        }

        public string HonorariosServicosPresta
        {
            get { return _honorariosServicosPresta; }
            set { _honorariosServicosPresta = value; }
        }

        public string RazaoApresentadaAuditorDiscordancia
        {
            get { return _razaoApresentadaAuditorDiscordancia; }
            set { _razaoApresentadaAuditorDiscordancia = value; }
        }

        public DateTime DataInicioContratacaoAuditorServico
        {
            get { return _dataInicioContratacaoAuditorServico; }
            set { _dataInicioContratacaoAuditorServico = value; }
        }

        public DateTime DataFimContratacaoAuditorServico
        {
            get { return _dataFimContratacaoAuditorServico; }
            set { _dataFimContratacaoAuditorServico = value; }
        }

        public Pessoa PessoaAuditor
        {
            get { return _pessoaAuditor; }
            set { _pessoaAuditor = value; }
        }

        public ResponsavelTecnico ResponsavelTecnico
        {
            get { return _responsavelTecnico; }
            set { _responsavelTecnico = value; }
        }
        
        #endregion
    }
}
