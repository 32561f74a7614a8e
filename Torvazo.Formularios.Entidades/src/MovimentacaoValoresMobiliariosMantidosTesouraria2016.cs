/*
 * Records one line of treasury-held securities movement for a fiscal year. It holds identifying
 * codes and a description, then a quantity, a total value and an average price for each of five
 * stages: opening balance, acquisitions, disposals, cancellations and closing balance. A scale
 * code and a percentage complete the record. Every numeric field starts at zero and the
 * description at an empty string. Three constructors give a blank record, a copy of another
 * record, or a record already attached to a given Documento through its FormularioReferencia.
 * Properties only read and write fields and nothing relates the figures to one another, so callers
 * must keep them consistent.
 */
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    public class MovimentacaoValoresMobiliariosMantidosTesouraria2016
    {
        /// <summary>
        /// Field initializers run before any constructor body, so every constructor starts from
        /// these zeros and from fresh FormularioReferencia and ExercicioSocial objects.
        /// </summary>
        private int _numeroIdentificacaoValorMobiliarioMantidoTerouraria = 0;
        private FormularioReferencia _formularioReferencia = new FormularioReferencia();
        private ExercicioSocial _exercicioSocial = new ExercicioSocial();
        private int _codigoValorMobiliario = 0;
        private int _codigoEspecieAcao = 0;
        private int _codigoClasseAcaoPreferencial = 0;
        private string _descricaoValorMobiliario = string.Empty;
        /// <summary>
        /// Each movement stage uses the same trio of a long quantity, a decimal total and a decimal
        /// average price, all stored independently.
        /// </summary>
        private long _quantidadeFisicaSaldoInicial = 0;
        private decimal _valorTotalSaldoInicial = 0;
        private decimal _valorPrecoMedioSaldoInicial = 0;
        private long _quantidadeFisicaAquisicao = 0;
        private decimal _valorTotalAquisicao = 0;
        private decimal _valorPrecoMedioAquisicao = 0;
        private long _quantidadeFisicaAlienacao = 0;
        private decimal _valorTotalAlienacao = 0;
        private decimal _valorPrecoMedioAlienacao = 0;
        private long _quantidadeFisicaCancelamento = 0;
        private decimal _valorTotalCancelamento = 0;
        private decimal _valorPrecoMedioCancelamento = 0;
        private long _quantidadeFisicaSaldoFinal = 0;
        private decimal _valorTotalSaldoFinal = 0;
        private decimal _valorPrecoMedioSaldoFinal = 0;
        /// <summary>
        /// Stored as an int code with no range check.
        /// </summary>
        private int _codigoEscalaAcao = 0;
        private decimal _percentualRelacao = 0;
        private int _numeroIdentificacao = 0;

        public MovimentacaoValoresMobiliariosMantidosTesouraria2016() 
        {
            _descricaoValorMobiliario = string.Empty;
        }

        /// <summary>
        /// Copies every field from the given record. Numbers are copied by value and strings are
        /// immutable, so sharing them is harmless. FormularioReferencia and ExercicioSocial,
        /// however, are shared references, so editing nested data through the copy also changes the
        /// source. A null argument throws a NullReferenceException on the first member access.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria2016(MovimentacaoValoresMobiliariosMantidosTesouraria2016 movimentacaoValoresMobiliariosMantidosTesouraria)
        {
            _numeroIdentificacaoValorMobiliarioMantidoTerouraria = movimentacaoValoresMobiliariosMantidosTesouraria.NumeroIdentificacaoValorMobiliarioMantidoTerouraria;
            // The objects that the field initializers created for FormularioReferencia and
            // ExercicioSocial are dropped here in favour of the source's references.
            _formularioReferencia = movimentacaoValoresMobiliariosMantidosTesouraria.FormularioReferencia;
            _exercicioSocial = movimentacaoValoresMobiliariosMantidosTesouraria.ExercicioSocial;
            _codigoValorMobiliario = movimentacaoValoresMobiliariosMantidosTesouraria.CodigoValorMobiliario;
            _codigoEspecieAcao = movimentacaoValoresMobiliariosMantidosTesouraria.CodigoEspecieAcao;
            _codigoClasseAcaoPreferencial = movimentacaoValoresMobiliariosMantidosTesouraria.CodigoClasseAcaoPreferencial;
            _descricaoValorMobiliario = movimentacaoValoresMobiliariosMantidosTesouraria.DescricaoValorMobiliario;
            _quantidadeFisicaSaldoInicial = movimentacaoValoresMobiliariosMantidosTesouraria.QuantidadeFisicaSaldoInicial;
            _valorTotalSaldoInicial = movimentacaoValoresMobiliariosMantidosTesouraria.ValorTotalSaldoInicial;
            _valorPrecoMedioSaldoInicial = movimentacaoValoresMobiliariosMantidosTesouraria.ValorPrecoMedioSaldoInicial;
            _quantidadeFisicaAquisicao = movimentacaoValoresMobiliariosMantidosTesouraria.QuantidadeFisicaAquisicao;
            _valorTotalAquisicao = movimentacaoValoresMobiliariosMantidosTesouraria.ValorTotalAquisicao;
            _valorPrecoMedioAquisicao = movimentacaoValoresMobiliariosMantidosTesouraria.ValorPrecoMedioAquisicao;
            _quantidadeFisicaAlienacao = movimentacaoValoresMobiliariosMantidosTesouraria.QuantidadeFisicaAlienacao;
            _valorTotalAlienacao = movimentacaoValoresMobiliariosMantidosTesouraria.ValorTotalAlienacao;
            _valorPrecoMedioAlienacao = movimentacaoValoresMobiliariosMantidosTesouraria.ValorPrecoMedioAlienacao;
            _quantidadeFisicaCancelamento = movimentacaoValoresMobiliariosMantidosTesouraria.QuantidadeFisicaCancelamento;
            _valorTotalCancelamento = movimentacaoValoresMobiliariosMantidosTesouraria.ValorTotalCancelamento;
            _valorPrecoMedioCancelamento = movimentacaoValoresMobiliariosMantidosTesouraria.ValorPrecoMedioCancelamento;
            _quantidadeFisicaSaldoFinal = movimentacaoValoresMobiliariosMantidosTesouraria.QuantidadeFisicaSaldoFinal;
            _valorTotalSaldoFinal = movimentacaoValoresMobiliariosMantidosTesouraria.ValorTotalSaldoFinal;
            _valorPrecoMedioSaldoFinal = movimentacaoValoresMobiliariosMantidosTesouraria.ValorPrecoMedioSaldoFinal;
            // Reads the source's private field directly, which C# allows within the same class. It
            // yields the same value as the CodigoEscalaAcao getter.
            _codigoEscalaAcao = movimentacaoValoresMobiliariosMantidosTesouraria._codigoEscalaAcao;
            _percentualRelacao = movimentacaoValoresMobiliariosMantidosTesouraria.PercentualRelacao;
            _numeroIdentificacao = movimentacaoValoresMobiliariosMantidosTesouraria.NumeroIdentificacao;
        }

        /// <summary>
        /// Starts from the field-initialized FormularioReferencia and places the given Documento in
        /// it, tying the record to that document. ExercicioSocial stays a fresh empty object.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria2016(Documento documento)
        {
            _descricaoValorMobiliario = string.Empty;
            // The FormularioReferencia cannot be null here because its initializer has already
            // run. A null documento is stored as is.
            _formularioReferencia.Documento = documento;
        }

	/// <summary>
	/// Identifies the security entry. The copy constructor carries it over alongside the separate
	/// NumeroIdentificacao.
	/// </summary>
	public int NumeroIdentificacaoValorMobiliarioMantidoTerouraria
	{
		get
		{
			return _numeroIdentificacaoValorMobiliarioMantidoTerouraria;
		}
		set
		{
			_numeroIdentificacaoValorMobiliarioMantidoTerouraria = value;
		}
	}

        /// <summary>
        /// XmlSerializer skips this property, so a deserialized record keeps the
        /// FormularioReferencia created by the initializer and loses any link to a real form until
        /// one is assigned.
        /// </summary>
        [XmlIgnore()]
        public FormularioReferencia FormularioReferencia
        {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }

        /// <summary>
        /// Unlike FormularioReferencia, the fiscal year is included when the record is
        /// XML-serialized.
        /// </summary>
        public ExercicioSocial ExercicioSocial
        {
            get { return _exercicioSocial; }
            set { _exercicioSocial = value; }
        }

        public int CodigoEspecieAcao
        {
            get { return _codigoEspecieAcao; }
            set { _codigoEspecieAcao = value; }
        }

        public int CodigoValorMobiliario
        {
            get { return _codigoValorMobiliario; }
            set { _codigoValorMobiliario = value; }
        }

        public int CodigoClasseAcaoPreferencial
        {
            get { return _codigoClasseAcaoPreferencial; }
            set { _codigoClasseAcaoPreferencial = value; }
        }

        public string DescricaoValorMobiliario
        {
            get { return _descricaoValorMobiliario; }
            set { _descricaoValorMobiliario = value; }
        }

        /// <summary>
        /// Opening-balance trio. With a quantity of 100 and a total of 1500 the figures imply an
        /// average price of 15, but ValorPrecoMedioSaldoInicial only ever holds what a caller sets.
        /// </summary>
        public long QuantidadeFisicaSaldoInicial
        {
            get { return _quantidadeFisicaSaldoInicial; }
            set { _quantidadeFisicaSaldoInicial = value; }
        }

        public decimal ValorTotalSaldoInicial
        {
            get { return _valorTotalSaldoInicial; }
            set { _valorTotalSaldoInicial = value; }
        }

        public decimal ValorPrecoMedioSaldoInicial
        {
            get { return _valorPrecoMedioSaldoInicial; }
            set { _valorPrecoMedioSaldoInicial = value; }
        }

        public long QuantidadeFisicaAquisicao
        {
            get { return _quantidadeFisicaAquisicao; }
            set { _quantidadeFisicaAquisicao = value; }
        }

        public decimal ValorTotalAquisicao
        {
            get { return _valorTotalAquisicao; }
            set { _valorTotalAquisicao = value; }
        }

        public decimal ValorPrecoMedioAquisicao
        {
            get { return _valorPrecoMedioAquisicao; }
            set { _valorPrecoMedioAquisicao = value; }
        }

        public long QuantidadeFisicaAlienacao
        {
            get { return _quantidadeFisicaAlienacao; }
            set { _quantidadeFisicaAlienacao = value; }
        }

        public decimal ValorTotalAlienacao
        {
            get { return _valorTotalAlienacao; }
            set { _valorTotalAlienacao = value; }
        }

        public decimal ValorPrecoMedioAlienacao
        {
            get { return _valorPrecoMedioAlienacao; }
            set { _valorPrecoMedioAlienacao = value; }
        }

        public long QuantidadeFisicaCancelamento
        {
            get { return _quantidadeFisicaCancelamento; }
            set { _quantidadeFisicaCancelamento = value; }
        }

        public long QuantidadeFisicaSaldoFinal
        {
            get { return _quantidadeFisicaSaldoFinal; }
            set { _quantidadeFisicaSaldoFinal = value; }
        }

        public decimal ValorTotalCancelamento
        {
            get { return _valorTotalCancelamento; }
            set { _valorTotalCancelamento = value; }
        }

        public decimal ValorPrecoMedioCancelamento
        {
            get { return _valorPrecoMedioCancelamento; }
            set { _valorPrecoMedioCancelamento = value; }
        }

        public decimal ValorTotalSaldoFinal
        {
            get { return _valorTotalSaldoFinal; }
            set { _valorTotalSaldoFinal = value; }
        }

        public decimal ValorPrecoMedioSaldoFinal
        {
            get { return _valorPrecoMedioSaldoFinal; }
            set { _valorPrecoMedioSaldoFinal = value; }
        }

        public int CodigoEscalaAcao
        {
            get { return _codigoEscalaAcao; }
            set { _codigoEscalaAcao = value; }
        }

        /// <summary>
        /// A decimal stored as given; nothing here limits it to any range.
        /// </summary>
        public decimal PercentualRelacao
        {
            get { return _percentualRelacao; }
            set { _percentualRelacao = value; }
        }

        /// <summary>
        /// Separate from NumeroIdentificacaoValorMobiliarioMantidoTerouraria. Both start at zero,
        /// and the copy constructor copies both.
        /// </summary>
        public int NumeroIdentificacao
        {
            get { return _numeroIdentificacao; }
            set { _numeroIdentificacao = value; }
        }
    }
}
