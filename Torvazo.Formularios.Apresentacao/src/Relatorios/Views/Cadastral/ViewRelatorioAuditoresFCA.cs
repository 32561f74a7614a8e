/*
 * Holds the values and the matching caption texts of one auditor report as plain strings.
 * ViewRelatorioAuditoresFCA extends AuditorFormularioCadastral_v2 with preformatted string
 * properties for a row. ViewRelatorioAuditoresFCALiterais carries the same property names plus a
 * title and a subtitle. The two classes share no state: each is filled through its setters and
 * read back through its getters, in any order. Every row property starts as an empty string, while
 * every property of the caption class stays null until something assigns it.
 */
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
    
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Cadastral
{
    /// <summary>
    /// Besides what it inherits from AuditorFormularioCadastral_v2, this row type adds only string
    /// properties. Each is a plain wrapper over one backing field, with no formatting or validation
    /// in the accessors, so whatever string is set comes back unchanged.
    /// </summary>
    public class ViewRelatorioAuditoresFCA : AuditorFormularioCadastral_v2
    {
        /// <summary>
        /// Every backing field starts as string.Empty, so a getter read before any assignment
        /// yields "" rather than null. A setter can still store null, and the getter then returns
        /// null.
        /// </summary>
        private string _possuiAuditor = string.Empty;
        private string _codigoNorrovio = string.Empty;
        private string _nomeAuditor = string.Empty;
        private string _cnpjCpfAuditor = string.Empty;
        private string _periodoPrestacaoServico = string.Empty;
        private string _tipoAuditorDescricao = string.Empty;
        private string _nomeResponsavelTecnico = string.Empty;
        private string _cpfResponsavelTecnico = string.Empty;
        private string _enderecoCorrespondecia = string.Empty;
        private string _periodoPrestacaoServicoResponsavel = string.Empty;

        /// <summary>
        /// Does nothing, since the field initializers above have already set every string.
        /// </summary>
        public ViewRelatorioAuditoresFCA()
        {
        }

        public string PossuiAuditor
        {
            get { return _possuiAuditor; }
            set { _possuiAuditor = value; }
        }
        public string CodigoNorrovio
        {
            get { return _codigoNorrovio; }
            set { _codigoNorrovio = value; }
        }
        public string NomeAuditor
        {
            get { return _nomeAuditor; }
            set { _nomeAuditor = value; }
        }
        public string CnpjCpfAuditor
        {
            get { return _cnpjCpfAuditor; }
            set { _cnpjCpfAuditor = value; }
        }
        public string PeriodoPrestacaoServico
        {
            get { return _periodoPrestacaoServico; }
            set { _periodoPrestacaoServico = value; }
        }
        public string PeriodoPrestacaoServicoResponsavel
        {
            get { return _periodoPrestacaoServicoResponsavel; }
            set { _periodoPrestacaoServicoResponsavel = value; }
        }
        public string TipoAuditorDescricao
        {
            get { return _tipoAuditorDescricao; }
            set { _tipoAuditorDescricao = value; }
        }
        public string NomeResponsavelTecnico
        {
            get { return _nomeResponsavelTecnico; }
            set { _nomeResponsavelTecnico = value; }
        }
        public string CpfResponsavelTecnico
        {
            get { return _cpfResponsavelTecnico; }
            set { _cpfResponsavelTecnico = value; }
        }
    }

    /// <summary>
    /// Repeats the property names of ViewRelatorioAuditoresFCA and adds TituloRelatorio and
    /// SubTituloRelatorio. It has no constructor and no initializers, so every property reads null
    /// until assigned, and a reader must cope with null for any entry left unset.
    /// </summary>
    public class ViewRelatorioAuditoresFCALiterais
    {
        private string _tituloRelatorio;
        private string _subTituloRelatorio;
        private string _possuiAuditor;
        private string _codigoNorrovio;
        private string _nomeAuditor;
        private string _cnpjCpfAuditor;
        private string _periodoPrestacaoServico;
        private string _periodoPrestacaoServicoResponsavel;
        private string _tipoAuditorDescricao;
        private string _nomeResponsavelTecnico;
        private string _cpfResponsavelTecnico;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
        public string SubTituloRelatorio
        {
            get { return _subTituloRelatorio; }
            set { _subTituloRelatorio = value; }
        }
        public string PossuiAuditor
        {
            get { return _possuiAuditor; }
            set { _possuiAuditor = value; }
        }
        public string CodigoNorrovio
        {
            get { return _codigoNorrovio; }
            set { _codigoNorrovio = value; }
        }
        public string NomeAuditor
        {
            get { return _nomeAuditor; }
            set { _nomeAuditor = value; }
        }
        public string CnpjCpfAuditor
        {
            get { return _cnpjCpfAuditor; }
            set { _cnpjCpfAuditor = value; }
        }
        public string PeriodoPrestacaoServico
        {
            get { return _periodoPrestacaoServico; }
            set { _periodoPrestacaoServico = value; }
        }
        public string PeriodoPrestacaoServicoResponsavel
        {
            get { return _periodoPrestacaoServicoResponsavel; }
            set { _periodoPrestacaoServicoResponsavel = value; }
        }
        public string TipoAuditorDescricao
        {
            get { return _tipoAuditorDescricao; }
            set { _tipoAuditorDescricao = value; }
        }
        public string NomeResponsavelTecnico
        {
            get { return _nomeResponsavelTecnico; }
            set { _nomeResponsavelTecnico = value; }
        }
        public string CpfResponsavelTecnico
        {
            get { return _cpfResponsavelTecnico; }
            set { _cpfResponsavelTecnico = value; }
        }
    }
}
