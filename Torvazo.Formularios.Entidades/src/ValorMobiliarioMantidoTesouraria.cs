/*
 * Serializable record of one security held in treasury for a Documento. It holds numeric codes for
 * the security, species, share type, class, preferred share and price scale, a held quantity as
 * long, an average price and a percentage as decimal, an acquisition date and a description. The
 * properties pass values straight through, and the Documento back-reference is skipped by XML
 * serialization. The parameterless constructor zeroes the numbers, sets empty text and
 * DateTime.MinValue, and creates a Documento. The full constructor takes every field in one fixed
 * order.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    [Serializable()]
    public class ValorMobiliarioMantidoTesouraria
    {
        #region "Variáveis de Instância"
        private Documento _documento;
        private Int32 _numValorMobiliarioMantido;
        private Int32 _codValorMobiliario;
        private Int32 _codEspecieValorMobiliario;
        private Int32 _codEspecieAcao;
        private Int32 _codClasseAcao;
        private string _descricaoAcao;
        private Int32 _codAcaoPreferencial;
        /// <summary>
        /// A long, wider than the Int32 codes, so share counts above Int32.MaxValue still fit.
        /// </summary>
        private long _quantidadeValorMantido;
        /// <summary>
        /// Price and percentage are decimal; nothing here relates them to the quantity or rounds
        /// them.
        /// </summary>
        private decimal _valorPrecoMedioMantido;
        private Int32 _codEscalaCotacao;
        /// <summary>
        /// DateTime.MinValue marks an acquisition date that was never set.
        /// </summary>
        private DateTime _dataAquisicaoMantido;
        private decimal _percentualRelacao;
        #endregion

        #region Propriedades
        /// <summary>
        /// XmlSerializer skips this property, so a deserialized instance keeps the empty Documento
        /// made by the parameterless constructor.
        /// </summary>
        [XmlIgnore()]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        public string DescricaoAcao
        {
            get { return _descricaoAcao; }
            set { _descricaoAcao = value; }
        }
        public Int32 CodClasseAcao
        {
            get { return _codClasseAcao; }
            set { _codClasseAcao = value; }
        }
        public Int32 NumValorMobiliarioMantido
        {
            get { return _numValorMobiliarioMantido; }
            set { _numValorMobiliarioMantido = value; }
        }
        public Int32 CodValorMobiliario
        {
            get { return _codValorMobiliario; }
            set { _codValorMobiliario = value; }
        }
        public Int32 CodEspecieValorMobiliario
        {
            get { return _codEspecieValorMobiliario; }
            set { _codEspecieValorMobiliario = value; }
        }
        public Int32 CodEspecieAcao
        {
            get { return _codEspecieAcao; }
            set { _codEspecieAcao = value; }
        }
        public Int32 CodAcaoPreferencial
        {
            get { return _codAcaoPreferencial; }
            set { _codAcaoPreferencial = value; }
        }
        public long QuantidadeValorMantido
        {
            get { return _quantidadeValorMantido; }
            set { _quantidadeValorMantido = value; }
        }
        public decimal ValorPrecoMedioMantido
        {
            get { return _valorPrecoMedioMantido; }
            set { _valorPrecoMedioMantido = value; }
        }
        public Int32 CodEscalaCotacao
        {
            get { return _codEscalaCotacao; }
            set { _codEscalaCotacao = value; }
        }
        public DateTime DataAquisicaoMantido
        {
            get { return _dataAquisicaoMantido; }
            set { _dataAquisicaoMantido = value; }
        }
        public decimal PercentualRelacao
        {
            get { return _percentualRelacao; }
            set { _percentualRelacao = value; }
        }
        #endregion

        /// <summary>
        /// Unlike ValorMobiliario, which leaves its Documento null, this constructor creates a new
        /// empty Documento. Codes and amounts start at 0 and the description is "".
        /// </summary>
        public ValorMobiliarioMantidoTesouraria()
        {
            this._documento = new Documento();
            this._numValorMobiliarioMantido = 0;
            this._codValorMobiliario = 0;
            this._codEspecieValorMobiliario = 0;
            this._codEspecieAcao = 0;
            this._codAcaoPreferencial = 0;
            this._quantidadeValorMantido = 0;
            this._valorPrecoMedioMantido = 0;
            this._dataAquisicaoMantido = DateTime.MinValue;
            this._percentualRelacao = 0;
            this._codClasseAcao = 0;
            _descricaoAcao = "";
            this._codEscalaCotacao = 0;
        }

        /// <summary>
        /// The parameter order differs from the field order. codEscalaCotacao comes before the date
        /// and percentage, and classeAcao and descricaoAcao come last, so positional callers must
        /// match it exactly. Values are stored without checks, a null Documento included.
        /// </summary>
        public ValorMobiliarioMantidoTesouraria(Documento documento, Int32 numValorMobiliarioMantido, Int32 codValorMobiliario, Int32 codEspecieValorMobiliario, Int32 codEspecieAcao, Int32 codAcaoPreferencial, long quantidadeValorMantido, decimal valorPrecoMedioMantido, Int32 codEscalaCotacao, DateTime dataAquisicaoMantido, decimal percentualRelacao, Int32 classeAcao, string descricaoAcao)
        {
            this._documento = documento;
            this._numValorMobiliarioMantido = numValorMobiliarioMantido;
            this._codValorMobiliario = codValorMobiliario;
            this._codEspecieValorMobiliario = codEspecieValorMobiliario;
            this._codEspecieAcao = codEspecieAcao;
            this._codAcaoPreferencial = codAcaoPreferencial;
            this._quantidadeValorMantido = quantidadeValorMantido;
            this._valorPrecoMedioMantido = valorPrecoMedioMantido;
            this._codEscalaCotacao = codEscalaCotacao;
            this._dataAquisicaoMantido = dataAquisicaoMantido;
            this._percentualRelacao = percentualRelacao;
            this._codClasseAcao = classeAcao;
            this._descricaoAcao = descricaoAcao;
        }
    }
}
