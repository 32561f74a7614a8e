/*
 * Holds texts for the committee member report, such as its title, as a flat set of string
 * properties that store and return exactly what the caller assigns. Several names match properties
 * on ViewRelatorioMembrosComite, such as LiteralNomeMembro with NomeMembro and LiteralDataPosse
 * with DataPosseFormatada. Others, such as LiteralIdadeMembro, match nothing declared on that view
 * itself. Nothing here computes or checks a value, so the properties can be set in any order.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Has no constructor or base type and holds no per-member data, so a fresh instance is all
    /// null strings and the same values apply whichever member row is shown.
    /// </summary>
    public class ViewRelatorioMembrosComiteLiterais
    {
        /// <summary>
        /// None of these fields is initialised, so every property returns null until the caller
        /// assigns it. This differs from the data view, whose strings start as string.Empty, so
        /// code that reads one of these before it is set gets null.
        /// </summary>
        private string _literalTituloRelatorio;
        private string _literalParticipante;
        private string _literalNomeMembro;
        private string _literalCpf;
        private string _literalIdadeMembro;
        private string _literalProfissaoMembro;
        private string _literalCargoComite;
        private string _literalTipoComite;
        private string _literalDescricaoOutrosComites;
        private string _literalCargoOcupado;
        private string _literalDescricaoOutrosCargosOcupados;
        private string _literalDataEleicao;
        private string _literalDataPosse;
        private string _literalPrazoMandato;
        private string _literalOutrosCargoFuncaoExercida;
        private string _literalExperienciaProfissional;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string LiteralParticipante
        {
            get { return _literalParticipante; }
            set { _literalParticipante = value; }
        }

        public string LiteralNomeMembro
        {
            get { return _literalNomeMembro; }
            set { _literalNomeMembro = value; }
        }

        public string LiteralCpf
        {
            get { return _literalCpf; }
            set { _literalCpf = value; }
        }

        public string LiteralIdadeMembro
        {
            get { return _literalIdadeMembro; }
            set { _literalIdadeMembro = value; }
        }

        public string LiteralProfissaoMembro
        {
            get { return _literalProfissaoMembro; }
            set { _literalProfissaoMembro = value; }
        }

        public string LiteralCargoComite
        {
            get { return _literalCargoComite; }
            set { _literalCargoComite = value; }
        }

        public string LiteralTipoComite
        {
            get { return _literalTipoComite; }
            set { _literalTipoComite = value; }
        }

        public string LiteralDescricaoOutrosComites
        {
            get { return _literalDescricaoOutrosComites; }
            set { _literalDescricaoOutrosComites = value; }
        }

        public string LiteralCargoOcupado
        {
            get { return _literalCargoOcupado; }
            set { _literalCargoOcupado = value; }
        }

        public string LiteralDescricaoOutrosCargosOcupados
        {
            get { return _literalDescricaoOutrosCargosOcupados; }
            set { _literalDescricaoOutrosCargosOcupados = value; }
        }

        /// <summary>
        /// LiteralDataEleicao and LiteralDataPosse match the two formatted date properties of the
        /// data view by name. Those properties print empty text when the base date is
        /// DateTime.MinValue, so this text may appear beside an empty value.
        /// </summary>
        public string LiteralDataEleicao
        {
            get { return _literalDataEleicao; }
            set { _literalDataEleicao = value; }
        }

        public string LiteralDataPosse
        {
            get { return _literalDataPosse; }
            set { _literalDataPosse = value; }
        }

        public string LiteralPrazoMandato
        {
            get { return _literalPrazoMandato; }
            set { _literalPrazoMandato = value; }
        }

        public string LiteralOutrosCargoFuncaoExercida
        {
            get { return _literalOutrosCargoFuncaoExercida; }
            set { _literalOutrosCargoFuncaoExercida = value; }
        }

        public string LiteralExperienciaProfissional
        {
            get { return _literalExperienciaProfissional; }
            set { _literalExperienciaProfissional = value; }
        }
    }
}
