/*
 * Holds a flat set of strings for a committee-members report, one settable property per item, each
 * backed by its own private field. Nothing is computed, checked or converted: a caller fills the
 * properties, and whatever reads them gets back exactly what was stored. The class declares no
 * constructor, so it is built with the implicit parameterless one and every property starts as
 * null until assigned. Because it is a mutable reference type, one instance handed to several
 * readers shows them all the same values, including any later change.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Every property below follows one pattern: the getter returns the field and the setter
    /// overwrites it. Null, empty or repeated assignments are stored as given, and the last write
    /// wins.
    /// </summary>
    public class ViewRelatorioMembrosComiteNovo2018Literais
    {
        /// <summary>
        /// The fields carry no initializer, so each holds null until its property is set; a reader
        /// that needs text must supply its own fallback.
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
        private string _literalQteMandatosConsecutivoss;
        private string _literalPercParticipacaoReunioes;
        private string _literalTipoAuditoria;
        private string _literalTipoCondenacao;
        private string _literalDescricaoCondenacao;

        /// <summary>
        /// The title is stored the same way as the other entries, with no special handling, so it
        /// too reads as null until assigned.
        /// </summary>
        public string LiteralTituloRelatorio
        {
            get => _literalTituloRelatorio;
            set => _literalTituloRelatorio = value;
        }

        public string LiteralParticipante
        {
            get => _literalParticipante;
            set => _literalParticipante = value;
        }

        public string LiteralNomeMembro
        {
            get => _literalNomeMembro;
            set => _literalNomeMembro = value;
        }

        public string LiteralCpf
        {
            get => _literalCpf;
            set => _literalCpf = value;
        }

        public string LiteralIdadeMembro
        {
            get => _literalIdadeMembro;
            set => _literalIdadeMembro = value;
        }

        public string LiteralProfissaoMembro
        {
            get => _literalProfissaoMembro;
            set => _literalProfissaoMembro = value;
        }

        public string LiteralCargoComite
        {
            get => _literalCargoComite;
            set => _literalCargoComite = value;
        }

        public string LiteralTipoComite
        {
            get => _literalTipoComite;
            set => _literalTipoComite = value;
        }

        public string LiteralDescricaoOutrosComites
        {
            get => _literalDescricaoOutrosComites;
            set => _literalDescricaoOutrosComites = value;
        }

        public string LiteralCargoOcupado
        {
            get => _literalCargoOcupado;
            set => _literalCargoOcupado = value;
        }

        public string LiteralDescricaoOutrosCargosOcupados
        {
            get => _literalDescricaoOutrosCargosOcupados;
            set => _literalDescricaoOutrosCargosOcupados = value;
        }

        public string LiteralDataEleicao
        {
            get => _literalDataEleicao;
            set => _literalDataEleicao = value;
        }

        public string LiteralDataPosse
        {
            get => _literalDataPosse;
            set => _literalDataPosse = value;
        }

        public string LiteralPrazoMandato
        {
            get => _literalPrazoMandato;
            set => _literalPrazoMandato = value;
        }

        public string LiteralOutrosCargoFuncaoExercida
        {
            get => _literalOutrosCargoFuncaoExercida;
            set => _literalOutrosCargoFuncaoExercida = value;
        }

        public string LiteralExperienciaProfissional
        {
            get => _literalExperienciaProfissional;
            set => _literalExperienciaProfissional = value;
        }

        public string LiteralQteMandatosConsecutivoss
        {
            get => _literalQteMandatosConsecutivoss;
            set => _literalQteMandatosConsecutivoss = value;
        }

        public string LiteralPercParticipacaoReunioes
        {
            get => _literalPercParticipacaoReunioes;
            set => _literalPercParticipacaoReunioes = value;
        }

        public string LiteralTipoAuditoria
        {
            get => _literalTipoAuditoria;
            set => _literalTipoAuditoria = value;
        }

        public string LiteralTipoCondenacao
        {
            get => _literalTipoCondenacao;
            set => _literalTipoCondenacao = value;
        }

        /// <summary>
        /// Last pass-through in the class; adding an entry means a new field plus a property of
        /// this same shape, since nothing in the class lists its members.
        /// </summary>
        public string LiteralDescricaoCondenacao
        {
            get => _literalDescricaoCondenacao;
            set => _literalDescricaoCondenacao = value;
        }
    }
}
