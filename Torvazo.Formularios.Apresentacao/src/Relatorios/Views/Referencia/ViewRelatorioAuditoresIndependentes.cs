/*
 * Extends AuditorFormularioReferencia with eight string values: whether there is an auditor, a
 * code, the auditor's name and document number, the service period, a responsible person's name
 * and document number, and an address. Every backing field starts as string.Empty, so a getter
 * returns null only if a caller explicitly assigns null. Nothing is formatted or validated; values
 * arrive already in their final text form.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioAuditoresIndependentes : AuditorFormularioReferencia
    {
        #region Atributos
        /// <summary>
        /// Initialized to string.Empty rather than left null, so concatenation or length checks on
        /// an untouched instance see an empty string.
        /// </summary>
        private string _possuiAuditor = string.Empty;
        private string _codigoNorrovio = string.Empty;
        private string _nomeAuditor = string.Empty;
        private string _cnpjCpfAuditor = string.Empty;
        private string _periodoPrestacaoServico = string.Empty;
        private string _nomeResponsavelTecnico = string.Empty;
        private string _cpfResponsavelTecnico = string.Empty;
        private string _enderecoCorrespondecia = string.Empty;

        #endregion

        #region Propriedades

        /// <summary>
        /// Kept as a string rather than a bool, so the answer shown is whatever text the caller
        /// supplies.
        /// </summary>
        public string PossuiAuditor
        {
            get
            {
                return _possuiAuditor;
            }
            set
            {
                _possuiAuditor = value;
            }
        }

        public string CodigoNorrovio
        {
            get
            {
                return _codigoNorrovio;
            }
            set
            {
                _codigoNorrovio = value;
            }
        }

        public string NomeAuditor
        {
            get
            {
                return _nomeAuditor;
            }
            set
            {
                _nomeAuditor = value;
            }
        }

        /// <summary>
        /// A single field holds either document number, and nothing here records which kind was
        /// stored.
        /// </summary>
        public string CnpjCpfAuditor
        {
            get
            {
                return _cnpjCpfAuditor;
            }
            set
            {
                _cnpjCpfAuditor = value;
            }
        }

        public string PeriodoPrestacaoServico
        {
            get
            {
                return _periodoPrestacaoServico;
            }
            set
            {
                _periodoPrestacaoServico = value;
            }
        }

        public string NomeResponsavelTecnico
        {
            get
            {
                return _nomeResponsavelTecnico;
            }
            set
            {
                _nomeResponsavelTecnico = value;
            }
        }

        public string CpfResponsavelTecnico
        {
            get
            {
                return _cpfResponsavelTecnico;
            }
            set
            {
                _cpfResponsavelTecnico = value;
            }
        }

        public string EnderecoCorrespondecia
        {
            get
            {
                return _enderecoCorrespondecia;
            }
            set
            {
                _enderecoCorrespondecia = value;
            }
        }

        #endregion
    }
}
