/*
 * A serializable text entry tied to a security identifier. It is placed by the
 * NumeroQuadroRelacionado, NumeroCampoRelacionado, NumeroGrupoRelacionado, NumeroItemTextoLivre
 * and NumeroSubCampo values, plus a CodigoIdioma. The class only stores values: the parameterless
 * constructor sets every int to 0 and the text to an empty string, and the other constructor
 * copies eight arguments in order. Instances are kept in the TextosAnexoValorMobiliario list of
 * ValorMobiliarioSecuritizadora.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// TABELAS AUXILIARES – DEZ_03 – ENTIDADES SERIALIZABLE PARA PERSITIR EM XML
    /// </summary>
    [Serializable]
    public class TextoAnexoValorMobiliario
    {
        private int _numeroIdentificacaoValorMobiliario;                
        private int _numeroQuadroRelacionado;
        private int _numeroCampoRelacionado;
        private int _numeroGrupoRelacionado;
        private int _numeroItemTextoLivre;
        private int _numeroSubCampo;
        private int _codigoIdioma;
        private string _textoDescricao;

        public TextoAnexoValorMobiliario()
        {
            // Zero is the default for every position number and for the language code. A fresh
            // instance therefore cannot be told apart from one explicitly placed at 0 in any of
            // them.
            _numeroIdentificacaoValorMobiliario = 0;
            _numeroQuadroRelacionado = 0;
            _numeroCampoRelacionado = 0;
            _numeroGrupoRelacionado = 0;
            _numeroItemTextoLivre = 0;
            _numeroSubCampo = 0;
            _codigoIdioma = 0;
            _textoDescricao = String.Empty;
        }

        /// <summary>
        /// Seven int parameters come one after another. Passing two of them in swapped order
        /// compiles and files the text under the wrong position, for example the group number
        /// stored as the field number. Named arguments make the mapping visible at call sites.
        /// </summary>
        public TextoAnexoValorMobiliario(int numeroIdentificacaoValorMobiliario,
                                         int numeroQuadroRelacionado, int numeroCampoRelacionado,
                                         int numeroGrupoRelacionado, int numeroItemTextoLivre,
                                         int numeroSubCampo, int codigoIdioma, string textoDescricao)
        {
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _numeroQuadroRelacionado = numeroQuadroRelacionado;
            _numeroCampoRelacionado = numeroCampoRelacionado;
            _numeroGrupoRelacionado = numeroGrupoRelacionado;
            _numeroItemTextoLivre = numeroItemTextoLivre;
            _numeroSubCampo = numeroSubCampo;
            _codigoIdioma = codigoIdioma;
            // A null textoDescricao is stored as null, not as the empty string the parameterless
            // constructor uses.
            _textoDescricao = textoDescricao;
        }

        #region Propriedade
        public int NumeroIdentificacaoValorMobiliario
        {
            get { return _numeroIdentificacaoValorMobiliario; }
            set { _numeroIdentificacaoValorMobiliario = value; }
        }

        public int NumeroQuadroRelacionado
        {
            get { return _numeroQuadroRelacionado; }
            set { _numeroQuadroRelacionado = value; }
        }

        public int NumeroCampoRelacionado
        {
            get { return _numeroCampoRelacionado; }
            set { _numeroCampoRelacionado = value; }
        }

        public int NumeroGrupoRelacionado
        {
            get { return _numeroGrupoRelacionado; }
            set { _numeroGrupoRelacionado = value; }
        }

        public int NumeroItemTextoLivre
        {
            get { return _numeroItemTextoLivre; }
            set { _numeroItemTextoLivre = value; }
        }

        public int NumeroSubCampo
        {
            get { return _numeroSubCampo; }
            set { _numeroSubCampo = value; }
        }

        public int CodigoIdioma
        {
            get { return _codigoIdioma; }
            set { _codigoIdioma = value; }
        }

        public string TextoDescricao
        {
            get { return _textoDescricao; }
            set { _textoDescricao = value; }
        }

        #endregion
    }
}
