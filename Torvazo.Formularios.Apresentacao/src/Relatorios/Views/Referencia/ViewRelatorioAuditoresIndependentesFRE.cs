/*
 * Extends AuditorFormularioReferencia_v2 with ten string values: the eight held by
 * ViewRelatorioAuditoresIndependentes under the same names, plus an auditor-type description and a
 * second service period tied to the responsible person. All backing fields start as string.Empty,
 * and no member formats, parses or checks anything. The class does not derive from
 * ViewRelatorioAuditoresIndependentes, so code that handles both must treat them as unrelated
 * types even though their shared property names match.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioAuditoresIndependentesFRE : AuditorFormularioReferencia_v2
    {
        #region Atributos
        /// <summary>
        /// Every field here starts empty instead of null, matching the first auditor class;
        /// ViewRelatorioAuditoresIndependentesFRELiterais pairs a string with each of these ten
        /// names.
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
        /// <summary>
        /// Stored independently of _periodoPrestacaoServico, so setting one never changes the
        /// other.
        /// </summary>
        private string _periodoPrestacaoServicoResponsavel = string.Empty;

        #endregion

        #region Propriedades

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

        /// <summary>
        /// Written in the short one-line accessor form, but it behaves exactly like the longer
        /// accessors around it.
        /// </summary>
        public string PeriodoPrestacaoServicoResponsavel
        {
            get { return _periodoPrestacaoServicoResponsavel; }
            set { _periodoPrestacaoServicoResponsavel = value; }
        }

        /// <summary>
        /// Holds description text, not a code, so no lookup happens when it is read.
        /// </summary>
        public string TipoAuditorDescricao
        {
            get
            {
                  return _tipoAuditorDescricao;
            }
            set
            {
                _tipoAuditorDescricao = value;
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

        /// <summary>
        /// Returns whatever was last assigned, starting from string.Empty.
        /// </summary>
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
