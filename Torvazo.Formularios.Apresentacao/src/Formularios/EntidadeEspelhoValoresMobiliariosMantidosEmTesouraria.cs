/*
 * Holds a flat set of read-write values, mostly text, together with a reference to an
 * Entidades.ValorMobiliarioMantidoTesouraria object. Each property only reads or writes its
 * backing field, with no conversion, validation or change notification. Nothing here links the
 * text values to the referenced object, so callers must fill and read both sides and keep them
 * consistent.
 */
using System.Diagnostics.CodeAnalysis;
using Torvazo.Formularios.Excecoes;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// A new instance starts with every string field null, the int field at 0 and the object
    /// reference null.
    /// </summary>
    public class EntidadeEspelhoValoresMobiliariosMantidosEmTesouraria
    {
        #region Variaveis privadas
        private string _valorMobiliario;
        private string _especieAcao;
        private string _classeAcao;
        private string _descricao;
        /// <summary>
        /// Quantity, average price and acquisition date are kept as strings, so no parsing happens
        /// here. Formatting and invalid input pass through unchanged.
        /// </summary>
        private string _quantidade;
        private string _precoMedio;
        /// <summary>
        /// This is the only numeric field. Its description text in _descFatorCotacao is set
        /// separately and is never derived from this code.
        /// </summary>
        private int _codFatorCotacao;
        private string _descFatorCotacao;
        private string _dataAquisicao;
        private string _relacaoAcoesCirculacao;
        /// <summary>
        /// The object is stored as given, and the getter returns that same reference, so changes
        /// made through it are visible to every holder.
        /// </summary>
        private Entidades.ValorMobiliarioMantidoTesouraria _valoresMobiliariosMantidoTesouraria;
        #endregion

        #region Propriedades
        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        public string EspecieAcao
        {
            get { return _especieAcao; }
            set { _especieAcao = value; }
        }

        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public string Quantidade
        {
            get { return _quantidade; }
            set { _quantidade = value; }
        }

        public string PrecoMedio
        {
            get { return _precoMedio; }
            set { _precoMedio = value; }
        }

        public int CodFatorCotacao
        {
            get { return _codFatorCotacao; }
            set { _codFatorCotacao = value; }
        }

        public string DescFatorCotacao
        {
            get { return _descFatorCotacao; }
            set { _descFatorCotacao = value; }
        }

        public string DataAquisicao
        {
            get { return _dataAquisicao; }
            set { _dataAquisicao = value; }
        }

        public string RelacaoAcoesCirculacao
        {
            get { return _relacaoAcoesCirculacao; }
            set { _relacaoAcoesCirculacao = value; }
        }

        public Entidades.ValorMobiliarioMantidoTesouraria ValorMobiliarioMantidoTesourariaEntidade
        {
            get { return _valoresMobiliariosMantidoTesouraria; }
            set { _valoresMobiliariosMantidoTesouraria = value; }
        }
        #endregion
    }
}
