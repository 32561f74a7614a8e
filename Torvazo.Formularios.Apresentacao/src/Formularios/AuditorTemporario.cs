/*
 * Holds an auditor's details as plain strings next to an AuditorFormularioCadastral_v2 entity
 * reference, with no logic of its own. Every property reads and writes its backing field directly,
 * so nothing validates or converts the values, and nothing keeps the strings and the entity in
 * step.
 */
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using MetroFramework.Forms;
using OVT.CustomControls.Controles;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    internal class AuditorTemporario
    {
        private string _codigoNorrovio;
        private string _nome;
        private string _tipoAuditor;
        private string _identificacaoAuditor;
        /// <summary>
        /// Dates are kept as text with no format enforced, so callers must parse DataInicio and
        /// DataFim themselves before comparing or ordering them.
        /// </summary>
        private string _dataInicio;
        private string _dataFim;
        /// <summary>
        /// Stays null until a caller assigns it, and assigning it leaves the string fields
        /// unchanged.
        /// </summary>
        private AuditorFormularioCadastral_v2 _entidade;

        public string CodigoNorrovio
        {
            get { return _codigoNorrovio; }
            set { _codigoNorrovio = value; }
        }
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }
        public string TipoAuditor
        {
            get { return _tipoAuditor; }
            set { _tipoAuditor = value; }
        }
        public string IdentificacaoAuditor
        {
            get { return _identificacaoAuditor; }
            set { _identificacaoAuditor = value; }
        }
        public string DataInicio
        {
            get { return _dataInicio; }
            set { _dataInicio = value; }
        }
        public string DataFim
        {
            get { return _dataFim; }
            set { _dataFim = value; }
        }
        public AuditorFormularioCadastral_v2 Entidade
        {
            get { return _entidade; }
            set { _entidade = value; }
        }

    }
}
