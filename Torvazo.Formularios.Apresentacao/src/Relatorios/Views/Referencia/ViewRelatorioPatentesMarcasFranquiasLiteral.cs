/*
 * Holds texts for the PatentesMarcasFranquias report, such as its title, as seven string
 * properties that store and return what the caller assigns. Like its data view, it is internal, so
 * both are visible only within this assembly. Names match that view's properties, for example
 * LiteralDescricaoTipo with DescricaoTipo and LiteralConsequenciasPerdas with ConsequenciasPerdas.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioPatentesMarcasFranquiasLiteral
    {
        /// <summary>
        /// No field is initialised, so every property returns null until set. The order of
        /// assignment does not matter, since no property reads another.
        /// </summary>
        private string _literalDescricaoTipo;
        private string _literalAtivo;
        private string _literalTerritorioAfetado;
        private string _literalEventosPodemCausarPerdas;
        private string _literalDuracao;
        private string _literalConsequenciasPerdas;
        private string _literalTituloRelatorio;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }
        public string LiteralDescricaoTipo
        {
            get { return _literalDescricaoTipo; }
            set { _literalDescricaoTipo = value; }
        }
        public string LiteralAtivo
        {
            get { return _literalAtivo; }
            set { _literalAtivo = value; }
        }
        public string LiteralTerritorioAfetado
        {
            get { return _literalTerritorioAfetado; }
            set { _literalTerritorioAfetado = value; }
        }
        public string LiteralDuracao
        {
            get { return _literalDuracao; }
            set { _literalDuracao = value; }
        }
        public string LiteralEventosPodemCausarPerdas
        {
            get { return _literalEventosPodemCausarPerdas; }
            set { _literalEventosPodemCausarPerdas = value; }
        }
        public string LiteralConsequenciasPerdas
        {
            get { return _literalConsequenciasPerdas; }
            set { _literalConsequenciasPerdas = value; }
        }
    }
}
