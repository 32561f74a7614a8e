/*
 * Holds one row of securities characteristics for a report as twelve plain strings and does
 * nothing besides store and return them. Numeric and date items such as quantity, value and due
 * date are kept as text that is already formatted, so any parsing, rounding or date formatting
 * happens before assignment. The constructor sets every field to string.Empty, so a new instance
 * reads as blanks rather than null. The setters do no checking, so a caller can still store null
 * afterward.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora
{
    /// <summary>
    /// The property names match those in ViewRelatorioCaracteristicasValoresMobiliariosLiterais,
    /// which holds the label text for the same twelve items plus a title and two scale labels.
    /// </summary>
    public class ViewRelatorioCaracteristicasValoresMobiliarios
    {
        #region Fields

        private string _valorMobiliario;
        private string _emissao;
        private string _serie;
        private string _regimeFiduciario;
        private string _classe;
        private string _quantidade;
        private string _valor;
        private string _dataVencimento;
        private string _taxasMediasIndexadoresValorMobiliario;
        private string _classificacaoRisco;
        private string _nivelSubordinacao;
        private string _periodicidadeAmortizacaoValorMobiliario;

        #endregion

        #region Constructors

        /// <summary>
        /// Because every field is set here, reads never return null unless a setter later assigns
        /// null. A field added without its own line here would read null.
        /// </summary>
        public ViewRelatorioCaracteristicasValoresMobiliarios()
        {
            _valorMobiliario = string.Empty;
            _emissao = string.Empty;
            _serie = string.Empty;
            _regimeFiduciario = string.Empty;
            _classe = string.Empty;
            _quantidade = string.Empty;
            _valor = string.Empty;
            _dataVencimento = string.Empty;
            _taxasMediasIndexadoresValorMobiliario = string.Empty;
            _classificacaoRisco = string.Empty;
            _nivelSubordinacao = string.Empty;
            _periodicidadeAmortizacaoValorMobiliario = string.Empty;
        }

        #endregion

        #region Properties

        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }
        public string Emissao
        {
            get { return _emissao; }
            set { _emissao = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public string RegimeFiduciario
        {
            get { return _regimeFiduciario; }
            set { _regimeFiduciario = value; }
        }
        public string Classe
        {
            get { return _classe; }
            set { _classe = value; }
        }
        public string Quantidade
        {
            get { return _quantidade; }
            set { _quantidade = value; }
        }
        /// <summary>
        /// Valor is text only. The matching literal class carries a separate currency scale label,
        /// and no scaling is applied in this class.
        /// </summary>
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
        public string DataVencimento
        {
            get { return _dataVencimento; }
            set { _dataVencimento = value; }
        }
        public string TaxasMediasIndexadoresValorMobiliario
        {
            get { return _taxasMediasIndexadoresValorMobiliario; }
            set { _taxasMediasIndexadoresValorMobiliario = value; }
        }
        public string ClassificacaoRisco
        {
            get { return _classificacaoRisco; }
            set { _classificacaoRisco = value; }
        }
        public string NivelSubordinacao
        {
            get { return _nivelSubordinacao; }
            set { _nivelSubordinacao = value; }
        }
        public string PeriodicidadeAmortizacaoValorMobiliario
        {
            get { return _periodicidadeAmortizacaoValorMobiliario; }
            set { _periodicidadeAmortizacaoValorMobiliario = value; }
        }            

        #endregion
    }
}
