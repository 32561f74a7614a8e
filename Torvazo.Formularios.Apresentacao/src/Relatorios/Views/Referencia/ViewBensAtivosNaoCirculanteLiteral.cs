/*
 * Holds six independent strings: a title plus five texts whose names line up with the text fields
 * of ViewBensAtivosNaoCirculante (description, country, state, municipality and property type).
 * The class has no base type and no logic, and every value is null until assigned.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Internal like its paired row class; the identifying number of that class has no counterpart
    /// string here.
    /// </summary>
    class ViewBensAtivosNaoCirculanteLiteral
    {
        #region Atributos
        private string _literalDescricaoBemAtivo;
        private string _literalPaisBemAtivo;
        private string _literalEstadoBemAtivo;
        private string _literalMunicipioBemAtivo;
        private string _literalDescricaoTipoPropriedade;
        private string _literalTituloRelatorio;

        #endregion

        #region Propriedades

        /// <summary>
        /// The only member with no same-named field in the row class.
        /// </summary>
        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string LiteralDescricaoBemAtivo
        {
            get { return _literalDescricaoBemAtivo; }
            set { _literalDescricaoBemAtivo = value; }
        }

        public string LiteralPaisBemAtivo
        {
            get { return _literalPaisBemAtivo; }
            set { _literalPaisBemAtivo = value; }
        }

        public string LiteralEstadoBemAtivo
        {
            get { return _literalEstadoBemAtivo; }
            set { _literalEstadoBemAtivo = value; }
        }

        public string LiteralMunicipioBemAtivo
        {
            get { return _literalMunicipioBemAtivo; }
            set { _literalMunicipioBemAtivo = value; }
        }

        public string LiteralDescricaoTipoPropriedade
        {
            get { return _literalDescricaoTipoPropriedade; }
            set { _literalDescricaoTipoPropriedade = value; }
        }

        #endregion
    }
}
