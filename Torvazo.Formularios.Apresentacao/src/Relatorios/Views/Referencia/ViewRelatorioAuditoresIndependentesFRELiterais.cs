/*
 * Holds sixteen strings that are set and read back unchanged: a title, a subtitle, ten texts named
 * after the ten properties of ViewRelatorioAuditoresIndependentesFRE, and four more texts with no
 * same-named property in that class. Unlike the row classes, no field has an initializer, so every
 * value is null until a caller assigns it. Nothing in the class relates one value to another.
 * Keeping the names aligned with the row class is the only link between them.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Has no base type and no constructor logic; an instance is just a set of sixteen settable
    /// strings.
    /// </summary>
    public class ViewRelatorioAuditoresIndependentesFRELiterais
    {
        #region Atributos
        /// <summary>
        /// The title and subtitle have no counterpart among the row properties.
        /// </summary>
        private string _tituloRelatorio;    
        private string _subTituloRelatorio;
        /// <summary>
        /// From here through _enderecoCorrespondecia the names repeat those of
        /// ViewRelatorioAuditoresIndependentesFRE, so a rename on one side should be mirrored on
        /// the other to keep the pairs matched.
        /// </summary>
        private string _possuiAuditor;
        private string _codigoNorrovio;
        private string _nomeAuditor;
        private string _cnpjCpfAuditor;
        private string _periodoPrestacaoServico;
        private string _periodoPrestacaoServicoResponsavel;
        private string _tipoAuditorDescricao;
        private string _nomeResponsavelTecnico;
        private string _cpfResponsavelTecnico;
        private string _enderecoCorrespondecia;
        /// <summary>
        /// These four have no same-named property declared in
        /// ViewRelatorioAuditoresIndependentesFRE.
        /// </summary>
        private string _descricaoServicoContratado;
        private string _justificativaSubstituicao;
        private string _razaoApresentadaAuditorDiscordancia;
        private string _honorariosServicosPresta;

        #endregion

        #region Propriedades

        /// <summary>
        /// Returns null if never set, since the backing field has no initializer.
        /// </summary>
        public string TituloRelatorio
        {
            get
            {
                return _tituloRelatorio;
            }
            set
            {
                _tituloRelatorio = value;
            }
        }

        public string SubTituloRelatorio
        {
            get
            {
                return _subTituloRelatorio;
            }
            set
            {
                _subTituloRelatorio = value;
            }
        }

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
        /// Pairs with the row property of the same name, which is stored separately from
        /// PeriodoPrestacaoServico.
        /// </summary>
        public string PeriodoPrestacaoServicoResponsavel
        {
            get { return _periodoPrestacaoServicoResponsavel; }
            set { _periodoPrestacaoServicoResponsavel = value; }
        }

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

        /// <summary>
        /// First of the four strings without a same-named property in
        /// ViewRelatorioAuditoresIndependentesFRE.
        /// </summary>
        public string DescricaoServicoContratado
        {
            get
            {
                return _descricaoServicoContratado;
            }
            set
            {
                _descricaoServicoContratado = value;
            }
        }

        /// <summary>
        /// A plain pass-through like the others; no length limit or trimming is applied.
        /// </summary>
        public string JustificativaSubstituicao
        {
            get
            {
                return _justificativaSubstituicao;
            }
            set
            {
                _justificativaSubstituicao = value;
            }
        }

        public string RazaoApresentadaAuditorDiscordancia
        {
            get
            {
                return _razaoApresentadaAuditorDiscordancia;
            }
            set
            {
                _razaoApresentadaAuditorDiscordancia = value;
            }
        }

        /// <summary>
        /// Last of those four; like every member here, it stores and returns text with no
        /// conversion.
        /// </summary>
        public string HonorariosServicosPresta
        {
            get
            {
                return _honorariosServicosPresta;
            }
            set
            {
                _honorariosServicosPresta = value;
            }
        }

        #endregion
    }
}
