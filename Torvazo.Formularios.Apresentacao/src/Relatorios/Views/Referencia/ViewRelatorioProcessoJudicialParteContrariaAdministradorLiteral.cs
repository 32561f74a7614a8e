/*
 * Holds the label texts for the counterpart-party process report as thirteen string properties,
 * each a plain get/set over its own private field with no logic. Apart from
 * LiteralTituloRelatorio, every property matches a value member of
 * ViewRelatorioProcessoJudicialParteContrariaAdministrador by name once the Literal prefix and any
 * Formatada suffix are ignored. That lets a report place each label beside its value. Unset
 * properties read as null.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Internal and not derived from the value view, so labels and values are kept in two separate
    /// objects.
    /// </summary>
    internal class ViewRelatorioProcessoJudicialParteContrariaAdministradorLiteral
    {
        private string _literalTituloRelatorio;
        private string _literalDescricaoEspecieProcesso;
        private string _literalDescricaoParteProcessoJudicial;
        private string _literalDescricaoParteContrariaProcessoJudicial;
        private string _literalDescricaoTipoProcesso;
        private string _literalDataInstauracaoProcessoParteContraria;
        private string _literalTextoIdentificacaoJuizoInstancia;
        private string _literalTextoParteProcesso;
        private string _literalValorBemDireitoEnvolvido;
        private string _literalDescricaoPrincipalFato;
        private string _literalDescricaoChancePerda;
        private string _literalDescricaoAnaliseImpactoPerda;
        private string _literalValorProvisionado;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string LiteralDescricaoEspecieProcesso
        {
            get { return _literalDescricaoEspecieProcesso; }
            set { _literalDescricaoEspecieProcesso = value; }
        }

        public string LiteralDescricaoParteProcessoJudicial
        {
            get { return _literalDescricaoParteProcessoJudicial; }
            set { _literalDescricaoParteProcessoJudicial = value; }
        }

        /// <summary>
        /// Captions the counterpart party; it is one of the members that set this class apart from
        /// ViewRelatorioProcessoJudicialLiteral.
        /// </summary>
        public string LiteralDescricaoParteContrariaProcessoJudicial
        {
            get { return _literalDescricaoParteContrariaProcessoJudicial; }
            set { _literalDescricaoParteContrariaProcessoJudicial = value; }
        }

        public string LiteralDescricaoTipoProcesso
        {
            get { return _literalDescricaoTipoProcesso; }
            set { _literalDescricaoTipoProcesso = value; }
        }

        /// <summary>
        /// Labels the date that the value view turns into dd/MM/yyyy text or into an empty string;
        /// this property holds plain text and does no formatting itself.
        /// </summary>
        public string LiteralDataInstauracaoProcessoParteContraria
        {
            get { return _literalDataInstauracaoProcessoParteContraria; }
            set { _literalDataInstauracaoProcessoParteContraria = value; }
        }

        public string LiteralTextoIdentificacaoJuizoInstancia
        {
            get { return _literalTextoIdentificacaoJuizoInstancia; }
            set { _literalTextoIdentificacaoJuizoInstancia = value; }
        }

        public string LiteralTextoParteProcesso
        {
            get { return _literalTextoParteProcesso; }
            set { _literalTextoParteProcesso = value; }
        }

        public string LiteralValorBemDireitoEnvolvido
        {
            get { return _literalValorBemDireitoEnvolvido; }
            set { _literalValorBemDireitoEnvolvido = value; }
        }

        public string LiteralDescricaoPrincipalFato
        {
            get { return _literalDescricaoPrincipalFato; }
            set { _literalDescricaoPrincipalFato = value; }
        }

        public string LiteralDescricaoChancePerda
        {
            get { return _literalDescricaoChancePerda; }
            set { _literalDescricaoChancePerda = value; }
        }

        public string LiteralDescricaoAnaliseImpactoPerda
        {
            get { return _literalDescricaoAnaliseImpactoPerda; }
            set { _literalDescricaoAnaliseImpactoPerda = value; }
        }

        /// <summary>
        /// Pairs with ValorProvisionadoFormatado in the value view, which is also plain text set by
        /// the caller.
        /// </summary>
        public string LiteralValorProvisionado
        {
            get { return _literalValorProvisionado; }
            set { _literalValorProvisionado = value; }
        }
    }
}
