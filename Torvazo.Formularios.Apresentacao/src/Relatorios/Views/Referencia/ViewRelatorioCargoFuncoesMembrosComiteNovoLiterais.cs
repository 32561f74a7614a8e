/*
 * Holds nineteen caption strings, each a get/set property over its own private field, with no
 * computation or validation. Several names match members of
 * ViewRelatorioCargoFuncoesMembrosComiteNovo: LiteralNomeMembro matches NomeMembro, LiteralCpf
 * matches NumeroCpf, and LiteralDataEleicao, LiteralDataPosse and LiteralDataNascimentoMembro
 * match its formatted dates. Others, such as LiteralProfissaoMembro, LiteralCurriculoMembro and
 * LiteralNumeroMandatosConsecutivos, have no counterpart in that class. The type is public, unlike
 * the intangible-asset caption class, and the fields keep the same order as the properties.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCargoFuncoesMembrosComiteNovoLiterais
    {
        #region Atributos privados

        /// <summary>
        /// None of these fields has an initialiser, so every caption is null until assigned. This
        /// differs from the value class, where the strings start as string.Empty.
        /// </summary>
        private string _literalTituloRelatorio;
        private string _literalAdministrador;
        private string _literalNomeMembro;
        private string _literalCpf;
        private string _literalDataNascimentoMembro;
        private string _literalProfissaoMembro;
        private string _literalCargoAdministracao;
        private string _literalOrgaoAdministracao;
        private string _literalCargoEletivoOcupado;
        private string _literalDescricaoOutrosCargosEletivosOcupados;
        private string _literalDataEleicao;
        private string _literalDataPosse;
        private string _literalPrazoMandato;
        private string _literalEleitoPeloControlador;
        private string _literalOutrosCargoFuncaoExercida;
        private string _literalCurriculoMembro;
        private string _literalNumeroMandatosConsecutivos;
        private string _literalPercentualParticipacaoReunioes;
        private string _literalCargoFuncaoExercida;

        #endregion

        #region Propriedades Públicas

        /// <summary>
        /// LiteralTituloRelatorio has no matching value property in
        /// ViewRelatorioCargoFuncoesMembrosComiteNovo.
        /// </summary>
        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string LiteralAdministrador
        {
            get { return _literalAdministrador; }
            set { _literalAdministrador = value; }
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

        /// <summary>
        /// Pairs with DataNascimentoFormatada, which is empty while the base date equals
        /// DateTime.MinValue, so this caption can end up beside a blank value.
        /// </summary>
        public string LiteralDataNascimentoMembro
        {
            get { return _literalDataNascimentoMembro; }
            set { _literalDataNascimentoMembro = value; }
        }

        public string LiteralProfissaoMembro
        {
            get { return _literalProfissaoMembro; }
            set { _literalProfissaoMembro = value; }
        }

        public string LiteralCargoAdministracao
        {
            // The doubled semicolon is just an empty statement; the getter still returns the field
            // unchanged.
            get { return _literalCargoAdministracao; ; }
            set { _literalCargoAdministracao = value; }
        }

        public string LiteralOrgaoAdministracao
        {
            get { return _literalOrgaoAdministracao; }
            set { _literalOrgaoAdministracao = value; }
        }

        public string LiteralCargoEletivoOcupado
        {
            get { return _literalCargoEletivoOcupado; }
            set { _literalCargoEletivoOcupado = value; }
        }

        public string LiteralDescricaoOutrosCargosEletivosOcupados
        {
            get { return _literalDescricaoOutrosCargosEletivosOcupados; }
            set { _literalDescricaoOutrosCargosEletivosOcupados = value; }
        }

        /// <summary>
        /// LiteralDataEleicao and LiteralDataPosse pair with DataEleicaoFormatada and
        /// DataPosseFormatada, which both return an empty string for an unset date. A filled
        /// caption can therefore sit next to an empty value.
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

        public string LiteralEleitoPeloControlador
        {
            get { return _literalEleitoPeloControlador; }
            set { _literalEleitoPeloControlador = value; }
        }

        /// <summary>
        /// LiteralOutrosCargoFuncaoExercida and LiteralCargoFuncaoExercida, further down, are
        /// separate fields, so assigning one never changes the other.
        /// </summary>
        public string LiteralOutrosCargoFuncaoExercida
        {
            get { return _literalOutrosCargoFuncaoExercida; }
            set { _literalOutrosCargoFuncaoExercida = value; }
        }

        public string LiteralCurriculoMembro
        {
            get { return _literalCurriculoMembro; }
            set { _literalCurriculoMembro = value; }
        }

        public string LiteralNumeroMandatosConsecutivos
        {
            get { return _literalNumeroMandatosConsecutivos; }
            set { _literalNumeroMandatosConsecutivos = value; }
        }

        /// <summary>
        /// This is caption text only; no percentage is stored or computed anywhere in the class.
        /// </summary>
        public string LiteralPercentualParticipacaoReunioes
        {
            get { return _literalPercentualParticipacaoReunioes; }
            set { _literalPercentualParticipacaoReunioes = value; }
        }

        public string LiteralCargoFuncaoExercida
        {
            get { return _literalCargoFuncaoExercida; }
            set { _literalCargoFuncaoExercida = value; }
        }

        #endregion
    }
}
