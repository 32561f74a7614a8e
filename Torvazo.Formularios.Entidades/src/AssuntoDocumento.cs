using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa o AssuntoDocumento
    /// </summary>
    [Serializable]
    public class AssuntoDocumento
    {
        #region Variaveis privadas
        /// <summary>
        /// A subject of a document, with a file-format code and an ordering value.
        /// </summary>
        private int _codigoAssunto;
        private String _descricaoAssunto;
        private int _codigoFormatoArquivo;
        private int _ordem;
        /// <summary>
        /// StatusAssunto is not set by the constructor, so it stays null until assigned, unlike
        /// DescricaoAssunto.
        /// </summary>
        private String _StatusAssunto;
        #endregion

        #region Construtores

        public AssuntoDocumento()
        {
            _codigoAssunto = 0;
            _descricaoAssunto = String.Empty;
            _codigoFormatoArquivo = 0;
            // A default Ordem of 0 ties with every other unset subject when sorting by it.
            _ordem = 0;
        }
        #endregion

        #region Propriedades Públicas
        /// <summary>
        /// Propriedade que indica o CodigoAssunto
        /// </summary>
        public int CodigoAssunto
        {
            get { return _codigoAssunto; }
            set { _codigoAssunto = value; }
        }
        /// <summary>
        /// Propriedade que indica o DescricaoAssunto
        /// </summary>
        public String DescricaoAssunto
        {
            get { return _descricaoAssunto; }
            set { _descricaoAssunto = value; }
        }
        /// <summary>
        /// Propriedade que indica o CodigoFormatoArquivo
        /// </summary>
        public int CodigoFormatoArquivo
        {
            get { return _codigoFormatoArquivo; }
            set { _codigoFormatoArquivo = value; }
        }
        /// <summary>
        /// Propriedade que indica o Ordem
        /// </summary>
        public int Ordem
        {
            get { return _ordem; }
            set { _ordem = value; }
        }
        /// <summary>
        /// Propriedade que indica o StatusAssunto
        /// </summary>
        public String StatusAssunto
        {
            get { return _StatusAssunto; }
            set { _StatusAssunto = value; }
        }

        #endregion

    }
}
