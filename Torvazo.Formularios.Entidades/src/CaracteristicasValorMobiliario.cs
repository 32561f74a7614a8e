/*
 * A serializable holder of eleven private fields, each exposed through a get/set property that
 * does no checking, plus two constructors. The parameterless constructor puts every field into a
 * known empty state: zeros, DateTime.MinValue and String.Empty. As a result, no string reads back
 * as null until a caller assigns null. The eleven-argument constructor copies its arguments in as
 * given. No member reads another, so fields can be set in any order, and nothing is computed or
 * shared between instances.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// The attribute marks all instance fields, private ones included, for runtime serialization,
    /// so the field list below is what formatters that honour it persist; renaming or retyping a
    /// field changes that persisted shape.
    /// </summary>
    [Serializable]
    public class CaracteristicasValorMobiliario
    {
        #region Atributos
        /// <summary>
        /// NumeroIdentificacaoCertificadoRecebivel
        /// </summary>
        private int _numeroIdentificacaoCertificadoRecebivel;

        /// <summary>
        /// NumeroIdentificacaoSerie
        /// </summary>
        private int _numeroIdentificacaoSerie;

        /// <summary>
        /// CodigoTipoClasse
        /// </summary>
        private int _codigoTipoClasse;

        /// <summary>
        /// QuantidadeCertificadoRecebivel
        /// </summary>
        private long _quantidadeCertificadoRecebivel;

        /// <summary>
        /// ValorCertificadoRecebivel
        /// </summary>
        private decimal _valorCertificadoRecebivel;

        /// <summary>
        /// DataVencimento
        /// </summary>
        private DateTime _dataVencimento;

        /// <summary>
        /// DataInicioPeriodo
        /// </summary>
        private DateTime _dataInicioPeriodo;

        /// <summary>
        /// TextoNivelSubordinacao
        /// </summary>
        private string _textoNivelSubordinacao;

        /// <summary>
        /// TextoTaxasMediasIndexadores
        /// </summary>
        private string _textoTaxasMediasIndexadores;

        /// <summary>
        /// TextoPeriodicidadeAmortizacao
        /// </summary>
        private string _textoPeriodicidadeAmortizacao;

        /// <summary>
        /// TextoAgenciaClassificadoraRisco
        /// </summary>
        private string _textoAgenciaClassificadoraRisco;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public CaracteristicasValorMobiliario()
        {
            // Identifiers and the class code start at 0; nothing in this class treats 0 specially,
            // so telling an unset identifier from a real 0 is left to callers.
            _numeroIdentificacaoCertificadoRecebivel = 0;
            _numeroIdentificacaoSerie = 0;
            _codigoTipoClasse = 0;
            // Quantity is a long and value a decimal, both starting at 0; decimal keeps an amount
            // such as 1000.10 exact, which a double cannot represent exactly.
            _quantidadeCertificadoRecebivel = 0;
            _valorCertificadoRecebivel = 0;
            // Both dates start at DateTime.MinValue because DateTime is a struct and cannot be
            // null. The start date is assigned before maturity here, the reverse of the full
            // constructor, which is harmless since each is set independently.
            _dataInicioPeriodo = DateTime.MinValue;
            _dataVencimento = DateTime.MinValue;
            // All four texts start as String.Empty, so right after this constructor a caller can
            // use Length or Trim on them without a null check.
            _textoNivelSubordinacao = String.Empty;
            _textoTaxasMediasIndexadores = String.Empty;
            _textoPeriodicidadeAmortizacao = String.Empty;
            _textoAgenciaClassificadoraRisco = String.Empty;
        }

        /// <summary>
        /// Construtor Completo
        /// </summary>
        /// <param name="numeroIdentificacaoCertificadoRecebivel">NumeroIdentificacaoCertificadoRecebivel</param>
        /// <param name="numeroIdentificacaoSerie">NumeroIdentificacaoSerie</param>
        /// <param name="codigoTipoClasse">CodigoTipoClasse</param>
        /// <param name="quantidadeCertificadoRecebivel">QuantidadeCertificadoRecebivel</param>
        /// <param name="valorCertificadoRecebivel">ValorCertificadoRecebivel</param>
        /// <param name="dataVencimento">DataVencimento</param>
        /// <param name="dataInicioPeriodo">DataInicioPeriodo</param>
        /// <param name="textoNivelSubordinacao">TextoNivelSubordinacao</param>
        /// <param name="textoTaxasMediasIndexadores">TextoTaxasMediasIndexadores</param>
        /// <param name="textoPeriodicidadeAmortizacao">TextoPeriodicidadeAmortizacao</param>
        /// <param name="textoAgenciaClassificadoraRisco">TextoAgenciaClassificadoraRisco</param>
        public CaracteristicasValorMobiliario(int numeroIdentificacaoCertificadoRecebivel, int numeroIdentificacaoSerie, int codigoTipoClasse, long quantidadeCertificadoRecebivel, decimal valorCertificadoRecebivel, DateTime dataVencimento, DateTime dataInicioPeriodo, string textoNivelSubordinacao, string textoTaxasMediasIndexadores, string textoPeriodicidadeAmortizacao, string textoAgenciaClassificadoraRisco)
        {
            // Values are stored exactly as passed, with no range, date-order or null checks, so a
            // null text argument leaves that property null, unlike the parameterless constructor.
            _numeroIdentificacaoCertificadoRecebivel = numeroIdentificacaoCertificadoRecebivel;
            _numeroIdentificacaoSerie = numeroIdentificacaoSerie;
            _codigoTipoClasse = codigoTipoClasse;
            _quantidadeCertificadoRecebivel = quantidadeCertificadoRecebivel;
            _valorCertificadoRecebivel = valorCertificadoRecebivel;
            // The argument order puts dataVencimento before dataInicioPeriodo, and both are
            // DateTime, so swapping them at a call site compiles and silently stores each date in
            // the other property.
            _dataVencimento = dataVencimento;
            _dataInicioPeriodo = dataInicioPeriodo;
            // The four strings are likewise positional and of the same type, so call sites must
            // follow this exact order.
            _textoNivelSubordinacao = textoNivelSubordinacao;
            _textoTaxasMediasIndexadores = textoTaxasMediasIndexadores;
            _textoPeriodicidadeAmortizacao = textoPeriodicidadeAmortizacao;
            _textoAgenciaClassificadoraRisco = textoAgenciaClassificadoraRisco;
        }

        #endregion     

        #region Propriedade

        /// <summary>
        /// NumeroIdentificacaoCertificadoRecebivel
        /// </summary>
        public int NumeroIdentificacaoCertificadoRecebivel
        {
            // Pass-through accessors: the setter accepts any int, negatives included, and the
            // getter returns the last value stored.
            get { return _numeroIdentificacaoCertificadoRecebivel; }
            set { _numeroIdentificacaoCertificadoRecebivel = value; }
        }

        /// <summary>
        /// NumeroIdentificacaoSerie
        /// </summary>
        public int NumeroIdentificacaoSerie
        {
            get { return _numeroIdentificacaoSerie; }
            set { _numeroIdentificacaoSerie = value; }
        }

        /// <summary>
        /// CodigoTipoClasse
        /// </summary>
        public int CodigoTipoClasse
        {
            get { return _codigoTipoClasse; }
            set { _codigoTipoClasse = value; }
        }

        /// <summary>
        /// QuantidadeCertificadoRecebivel
        /// </summary>
        public long QuantidadeCertificadoRecebivel
        {
            // The quantity is a long, so counts above int.MaxValue (2,147,483,647) fit here.
            get { return _quantidadeCertificadoRecebivel; }
            set { _quantidadeCertificadoRecebivel = value; }
        }

        /// <summary>
        /// ValorCertificadoRecebivel
        /// </summary>
        public decimal ValorCertificadoRecebivel
        {
            // No rounding is applied here; a value with any scale, such as 12.345, is kept as
            // passed.
            get { return _valorCertificadoRecebivel; }
            set { _valorCertificadoRecebivel = value; }
        }

        /// <summary>
        /// DataInicioPeriodo
        /// </summary>
        public DateTime DataInicioPeriodo
        {
            // No check ties the two dates together, so DataInicioPeriodo may be later than
            // DataVencimento. A value still equal to DateTime.MinValue cannot be told apart from
            // an explicitly assigned DateTime.MinValue.
            get { return _dataInicioPeriodo; }
            set { _dataInicioPeriodo = value; }
        }

        /// <summary>
        /// DataVencimento
        /// </summary>
        public DateTime DataVencimento
        {
            get { return _dataVencimento; }
            set { _dataVencimento = value; }
        }

        /// <summary>
        /// TextoNivelSubordinacao
        /// </summary>
        public string TextoNivelSubordinacao
        {
            // The setter accepts null, so once a caller assigns null the String.Empty default from
            // the parameterless constructor no longer holds.
            get { return _textoNivelSubordinacao; }
            set { _textoNivelSubordinacao = value; }
        }

        /// <summary>
        /// TextoTaxasMediasIndexadores
        /// </summary>
        public string TextoTaxasMediasIndexadores
        {
            get { return _textoTaxasMediasIndexadores; }
            set { _textoTaxasMediasIndexadores = value; }
        }

        /// <summary>
        /// TextoPeriodicidadeAmortizacao
        /// </summary>
        public string TextoPeriodicidadeAmortizacao
        {
            get { return _textoPeriodicidadeAmortizacao; }
            set { _textoPeriodicidadeAmortizacao = value; }
        }

        /// <summary>
        /// TextoAgenciaClassificadoraRisco
        /// </summary>
        public string TextoAgenciaClassificadoraRisco
        {
            get { return _textoAgenciaClassificadoraRisco; }
            set { _textoAgenciaClassificadoraRisco = value; }
        }

        #endregion      
    }
}
