/*
 * Holds the text for a report's labels as twelve string properties. Each is a plain get/set over
 * its own private field, with no checks, conversion or derived values. A caller fills the
 * properties it needs before the object is read, and nothing here depends on the order of
 * assignment. Any property left unset reads back as null, the default for a string field. Its
 * members closely parallel ViewRelatorioProcessoJudicialParteContrariaAdministradorLiteral, which
 * adds a counterpart-party caption and names its date caption differently.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Internal, so only code in this assembly can create or fill it; it has no constructor logic
    /// and no base type beyond object.
    /// </summary>
    internal class ViewRelatorioProcessoJudicialLiteral
    {
        private string _literalTituloRelatorio;
        private string _literalDescricaoEspecieProcesso;
        private string _literalDescricaoTipoParteProcessoJudicial;
        private string _literalDescricaoTipoProcesso;
        private string _literalTextoIdentificacaoJuizoInstancia;
        private string _literalDataInstauracaoProcesso;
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

        public string LiteralDescricaoTipoParteProcessoJudicial
        {
            get { return _literalDescricaoTipoParteProcessoJudicial; }
            set { _literalDescricaoTipoParteProcessoJudicial = value; }
        }

        public string LiteralDescricaoTipoProcesso
        {
            get { return _literalDescricaoTipoProcesso; }
            set { _literalDescricaoTipoProcesso = value; }
        }

        public string LiteralTextoIdentificacaoJuizoInstancia
        {
            get { return _literalTextoIdentificacaoJuizoInstancia; }
            set { _literalTextoIdentificacaoJuizoInstancia = value; }
        }

        /// <summary>
        /// Stores text, not a DateTime: whatever string is assigned comes back unchanged, so this
        /// holds a label and applies no date formatting of its own.
        /// </summary>
        public string LiteralDataInstauracaoProcesso
        {
            get { return _literalDataInstauracaoProcesso; }
            set { _literalDataInstauracaoProcesso = value; }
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
        /// Like every property here, it accepts null or an empty string and returns it as is, so a
        /// blank label shows exactly what the caller assigned.
        /// </summary>
        public string LiteralValorProvisionado
        {
            get { return _literalValorProvisionado; }
            set { _literalValorProvisionado = value; }
        }
    }
}
