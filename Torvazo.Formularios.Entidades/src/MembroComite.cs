/*
 * Holds the data of one committee member as a serializable record: a number, links to a Documento
 * and a Pessoa, age, profession, committee and role codes with free-text descriptions, election
 * and inauguration dates, term, experience, birth date, consecutive-term count, meeting
 * participation, an audit code and a list of Condenacao items. Every property is a plain get/set
 * over its own field, with no checks and no derived values. The four argument constructors differ
 * only in how many fields they fill. Any field a constructor leaves unassigned keeps its CLR
 * default, so the overload chosen decides which properties start as null, zero or
 * DateTime.MinValue.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// The attribute lets the runtime serializer write every field, including the nested Documento,
    /// Pessoa and list, so those types must be serializable as well for that to succeed.
    /// </summary>
    [Serializable()]
    public class MembroComite
    {
        private Int32 _numero;
        /// <summary>
        /// Held by reference: every argument constructor stores the object passed in, so the member
        /// and its caller share one Documento instance.
        /// </summary>
        private Torvazo.Formularios.Entidades.Documento _documento;
        private Torvazo.Formularios.Entidades.Pessoa _pessoaMembro;
        private Int32 _idade;
        private string _descricaoProfissao;
        private Int32 _codTipoComite;
        private string _descricaoOutroComite;
        private Int32 _codTipoCargo;
        private string _descricaoCargo;
        /// <summary>
        /// DateTime is a value type, so these can never be null; DateTime.MinValue is what an unset
        /// election or inauguration date looks like here.
        /// </summary>
        private DateTime _dataEleicao;
        private DateTime _dataPosse;
        private string _prazoMandato;
        private string _descricaoOutroCargo;
        private string _experienciaProfissional;
        private DateTime _dataNascimento;
        private Int32 _qteMandatosConsecutivos;
        /// <summary>
        /// Stored exactly as given; no range or scale is enforced, so any decimal value is
        /// accepted.
        /// </summary>
        private decimal _percParticipacaoReunioes;
        private Int32 _codTipoAuditoria;
        /// <summary>
        /// Left null by the parameterless constructor and by every overload except the last, so
        /// code that adds items through lstCondenacao must assign a list first.
        /// </summary>
        private System.Collections.Generic.List<Condenacao> _lstCondenacao;

        public Int32 Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
        /// <summary>
        /// XmlSerializer skips this property, so after an XML round trip the member holds the fresh
        /// Documento created by the parameterless constructor instead of the one it had before.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Torvazo.Formularios.Entidades.Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        public Torvazo.Formularios.Entidades.Pessoa PessoaMembro
        {
            get { return _pessoaMembro; }
            set { _pessoaMembro = value; }
        }
        /// <summary>
        /// Idade and DataNascimento are stored separately; nothing here computes one from the
        /// other, so keeping them consistent is up to the callers.
        /// </summary>
        public Int32 Idade
        {
            get { return _idade; }
            set { _idade = value; }
        }
        public string DescricaoProfissao
        {
            get { return _descricaoProfissao; }
            set { _descricaoProfissao = value; }
        }
        public Int32 CodTipoComite
        {
            get { return _codTipoComite; }
            set { _codTipoComite = value; }
        }
        public string DescricaoOutroComite
        {
            get { return _descricaoOutroComite; }
            set { _descricaoOutroComite = value; }
        }
        public Int32 CodTipoCargo
        {
            get { return _codTipoCargo; }
            set { _codTipoCargo = value; }
        }
        public string DescricaoCargo
        {
            get { return _descricaoCargo; }
            set { _descricaoCargo = value; }
        }
        public DateTime DataEleicao
        {
            get { return _dataEleicao; }
            set { _dataEleicao = value; }
        }
        public DateTime DataPosse
        {
            get { return _dataPosse; }
            set { _dataPosse = value; }
        }
        public string PrazoMandato
        {
            get { return _prazoMandato; }
            set { _prazoMandato = value; }
        }
        public string DescricaoOutroCargo
        {
            get { return _descricaoOutroCargo; }
            set { _descricaoOutroCargo = value; }
        }
        public string ExperienciaProfissional
        {
            get { return _experienciaProfissional; }
            set { _experienciaProfissional = value; }
        }
        public DateTime DataNascimento
        {
            get { return _dataNascimento; }
            set { _dataNascimento = value; }
        }
        public Int32 QteMandatosConsecutivos
        {
            get { return _qteMandatosConsecutivos; }
            set { _qteMandatosConsecutivos = value; }
        }
        public decimal PercParticipacaoReunioes
        {
            get { return _percParticipacaoReunioes; }
            set { _percParticipacaoReunioes = value; }
        }
        public Int32 CodTipoAuditoria
        {
            get { return _codTipoAuditoria; }
            set { _codTipoAuditoria = value; }
        }        
        /// <summary>
        /// XmlSerializer uses the property name as the element name, so this list is written as
        /// lstCondenacao, and renaming the property changes the serialized XML.
        /// </summary>
        public System.Collections.Generic.List<Condenacao> lstCondenacao 
        {
            get { return _lstCondenacao; }
            set { _lstCondenacao = value; }
        }


        /// <summary>
        /// Fills the Documento and Pessoa references with new objects and the strings with
        /// string.Empty, so a new member can be read without null checks. DataNascimento, the
        /// count, the percentage and the audit code keep their defaults, and lstCondenacao stays
        /// null.
        /// </summary>
        public MembroComite()
        {
            _numero = 0;
            _documento = new Documento();
            _pessoaMembro = new Pessoa();
            _idade = 0;
            _descricaoProfissao = string.Empty;
            _codTipoComite = 0;
            _descricaoOutroComite = string.Empty;
            _codTipoCargo = 0;
            _descricaoCargo = string.Empty;
            // new DateTime() is DateTime.MinValue, the same value the field would hold without
            // this line.
            _dataEleicao = new DateTime();
            _dataPosse = new DateTime();
            _prazoMandato = string.Empty;
            _descricaoOutroCargo = string.Empty;
            _experienciaProfissional = string.Empty;
        }        
        /// <summary>
        /// Takes the fourteen base fields and stores each argument unchecked, so a null Documento,
        /// Pessoa or string passed in stays null. DataNascimento stays DateTime.MinValue, the
        /// count, percentage and audit code stay zero, and lstCondenacao stays null.
        /// </summary>
        public MembroComite(Int32 numero,
            Torvazo.Formularios.Entidades.Documento documento, 
            Torvazo.Formularios.Entidades.Pessoa pessoaMembro, 
            Int32 idade, string descricaoProfissao,
            Int32 codTipoComite, string descricaoOutroComite,
            Int32 codTipoCargo, string descricaoCargo,
            DateTime dataEleicao, DateTime dataPosse,
            string prazoMandato, string descricaoOutroCargo,
            string experienciaProfissional)
        {
            _numero = numero;
            _documento = documento;
            _pessoaMembro = pessoaMembro;
            _idade = idade;
            _descricaoProfissao = descricaoProfissao;
            _codTipoComite = codTipoComite;
            _descricaoOutroComite = descricaoOutroComite;
            _codTipoCargo = codTipoCargo;
            _descricaoCargo = descricaoCargo;
            _dataEleicao = dataEleicao;
            _dataPosse = dataPosse;
            _prazoMandato = prazoMandato;
            _descricaoOutroCargo = descricaoOutroCargo;
            _experienciaProfissional = experienciaProfissional;
        }
        /// <summary>
        /// Same as the previous overload without experienciaProfissional. It fills that field with
        /// string.Empty, matching the parameterless constructor, while every field it leaves out
        /// keeps its CLR default.
        /// </summary>
        public MembroComite(Int32 numero,
            Documento documento, 
            Pessoa pessoaMembro, 
            Int32 idade, string descricaoProfissao,
            Int32 codTipoComite, string descricaoOutroComite,
            Int32 codTipoCargo, string descricaoCargo,
            DateTime dataEleicao, DateTime dataPosse,
            string prazoMandato, string descricaoOutroCargo)
        {
            _numero = numero;
            _documento = documento;
            _pessoaMembro = pessoaMembro;
            _idade = idade;
            _descricaoProfissao = descricaoProfissao;
            _codTipoComite = codTipoComite;
            _descricaoOutroComite = descricaoOutroComite;
            _codTipoCargo = codTipoCargo;
            _descricaoCargo = descricaoCargo;
            _dataEleicao = dataEleicao;
            _dataPosse = dataPosse;
            _prazoMandato = prazoMandato;
            _descricaoOutroCargo = descricaoOutroCargo;
            _experienciaProfissional = string.Empty;
        }
        /// <summary>
        /// Adds birth date, consecutive-term count and participation to the fourteen base fields;
        /// CodTipoAuditoria still ends at zero and lstCondenacao at null.
        /// </summary>
        public MembroComite(Int32 numero,
            Torvazo.Formularios.Entidades.Documento documento, 
            Torvazo.Formularios.Entidades.Pessoa pessoaMembro, 
            Int32 idade, string descricaoProfissao,
            Int32 codTipoComite, string descricaoOutroComite,
            Int32 codTipoCargo, string descricaoCargo,
            DateTime dataEleicao, DateTime dataPosse,
            string prazoMandato, string descricaoOutroCargo,
            string experienciaProfissional,
            DateTime dataNascimento, Int32 qteMandatosConsecutivos, decimal percParticipacaoReunioes)
        {
            _numero = numero;
            _documento = documento;
            _pessoaMembro = pessoaMembro;
            _idade = idade;
            _descricaoProfissao = descricaoProfissao;
            _codTipoComite = codTipoComite;
            _descricaoOutroComite = descricaoOutroComite;
            _codTipoCargo = codTipoCargo;
            _descricaoCargo = descricaoCargo;
            _dataEleicao = dataEleicao;
            _dataPosse = dataPosse;
            _prazoMandato = prazoMandato;
            _descricaoOutroCargo = descricaoOutroCargo;
            _experienciaProfissional = experienciaProfissional;
            // Passing default(DateTime) here leaves a birth date that cannot be told apart from
            // one that was never set.
            _dataNascimento = dataNascimento;
            _qteMandatosConsecutivos = qteMandatosConsecutivos;
            _percParticipacaoReunioes = percParticipacaoReunioes;
        }
        /// <summary>
        /// The only constructor that sets every field. The list is stored as passed, so items the
        /// caller later adds to or removes from that list also appear in lstCondenacao.
        /// </summary>
        public MembroComite(Int32 numero,
            Torvazo.Formularios.Entidades.Documento documento, 
            Torvazo.Formularios.Entidades.Pessoa pessoaMembro, 
            Int32 idade, string descricaoProfissao,
            Int32 codTipoComite, string descricaoOutroComite,
            Int32 codTipoCargo, string descricaoCargo,
            DateTime dataEleicao, DateTime dataPosse,
            string prazoMandato, string descricaoOutroCargo,
            string experienciaProfissional,
            DateTime dataNascimento, Int32 qteMandatosConsecutivos, decimal percParticipacaoReunioes, Int32 codTipoAuditoria, System.Collections.Generic.List<Condenacao> lstCondenacao)
        {
            _numero = numero;
            _documento = documento;
            _pessoaMembro = pessoaMembro;
            _idade = idade;
            _descricaoProfissao = descricaoProfissao;
            _codTipoComite = codTipoComite;
            _descricaoOutroComite = descricaoOutroComite;
            _codTipoCargo = codTipoCargo;
            _descricaoCargo = descricaoCargo;
            _dataEleicao = dataEleicao;
            _dataPosse = dataPosse;
            _prazoMandato = prazoMandato;
            _descricaoOutroCargo = descricaoOutroCargo;
            _experienciaProfissional = experienciaProfissional;
            _dataNascimento = dataNascimento;
            _qteMandatosConsecutivos = qteMandatosConsecutivos;
            _percParticipacaoReunioes = percParticipacaoReunioes;
            _codTipoAuditoria = codTipoAuditoria;
            _lstCondenacao = lstCondenacao;
        }
    }
}
