/*
 * Holds the values shared by the record classes that derive from ArquivoImportacaoSecuritizadora,
 * each exposed as a get/set property that stores its value unchanged. The subclasses add their own
 * fields, so any instance of them carries these nine values as well. Most fields start as an empty
 * string or 0.
 */
namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Not abstract, so it can also be created on its own, without any subclass fields.
    /// </summary>
    public class ArquivoImportacaoSecuritizadora
    {
        private string _valorMobiliario = "";
        /// <summary>
        /// Int code kept apart from _valorMobiliario and _numeroIdentificacaoValorMobiliario; none
        /// of the three setters changes the others.
        /// </summary>
        private int _codigoTipoValorMobiliario = 0;
        private int _numeroIdentificacaoValorMobiliario = 0;
        private int _codigoRegimeFiduciario = 0;
        private string _emissao = "";
        /// <summary>
        /// Held as one string even though the name is plural; no splitting or parsing of multiple
        /// series happens here.
        /// </summary>
        private string _series = "";
        private string _regimeFiduciario = "";
        /// <summary>
        /// Date kept as text with no format check, so ordering or comparing dates needs parsing by
        /// the caller.
        /// </summary>
        private string _dataReferencia = "";
        /// <summary>
        /// The only field in this class without an initializer, so PeriodoDemonstracaoFinanceira
        /// returns null until assigned.
        /// </summary>
        private string _periodoDemonstracaoFinanceira;

        /// <summary>
        /// Valor do valor mobiliario.
        /// </summary>
        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }// ValorMobiliario

        /// <summary>
        /// NumeroIdentificacaoValorMobiliario.
        /// </summary>
        public int NumeroIdentificacaoValorMobiliario
        {
            get { return _numeroIdentificacaoValorMobiliario; }
            set { _numeroIdentificacaoValorMobiliario = value; }
        }// NumeroIdentificacaoValorMobiliario
        
        /// <summary>
        /// CodigoTipoValorMobiliario.
        /// </summary>
        public int CodigoTipoValorMobiliario
        {
            get { return _codigoTipoValorMobiliario; }
            set { _codigoTipoValorMobiliario = value; }
        }// CodigoTipoValorMobiliario

        /// <summary>
        /// CodigoRegimeFiduciario.
        /// </summary>
        public int CodigoRegimeFiduciario
        {
            get { return _codigoRegimeFiduciario; }
            set { _codigoRegimeFiduciario = value; }
        }// CodigoRegimeFiduciario

        /// <summary>
        /// Emissao.
        /// </summary>
        public string Emissao
        {
            get { return _emissao; }
            set { _emissao = value; }
        }// Emissao

        /// <summary>
        /// Series.
        /// </summary>
        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }// Series

        /// <summary>
        /// RegimeFiduciario.
        /// </summary>
        public string RegimeFiduciario
        {
            get { return _regimeFiduciario; }
            set { _regimeFiduciario = value; }
        }// RegimeFiduciario

        /// <summary>
        /// DataReferencia.
        /// </summary>
        public string DataReferencia
        {
            get { return _dataReferencia; }
            set { _dataReferencia = value; }
        }// DataReferencia

        /// <summary>
        /// PeriodoDemonstracaoFinanceira.
        /// </summary>
        public string PeriodoDemonstracaoFinanceira
        {
            get { return _periodoDemonstracaoFinanceira; }
            set { _periodoDemonstracaoFinanceira = value; }
        }// PeriodoDemonstracaoFinanceira
    }
}
