/*
 * Stores caption strings, one per value property of ViewRelatorioAtivosIntangiveis, matched by
 * name with a Literal prefix, for example LiteralDuracao for Duracao. LiteralTituloRelatorio has
 * no value counterpart in that class. Every member is a get/set wrapper over a private string,
 * with no logic between them.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioAtivosIntangiveisLiteral
    {
        #region ATRIBUTOS

        /// <summary>
        /// These fields have no initialisers. A caption that is never assigned therefore reads back
        /// as null, not as an empty string, and whatever renders it has to cope with that null.
        /// </summary>
        private string _literalDescricaoTipo;
        private string _literalAtivo;
        private string _literalEventosPodemCausarPerdas;
        private string _literalDuracao;
        private string _literalConsequenciasPerdas;
        private string _literalTituloRelatorio;

        #endregion
        
        #region PROPRIEDADES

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
     
        #endregion        
    }
}
