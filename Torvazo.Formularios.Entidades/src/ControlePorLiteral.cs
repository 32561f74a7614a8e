/*
 * Pairs a control identifier with a literal and a separate full literal, and all three strings
 * start as String.Empty. The class is declared in the global namespace.
 */
using System;

public class ControlePorLiteral
    {
        #region propiedades privadas

        private String _controle = String.Empty;
        private String _literal = String.Empty;
        private String _literalCompleta = String.Empty;

        #endregion

        #region Construtor

        public ControlePorLiteral() { }

        /// <summary>
        /// LiteralCompleta is not set here and stays String.Empty until assigned through its
        /// property.
        /// </summary>
        public ControlePorLiteral(String controle, String literal)
        {
            _controle = controle;
            _literal = literal;
        }

        #endregion

        #region propiedades publicas

        public String Controle
        {
            get { return _controle; }
            // Null is stored as given, replacing the empty default.
            set { _controle = value; }
        }

        public String Literal
        {
            get { return _literal; }
            set { _literal = value; }
        }

        public String LiteralCompleta
        {
            get { return _literalCompleta; }
            set { _literalCompleta = value; }
        }

        #endregion
    }
