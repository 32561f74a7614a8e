/*
 * Holds the label and heading text for the securities characteristics report. There is one string
 * for each property of ViewRelatorioCaracteristicasValoresMobiliarios, plus a report title and two
 * scale labels. The class only stores and returns values, and the text is supplied by whatever
 * fills it. The constructor sets all fifteen fields to string.Empty, so an unfilled label shows as
 * blank text instead of null.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora
{
    public class ViewRelatorioCaracteristicasValoresMobiliariosLiterais
    {
        #region Fields

        /// <summary>
        /// Title of the report section. It has no counterpart in the values class.
        /// </summary>
        private string _tituloRelatorioCaracteristicasValoresMobiliario;
        private string _valorMobiliario;
        private string _emissao;
        private string _serie;
        private string _regimeFiduciario;
        private string _classe;
        private string _quantidade;
        /// <summary>
        /// Scale label for quantity, kept apart from the Quantidade label so the column heading and
        /// its unit text can be set independently.
        /// </summary>
        private string _escalaQuantidade;
        private string _valor;
        /// <summary>
        /// Currency scale label that goes with Valor. The values class holds the amount only as
        /// text and has no scale of its own.
        /// </summary>
        private string _escalaMoeda;
        private string _dataVencimento;
        private string _taxasMediasIndexadoresValorMobiliario;
        private string _classificacaoRisco;
        private string _nivelSubordinacao;
        private string _periodicidadeAmortizacaoValorMobiliario;

        #endregion

        #region Constructors

        /// <summary>
        /// Every field starts as string.Empty, including the three with no values-class
        /// counterpart. A field added later needs its own line here, or it will default to null.
        /// </summary>
        public ViewRelatorioCaracteristicasValoresMobiliariosLiterais()
        {
            _tituloRelatorioCaracteristicasValoresMobiliario = string.Empty;
            _valorMobiliario = string.Empty;
            _emissao = string.Empty;
            _serie = string.Empty;
            _regimeFiduciario = string.Empty;
            _classe = string.Empty;
            _quantidade = string.Empty;
            _escalaQuantidade = string.Empty;
            _valor = string.Empty;
            _escalaMoeda = string.Empty;
            _dataVencimento = string.Empty;
            _taxasMediasIndexadoresValorMobiliario = string.Empty;
            _classificacaoRisco = string.Empty;
            _nivelSubordinacao = string.Empty;
            _periodicidadeAmortizacaoValorMobiliario = string.Empty;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Spelled with the singular ValorMobiliario, unlike the plural in the class name. Any code
        /// that reads it by name must match this spelling.
        /// </summary>
        public string TituloRelatorioCaracteristicasValoresMobiliario
        {
            get { return _tituloRelatorioCaracteristicasValoresMobiliario; }
            set { _tituloRelatorioCaracteristicasValoresMobiliario = value; }
        }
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
        public string EscalaQuantidade
        {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
        public string EscalaMoeda
        {
            get { return _escalaMoeda; }
            set { _escalaMoeda = value; }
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
        /// <summary>
        /// This is the last of the labels that share a name with the values class. The fifteen
        /// properties here are those twelve plus TituloRelatorioCaracteristicasValoresMobiliario,
        /// EscalaQuantidade and EscalaMoeda.
        /// </summary>
        public string PeriodicidadeAmortizacaoValorMobiliario
        {
            get { return _periodicidadeAmortizacaoValorMobiliario; }
            set { _periodicidadeAmortizacaoValorMobiliario = value; }
        }        

        #endregion
    }
}
