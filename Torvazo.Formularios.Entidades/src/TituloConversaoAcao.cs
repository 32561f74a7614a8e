using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Documento 25:Informações sobre a oferta pública - Aba 8 - Condições Conversão
    /// </summary>
    [Serializable()]
    public class TituloConversaoAcao
    {
        #region Variáveis de Instância

        private Int32 _idTituloConversaoAcao;
        private Int32 _numeroSequencialCapitalSocial;
        private Int32 _numeroSequencialDocumento;
        private string _descricaoTitulo;
        private string _descricaoCondicaoConversao;

        #endregion

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public TituloConversaoAcao()
        {
            // All numbers start at zero and both texts empty, so an unfilled title never carries
            // null strings.
            this._numeroSequencialCapitalSocial = 0;
            this._numeroSequencialDocumento = 0;
            this._idTituloConversaoAcao = 0;
            this._descricaoTitulo = String.Empty;
            this._descricaoCondicaoConversao = String.Empty;
        }

        /// <summary>
        /// The id parameter fills IdTituloConversaoAcao; the two sequence numbers come first, in
        /// capital then document order.
        /// </summary>
        public TituloConversaoAcao(Int32 numeroSequencialCapitalSocial, Int32 numeroSequencialDocumento, Int32 id, string descricaoTitulo, string descricaoCondicaoConversao)
        {
            this._numeroSequencialCapitalSocial = numeroSequencialCapitalSocial;
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._idTituloConversaoAcao = id;
            this._descricaoTitulo = descricaoTitulo;
            this._descricaoCondicaoConversao = descricaoCondicaoConversao;
        }

        #region Propriedades

        /// <summary>
        /// Número sequencial do CapitalSocial (ref. Doc 15 do DFP)
        /// </summary>
        public Int32 NumeroSequencialCapitalSocial
        {
            get { return _numeroSequencialCapitalSocial; }
            set { _numeroSequencialCapitalSocial = value; }
        }

        /// <summary>
        /// Número Sequencial do Documento do DFP
        /// </summary>
        public Int32 NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        /// <summary>
        /// ID da entidade correspondente ao DFP na base do banco
        /// </summary>
        public Int32 IdTituloConversaoAcao
        {
            get { return _idTituloConversaoAcao; }
            set { _idTituloConversaoAcao = value; }
        }

        /// <summary>
        /// Descrição do titulo
        /// </summary>
        public string DescricaoTitulo
        {
            get { return _descricaoTitulo; }
            set { _descricaoTitulo = value; }
        }

        /// <summary>
        /// Descrição das condições de conversão do título por ação Ordinária ou Preferencial
        /// </summary>
        public string DescricaoCondicaoConversao
        {
            get { return _descricaoCondicaoConversao; }
            set { _descricaoCondicaoConversao = value; }
        }

        #endregion
    }
}
