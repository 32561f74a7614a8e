/*
 * Holds sixteen string values for the committee-members report, each a private field exposed
 * through a plain get/set property. No property is computed or checked. The fields have no
 * initializer, so an unassigned one reads as null, unlike ViewRelatorioCargoFuncoesMembrosComite,
 * whose fields start as empty strings.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Every member carries the Literal prefix and none depends on another, so they can be set in
    /// any order, and nothing here rejects a partly filled instance.
    /// </summary>
    public class ViewRelatorioCargoFuncoesMembrosComiteLiterais
    {
        private string _literalTituloRelatorio;
        private string _literalAdministrador;
        private string _literalNomeMembro;
        private string _literalCpf;
        /// <summary>
        /// Stored as text; no age is calculated anywhere in this class.
        /// </summary>
        private string _literalIdadeMembro;
        private string _literalProfissaoMembro;
        private string _literalCargoAdministracao;
        private string _literalOrgaoAdministracao;
        private string _literalCargoEletivoOcupado;
        private string _literalDescricaoOutrosCargosEletivosOcupados;
        /// <summary>
        /// Text kept apart from DataEleicaoFormatada in ViewRelatorioCargoFuncoesMembrosComite, so
        /// setting it has no effect on how that date is formatted.
        /// </summary>
        private string _literalDataEleicao;
        private string _literalDataPosse;
        private string _literalPrazoMandato;
        private string _literalEleitoPeloControlador;
        private string _literalOutrosCargoFuncaoExercida;
        /// <summary>
        /// Free text with no length limit or trimming applied here, so long content is kept exactly
        /// as assigned.
        /// </summary>
        private string _literalCurriculoMembro;

        public string LiteralTituloRelatorio {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string LiteralAdministrador {
            get { return _literalAdministrador; }
            set { _literalAdministrador = value; }
        }

        public string LiteralNomeMembro {
            get { return _literalNomeMembro; }
            set { _literalNomeMembro = value; }
        }

        /// <summary>
        /// Kept exactly as assigned, with no document-number mask or check applied.
        /// </summary>
        public string LiteralCpf {
            get { return _literalCpf; }
            set { _literalCpf = value; }
        }

        public string LiteralIdadeMembro {
            get { return _literalIdadeMembro; }
            set { _literalIdadeMembro = value; }
        }

        public string LiteralProfissaoMembro {
            get { return _literalProfissaoMembro; }
            set { _literalProfissaoMembro = value; }
        }

        public string LiteralCargoAdministracao {
            get { return _literalCargoAdministracao; }
            set { _literalCargoAdministracao = value; }
        }

        public string LiteralOrgaoAdministracao {
            get { return _literalOrgaoAdministracao; }
            set { _literalOrgaoAdministracao = value; }
        }

        public string LiteralCargoEletivoOcupado {
            get { return _literalCargoEletivoOcupado; }
            set { _literalCargoEletivoOcupado = value; }
        }

        public string LiteralDescricaoOutrosCargosEletivosOcupados {
            get { return _literalDescricaoOutrosCargosEletivosOcupados; }
            set { _literalDescricaoOutrosCargosEletivosOcupados = value; }
        }

        public string LiteralDataEleicao {
            get { return _literalDataEleicao; }
            set { _literalDataEleicao = value; }
        }

        public string LiteralDataPosse {
            get { return _literalDataPosse; }
            set { _literalDataPosse = value; }
        }

        public string LiteralPrazoMandato {
            get { return _literalPrazoMandato; }
            set { _literalPrazoMandato = value; }
        }

        /// <summary>
        /// A string, not a flag, so any yes/no wording is whatever text the caller supplies.
        /// </summary>
        public string LiteralEleitoPeloControlador {
            get { return _literalEleitoPeloControlador; }
            set { _literalEleitoPeloControlador = value; }
        }

        public string LiteralOutrosCargoFuncaoExercida {
            get { return _literalOutrosCargoFuncaoExercida; }
            set { _literalOutrosCargoFuncaoExercida = value; }
        }

        public string LiteralCurriculoMembro {
            get { return _literalCurriculoMembro; }
            set { _literalCurriculoMembro = value; }
        }
    }
}
