namespace Torvazo.Formularios.Entidades
{

    /// <summary>
    /// Classe de entidade de negócio relacionada ao anexo de texto livre dos documentos dos formulários
    /// </summary>
    [System.Serializable]
    public class AnexoTexto
    {
        /// <summary>
        /// Marked Serializable, so binary serialization writes these private fields by name.
        /// Renaming or removing one changes the serialized form.
        /// </summary>
        private Documento _documento;
        private string _numeroQuadroRelacionado;
        private string _numeroCampoRelacionado;
        private string _numeroGrupoRelacionado;
        private int _numeroItemTextoLivre;
        private string _numeroSubCampo;
        private string _texto;
        private Idioma _idioma;

        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public AnexoTexto()
        {
            // Documento and Idioma start as new instances, so a default-built attachment does not
            // begin with either one null. Texto is the only field left null.
            this._documento = new Documento();
            // The related numbers are text, so "00" and "0" are different values in any string
            // comparison. These defaults use the two-character form.
            this._numeroQuadroRelacionado = "00";
            this._numeroCampoRelacionado = "00";
            this._numeroGrupoRelacionado = "00";
            this._numeroItemTextoLivre = 0;
            this._numeroSubCampo = "00";
            this._idioma = new Idioma();
        }

        /// <summary>
        /// Construtor da classe com passagem de parâmetros
        /// </summary>
        public AnexoTexto(Documento documento, string numeroQuadroRelacionado, string numeroDoCampoRelacionado,
                          string numeroGrupoRelacionado, int numeroItemTextoLivre, string numeroSubCampo,
                          string texto, Idioma idioma)
        {
            // Arguments are stored as given, with no checks. A null documento or idioma, or
            // numbers not in the two-character form, are kept, unlike the defaults of the
            // parameterless constructor.
            this._documento = documento;
            this._numeroQuadroRelacionado = numeroQuadroRelacionado;
            this._numeroCampoRelacionado = numeroDoCampoRelacionado;
            this._numeroGrupoRelacionado = numeroGrupoRelacionado;
            this._numeroItemTextoLivre = numeroItemTextoLivre;
            this._numeroSubCampo = numeroSubCampo;
            this._texto = texto;
            this._idioma = idioma;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Documento do anexo
        /// </summary>
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary>
        /// Número do quadro relacionado ao campo no qual o anexo está cadastrado
        /// </summary>
        public string NumeroQuadroRelacionado
        {
            get { return _numeroQuadroRelacionado; }
            set { _numeroQuadroRelacionado = value; }
        }

        /// <summary>
        /// Número do campo relacionado ao campo no qual o anexo está cadastrado
        /// </summary>
        public string NumeroCampoRelacionado
        {
            get { return _numeroCampoRelacionado; }
            set { _numeroCampoRelacionado = value; }
        }

        /// <summary>
        /// Número do grupo relacionado ao campo no qual o anexo está cadastrado
        /// </summary>
        public string NumeroGrupoRelacionado
        {
            get { return _numeroGrupoRelacionado; }
            set { _numeroGrupoRelacionado = value; }
        }

        /// <summary>
        /// Número do item do texto livre
        /// </summary>
        public int NumeroItemTextoLivre
        {
            get { return _numeroItemTextoLivre; }
            set { _numeroItemTextoLivre = value; }
        }

        /// <summary>
        /// Número do subcampo relacionado ao campo no qual o anexo está cadastrado
        /// </summary>
        public string NumeroSubCampo
        {
            get { return _numeroSubCampo; }
            set { _numeroSubCampo = value; }
        }

        /// <summary>
        /// Texto livre do anexo
        /// </summary>
        public string Texto
        {
            get { return _texto; }
            set { _texto = value; }
        }

        /// <summary>
        /// Idioma do anexo
        /// </summary>
        public Idioma Idioma
        {
            get { return _idioma; }
            set { _idioma = value; }
        }
        #endregion
    }
}
