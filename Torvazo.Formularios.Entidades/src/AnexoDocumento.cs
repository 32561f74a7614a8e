/*
 * Describes one document attached to a form: the document, the quadro, campo, grupo, free-text
 * item and subcampo it relates to, the original file's path and bytes, the PDF name and bytes, and
 * a language code. Three constructors fill the same fields and differ only in their defaults. The
 * properties read and write the fields directly. The class is marked serializable, and
 * XmlSerializer skips the Documento property, so XML output carries only the numbers, names, byte
 * contents and language.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa o AnexoDocumento
    /// </summary>
    [Serializable]
    public class AnexoDocumento
    {
        #region Variaveis privadas
        /// <summary>
        /// The XmlIgnore attribute on its property keeps this field out of XML output. Binary
        /// serialization of the marked class still includes it.
        /// </summary>
        private Documento _documento;
        private String _numeroQuadroRelacionado;
        private String _numeroCampoRelacionado;
        private String _numeroGrupoRelacionado;
        private String _numeroItemTextoLivre;
        private String _numeroSubCampo;
        private String _textoCaminhoArquivoOriginal;
        /// <summary>
        /// The parameterless constructor does not set either byte array, so both stay null until
        /// assigned. Constructors and setters store the caller's array reference without copying
        /// it.
        /// </summary>
        private byte[] _imagemObjetoArquivoOriginal;
        private String _nomeArquivoPdf;
        private byte[] _imagemObjetoArquivoPdf;
        private int _idioma;
        #endregion

        #region Construtores

        /// <summary>
        /// The relation numbers default to zero-filled strings of fixed width: two digits each, and
        /// four for the free-text item ("00" and "0000"). They are not empty or null, so these
        /// fields hold numeric text of those widths until reassigned.
        /// </summary>
        public AnexoDocumento()
        {
            _documento = new Documento();
            _numeroQuadroRelacionado = "00";
            _numeroCampoRelacionado = "00";
            _numeroGrupoRelacionado = "00";
            _numeroItemTextoLivre = "0000";
            _numeroSubCampo = "00";
            _textoCaminhoArquivoOriginal = String.Empty;
            _nomeArquivoPdf = String.Empty;
            // Language 0 is the default here and in the ten-argument constructor.
            _idioma = 0;
        }

        /// <summary>
        /// Each argument is copied into its field as given, with no padding or validation, so "5"
        /// stays "5" rather than becoming "05". The language is fixed at 0.
        /// </summary>
        public AnexoDocumento(Documento documento, String numeroQuadroRelacionado, String numeroDoCampoRelacionado,
                              String numeroGrupoRelacionado, String numeroItemTextoLivre, String numeroSubCampo,
                              String textoCaminhoArquivoOriginal, byte[] imagemObjetoArquivoOriginal,
                              String nomeArquivoPDF, byte[] imagemObjetoArquivoPDF)
        {
            _documento = documento;
            _numeroQuadroRelacionado = numeroQuadroRelacionado;
            _numeroCampoRelacionado = numeroDoCampoRelacionado;
            _numeroGrupoRelacionado = numeroGrupoRelacionado;
            _numeroItemTextoLivre = numeroItemTextoLivre;
            _numeroSubCampo = numeroSubCampo;
            _textoCaminhoArquivoOriginal = textoCaminhoArquivoOriginal;
            _imagemObjetoArquivoOriginal = imagemObjetoArquivoOriginal;
            _nomeArquivoPdf = nomeArquivoPDF;
            _imagemObjetoArquivoPdf = imagemObjetoArquivoPDF;
            _idioma = 0;
        }

        /// <summary>
        /// Same as the ten-argument constructor but also takes the language code. Use it whenever
        /// the language must be something other than 0.
        /// </summary>
        public AnexoDocumento(Documento documento, String numeroQuadroRelacionado, String numeroDoCampoRelacionado,
                              String numeroGrupoRelacionado, String numeroItemTextoLivre, String numeroSubCampo,
                              String textoCaminhoArquivoOriginal, byte[] imagemObjetoArquivoOriginal,
                              String nomeArquivoPDF, byte[] imagemObjetoArquivoPDF, int idioma)
        {
            _documento = documento;
            _numeroQuadroRelacionado = numeroQuadroRelacionado;
            _numeroCampoRelacionado = numeroDoCampoRelacionado;
            _numeroGrupoRelacionado = numeroGrupoRelacionado;
            _numeroItemTextoLivre = numeroItemTextoLivre;
            _numeroSubCampo = numeroSubCampo;
            _textoCaminhoArquivoOriginal = textoCaminhoArquivoOriginal;
            _imagemObjetoArquivoOriginal = imagemObjetoArquivoOriginal;
            _nomeArquivoPdf = nomeArquivoPDF;
            _imagemObjetoArquivoPdf = imagemObjetoArquivoPDF;
            _idioma = idioma;
        }

        #endregion

        #region Propriedades Públicas
        /// <summary>
        /// Propriedade que indica o Documento. 
        /// </summary>
        [XmlIgnoreAttribute]
        public Documento Documento
        {
            // XmlSerializer skips this property because of the XmlIgnore attribute. An object read
            // back from XML therefore holds the new Documento created by the parameterless
            // constructor, not the one that was written.
            get { return _documento; }
            set { _documento = value; }
        }
        /// <summary>
        /// Propriedade que indica o NumeroQuadroRelacionado. 
        /// </summary>
        public String NumeroQuadroRelacionado
        {
            // Setters accept null, which replaces the zero-filled default.
            get { return _numeroQuadroRelacionado; }
            set { _numeroQuadroRelacionado = value; }
        }
        /// <summary>
        /// Propriedade que indica o NumeroCampoRelacionado. 
        /// </summary>
        public String NumeroCampoRelacionado
        {
            get { return _numeroCampoRelacionado; }
            set { _numeroCampoRelacionado = value; }
        }
        /// <summary>
        /// Propriedade que indica o NumeroGrupoRelacionado. 
        /// </summary>
        public String NumeroGrupoRelacionado
        {
            get { return _numeroGrupoRelacionado; }
            set { _numeroGrupoRelacionado = value; }
        }
        /// <summary>
        /// Propriedade que indica o NumeroItemTextoLivre. 
        /// </summary>
        public String NumeroItemTextoLivre
        {
            get { return _numeroItemTextoLivre; }
            set { _numeroItemTextoLivre = value; }
        }
        /// <summary>
        /// Propriedade que indica o NumeroSubCampo. 
        /// </summary>
        public String NumeroSubCampo
        {
            get { return _numeroSubCampo; }
            set { _numeroSubCampo = value; }
        }
        /// <summary>
        /// Propriedade que indica o TextoCaminhoArquivoOriginal. 
        /// </summary>
        public String TextoCaminhoArquivoOriginal
        {
            get { return _textoCaminhoArquivoOriginal; }
            set { _textoCaminhoArquivoOriginal = value; }
        }
        /// <summary>
        /// Propriedade que indica o ImagemObjetoArquivoOriginal. 
        /// </summary>
        public byte[] ImagemObjetoArquivoOriginal
        {
            get { return _imagemObjetoArquivoOriginal; }
            set { _imagemObjetoArquivoOriginal = value; }
        }
        /// <summary>
        /// Propriedade que indica o NomeArquivoPdf. 
        /// </summary>
        public String NomeArquivoPdf
        {
            get { return _nomeArquivoPdf; }
            set { _nomeArquivoPdf = value; }
        }
        /// <summary>
        /// Propriedade que indica o ImagemObjetoArquivoPDF. 
        /// </summary>
        public byte[] ImagemObjetoArquivoPdf
        {
            get { return _imagemObjetoArquivoPdf; }
            set { _imagemObjetoArquivoPdf = value; }
        }
        /// <summary>
        /// Propriedade que indica o Idioma. 
        /// </summary>
        public int Idioma
        {
            // No range is enforced, so any int is accepted.
            get { return _idioma; }
            set { _idioma = value; }
        }
        #endregion
    }
}
