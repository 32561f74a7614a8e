/*
 * Carries fourteen string values for a report view, each kept in a private field behind a plain
 * get/set property. Nothing is computed, checked or converted, so every getter returns exactly
 * what was last assigned. Because the fields have no initializer, a value that was never assigned
 * reads as null.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Has no base class and no constructor logic, so a new instance starts with every property
    /// null. No property depends on another, so callers may fill only the ones they need, in any
    /// order.
    /// </summary>
    public class ViewRelatorioAuditoresIndependentesLiterais
    {
        private string _tituloRelatorio;
        private string _subTituloRelatorio;
        private string _possuiAuditor;
        private string _codigoNorrovio;
        private string _nomeAuditor;
        private string _cnpjCpfAuditor;
        private string _periodoPrestacaoServico;
        private string _nomeResponsavelTecnico;
        private string _cpfResponsavelTecnico;
        private string _enderecoCorrespondecia;
        private string _descricaoServicoContratado;
        private string _justificativaSubstituicao;
        private string _razaoApresentadaAuditorDiscordancia;
        private string _honorariosServicosPresta;

        public string TituloRelatorio {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string SubTituloRelatorio {
            get { return _subTituloRelatorio; }
            set { _subTituloRelatorio = value; }
        }

        /// <summary>
        /// Kept as text rather than bool, so whatever string the caller assigns is returned
        /// unchanged and no yes/no interpretation happens here.
        /// </summary>
        public string PossuiAuditor {
            get { return _possuiAuditor; }
            set { _possuiAuditor = value; }
        }

        public string CodigoNorrovio {
            get { return _codigoNorrovio; }
            set { _codigoNorrovio = value; }
        }

        public string NomeAuditor {
            get { return _nomeAuditor; }
            set { _nomeAuditor = value; }
        }

        /// <summary>
        /// Stored as given, with no mask or digit check, so the layout of the document number is up
        /// to whoever sets it.
        /// </summary>
        public string CnpjCpfAuditor {
            get { return _cnpjCpfAuditor; }
            set { _cnpjCpfAuditor = value; }
        }

        public string PeriodoPrestacaoServico {
            get { return _periodoPrestacaoServico; }
            set { _periodoPrestacaoServico = value; }
        }

        public string NomeResponsavelTecnico {
            get { return _nomeResponsavelTecnico; }
            set { _nomeResponsavelTecnico = value; }
        }

        public string CpfResponsavelTecnico {
            get { return _cpfResponsavelTecnico; }
            set { _cpfResponsavelTecnico = value; }
        }

        public string EnderecoCorrespondecia {
            get { return _enderecoCorrespondecia; }
            set { _enderecoCorrespondecia = value; }
        }

        public string DescricaoServicoContratado {
            get { return _descricaoServicoContratado; }
            set { _descricaoServicoContratado = value; }
        }

        public string JustificativaSubstituicao {
            get { return _justificativaSubstituicao; }
            set { _justificativaSubstituicao = value; }
        }

        public string RazaoApresentadaAuditorDiscordancia {
            get { return _razaoApresentadaAuditorDiscordancia; }
            set { _razaoApresentadaAuditorDiscordancia = value; }
        }

        /// <summary>
        /// Also free text: no currency or number formatting is applied, unlike the formatted
        /// amounts in ViewRelatorioCapitalSocial.
        /// </summary>
        public string HonorariosServicosPresta {
            get { return _honorariosServicosPresta; }
            set { _honorariosServicosPresta = value; }
        }
    }
}
