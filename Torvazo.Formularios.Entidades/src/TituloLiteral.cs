/*
 * Serializable record joining an Idioma and a Literal with a short and a full description text.
 * TituloGrupoQuadroCampo creates one of these in its own parameterless constructor.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable()]
    public class TituloLiteral
    {
        #region Variáveis de Instância

        private Idioma _idioma;
        private Literal _literal;
        private string _descricaoLiteral = string.Empty;
        private string _descricaoCompletaLiteral = string.Empty;

        #endregion

        #region Construtor
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public TituloLiteral()
        {
            // The field initializers already set both strings to empty; the constructor sets them
            // again and adds fresh Idioma and Literal objects, so a default instance has no null
            // members.
            _idioma = new Idioma();
            _literal = new Literal();
            _descricaoLiteral = String.Empty;
            _descricaoCompletaLiteral = String.Empty;
        }

        /// <summary>
        /// Keeps every argument as given, null strings and null Idioma or Literal included; nothing
        /// is checked.
        /// </summary>
        public TituloLiteral(Idioma idioma, Literal literal, string descricaoLiteral, string descricaoCompletaLiteral)
        {
            _idioma = idioma;
            _literal = literal;
            _descricaoLiteral = descricaoLiteral;
            _descricaoCompletaLiteral = descricaoCompletaLiteral;
        }
        #endregion

        #region Propriedades

        public Idioma Idioma
        {
            get { return _idioma; }
            set { _idioma = value; }
        }

        public Literal Literal
        {
            get { return _literal; }
            set { _literal = value; }
        }

        public string DescricaoLiteral
        {
            get { return _descricaoLiteral; }
            set { _descricaoLiteral = value; }
        }

        public string DescricaoCompletaLiteral
        {
            get { return _descricaoCompletaLiteral; }
            set { _descricaoCompletaLiteral = value; }
        }

        #endregion
    }
}
