/*
 * Holds one text entry for a language: its name, a version, a help identifier, a short description
 * and a full description. All members are plain properties except one setter. The full-description
 * setter turns escaped line-break text into real line breaks.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;

    [Serializable()]
    public class Literal
    {
        private Idioma _idioma;
        private String _nomeLiteral;
        private VersaoLiteral _versaoLiteral;
        private Int32 _identificadorAjuda;
        private String _descricaoLiteral;
        private String _descricaoCompletaLiteral;

        // Construtores
        #region Construtores

        public Literal()
        {
            // The parameterless constructor creates empty Idioma and VersaoLiteral objects and
            // empty strings, so reads on a default instance never return null; IdentificadorAjuda
            // stays at 0.
            this._idioma = new Idioma();
            this._nomeLiteral = String.Empty;
            this._versaoLiteral = new VersaoLiteral();
            this._descricaoLiteral = String.Empty;
            this._descricaoCompletaLiteral = String.Empty;
        }

        public Literal(Idioma idioma, String nomeLiteral, VersaoLiteral versaoLiteral, Int32 identificadorAjuda, String descricaoLiteral, String descricaoCompletaLiteral)
        {
            this._idioma = idioma;
            this._nomeLiteral = nomeLiteral;
            this._versaoLiteral = versaoLiteral;
            // The full constructor stores every argument directly in its field, so
            // DescricaoCompletaLiteral passed here keeps any escaped line breaks unconverted.
            this._identificadorAjuda = identificadorAjuda;
            this._descricaoLiteral = descricaoLiteral;
            this._descricaoCompletaLiteral = descricaoCompletaLiteral;
        }

        #endregion

        // Propriedades
        #region Propriedades

        public Idioma Idioma
        {
            get { return this._idioma; }
            set { this._idioma = value; }
        }

        public String NomeLiteral
        {
            get { return this._nomeLiteral; }
            set { this._nomeLiteral = value; }
        }

        public VersaoLiteral VersaoLiteral
        {
            get { return this._versaoLiteral; }
            set { this._versaoLiteral = value; }
        }

        public Int32 IdentificadorAjuda
        {
            get { return this._identificadorAjuda; }
            set { this._identificadorAjuda = value; }
        }

        public String DescricaoLiteral
        {
            get { return this._descricaoLiteral; }
            set { this._descricaoLiteral = value; }
        }

        public String DescricaoCompletaLiteral
        {
            get { return this._descricaoCompletaLiteral; }
            // The searched pattern is the four characters backslash, r, backslash, n; for example,
            // stored text Linha1 followed by those four characters and then Linha2 becomes two
            // lines. A null value throws NullReferenceException from Replace.
            set { this._descricaoCompletaLiteral = value.Replace("\\r\\n", "\r\n"); }
        }
        #endregion
    }
}
