using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa as publicacoes do documento
    /// </summary>
    [Serializable]
    public class PublicacaoDocumento
    {
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public PublicacaoDocumento()
        {
            _codigoPublicacao = 0;
            // The publication date defaults to DateTime.MaxValue rather than MinValue, unlike the
            // other entities, so an unset date sorts after every real one.
            _dataPublicacao = DateTime.MaxValue;
            _descricaoPublicacao = string.Empty;
            // The state code defaults to an empty string; its length and format are not checked.
            _UF = string.Empty;
            // The order defaults to zero; nothing keeps order values unique among the publications
            // of one document.
            _ordem = 0;
        }

        private int _codigoPublicacao;

        /// <summary>
        /// Representa o código da publicação.
        /// </summary>
        public int CodigoPublicacao
        {
            get { return _codigoPublicacao; }
            set { _codigoPublicacao = value; }
        }
        private DateTime _dataPublicacao;

        /// <summary>
        /// Representa a data de publicação.
        /// </summary>
        public DateTime DataPublicacao
        {
            get { return _dataPublicacao; }
            set { _dataPublicacao = value; }
        }
        private string _descricaoPublicacao;

        /// <summary>
        /// Representa a descrição da publicação.
        /// </summary>
        public string DescricaoPublicacao
        {
            get { return _descricaoPublicacao; }
            set { _descricaoPublicacao = value; }
        }
        private string _UF;

        /// <summary>
        /// Representa o UF da publicação.
        /// </summary>
        public string UF
        {
            get { return _UF; }
            set { _UF = value; }
        }
        private int _ordem;

        /// <summary>
        /// Representa a ordem da publicação.
        /// </summary>
        public int Ordem
        {
            get { return _ordem; }
            set { _ordem = value; }
        }
        /// <summary>
        /// The status is the only field the constructor does not set, so it starts null.
        /// </summary>
        private string _StatusPublicacao;

        /// <summary>
        /// Representa o status da publicação.
        /// </summary>
        public string StatusPublicacao
        {
            get { return _StatusPublicacao; }
            set { _StatusPublicacao = value; }
        }
    }
}
