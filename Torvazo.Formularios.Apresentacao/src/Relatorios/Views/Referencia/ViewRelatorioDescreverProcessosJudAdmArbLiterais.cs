/*
 * Holds string values whose names mirror the properties added by
 * ViewRelatorioDescreverProcessosJudAdmArb: each of its six added properties has a Literal
 * counterpart here, and one more property covers the title. All are plain get/set wrappers that
 * start as null and keep whatever is assigned.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioDescreverProcessosJudAdmArbLiterais
    {
        /// <summary>
        /// The title literal has no counterpart among the properties that
        /// ViewRelatorioDescreverProcessosJudAdmArb adds.
        /// </summary>
        private string _literalTituloRelatorio;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }
        private string _literalEspecieProcesso;

        public string LiteralEspecieProcesso
        {
            get { return _literalEspecieProcesso; }
            set { _literalEspecieProcesso = value; }
        }
        private string _literalParteProcessoJudicial;

        public string LiteralParteProcessoJudicial
        {
            get { return _literalParteProcessoJudicial; }
            set { _literalParteProcessoJudicial = value; }
        }
        private string _literalTipoProcesso;

        public string LiteralTipoProcesso
        {
            get { return _literalTipoProcesso; }
            set { _literalTipoProcesso = value; }
        }
        /// <summary>
        /// The two value literals drop the Formatado suffix used in ValorEnvolvidoFormatado and
        /// ValorProvisionadoFormatado, so pairing the two classes by name does not match these
        /// exactly.
        /// </summary>
        private string _literalValorEnvolvido;

        public string LiteralValorEnvolvido
        {
            get { return _literalValorEnvolvido; }
            set { _literalValorEnvolvido = value; }
        }
        private string _literalValorProvisionado;

        public string LiteralValorProvisionado
        {
            get { return _literalValorProvisionado; }
            set { _literalValorProvisionado = value; }
        }
        private string _literalPraticaEmissor;

        public string LiteralPraticaEmissor
        {
            get { return _literalPraticaEmissor; }
            set { _literalPraticaEmissor = value; }
        }

    }
}
