/*
 * A serializable data holder of fifteen private fields, each behind a public property with a plain
 * getter and setter, so the class only stores and returns values. The parameterless constructor
 * sets the seven strings to empty, the five ints and two decimals to zero and the date to
 * DateTime.MinValue. The other constructor copies fifteen arguments in a fixed order.
 * ValorMobiliarioSecuritizadora creates one of these in its own parameterless constructor and
 * exposes it through its DadosOperacaoSecuritizadora property. If the object is written with
 * XmlSerializer, each public read/write property becomes an element named after it, so renaming a
 * property changes the stored XML.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// TABELAS AUXILIARES – DEZ_03 – ENTIDADES SERIALIZABLE PARA PERSITIR EM XML
    /// </summary>
    [Serializable]
    public class DadosOperacaoSecuritizadora
    {
        /// <summary>
        /// The year and month duration codes are separate ints. Nothing here combines them,
        /// converts one into the other or limits their range.
        /// </summary>
        private int _codigoDuracaoCarteiraAno;
        private int _codigoDuracaoCarteiraMes;
        private int _codigoSegmentoCreditoVinculado;
        /// <summary>
        /// DateTime cannot be null. The parameterless constructor uses DateTime.MinValue, so that
        /// is the value an unfilled date reads as.
        /// </summary>
        private DateTime _dataLoanToValueMedioCarteira;
        private string _descricaoOutroSegmentoCreditoVinculado;
        private string _descricaoTaxaMediaIndexadorCreditoVinculado;
        private int _numeroIdentificacaoDadosOperacao;
        private string _textoAgenteFiduciario;
        private string _textoFormaCalculoDuration;
        private string _textoInstituicaoCustodianteCredito;
        private string _textoTipoGarantiaCiaSecuritizadora;
        private string _textoTipoGarantiaTerceiro;
        /// <summary>
        /// Both amounts in this class are decimal. Base-10 values such as 0.1 stay exact, which
        /// double would not guarantee.
        /// </summary>
        private decimal _valorAquisicaoCredito;
        private decimal _valorIndiceLoanToValueMedioCarteira;
        private int _numeroIdentificacaoValorMobiliario;
        

        /// <summary>
        /// Leaves no field null. The seven strings start as String.Empty, so a fresh instance can
        /// be read, measured or concatenated without null checks.
        /// </summary>
        public DadosOperacaoSecuritizadora()
        {
            _textoInstituicaoCustodianteCredito = String.Empty;
            _codigoSegmentoCreditoVinculado = 0;
            _descricaoOutroSegmentoCreditoVinculado = String.Empty;
            _valorAquisicaoCredito = 0;
            _codigoDuracaoCarteiraAno = 0;
            _codigoDuracaoCarteiraMes = 0;
            _textoTipoGarantiaCiaSecuritizadora = String.Empty;
            _textoTipoGarantiaTerceiro = String.Empty;
            _dataLoanToValueMedioCarteira = DateTime.MinValue;
            _valorIndiceLoanToValueMedioCarteira = 0;
            _descricaoTaxaMediaIndexadorCreditoVinculado = String.Empty;
            _numeroIdentificacaoValorMobiliario = 0;
            _numeroIdentificacaoDadosOperacao = 0;
            _textoAgenteFiduciario = String.Empty;
            _textoFormaCalculoDuration = String.Empty;
        }

        /// <summary>
        /// Argument order differs from the field declarations. Several neighbouring parameters
        /// share a type: the year and month codes, the two guarantee texts, the two trailing
        /// identifiers and the last two strings. Swapped arguments therefore compile and land in
        /// the wrong property. For example, passing the month before the year stores the month in
        /// CodigoDuracaoCarteiraAno. Values are kept as given, so a null string stays null, unlike
        /// the empty strings of the parameterless constructor.
        /// </summary>
        public DadosOperacaoSecuritizadora(string textoInstituicaoCustodianteCredito, int codigoSegmentoCreditoVinculado,
                                           string descricaoOutroSegmentoCreditoVinculado, decimal valorAquisicaoCredito,
                                           int codigoDuracaoCarteiraAno, int codigoDuracaoCarteiraMes,
                                           string textoTipoGarantiaCiaSecuritizadora, string textoTipoGarantiaTerceiro,
                                           DateTime dataLoanToValueMedioCarteira, decimal valorIndiceLoanToValueMedioCarteira,
                                           string descricaoTaxaMediaIndexadorCreditoVinculado, int numeroIdentificacaoValorMobiliario,
                                           int numeroIdentificacaoDadosOperacao, string textoAgenteFiduciario, string textoFormaCalculoDuration)
        {
            _textoInstituicaoCustodianteCredito = textoInstituicaoCustodianteCredito;
            _codigoSegmentoCreditoVinculado = codigoSegmentoCreditoVinculado;
            _descricaoOutroSegmentoCreditoVinculado = descricaoOutroSegmentoCreditoVinculado;
            _valorAquisicaoCredito = valorAquisicaoCredito;
            _codigoDuracaoCarteiraAno = codigoDuracaoCarteiraAno;
            _codigoDuracaoCarteiraMes = codigoDuracaoCarteiraMes;
            _textoTipoGarantiaCiaSecuritizadora = textoTipoGarantiaCiaSecuritizadora;
            _textoTipoGarantiaTerceiro = textoTipoGarantiaTerceiro;
            _dataLoanToValueMedioCarteira = dataLoanToValueMedioCarteira;
            _valorIndiceLoanToValueMedioCarteira = valorIndiceLoanToValueMedioCarteira;
            _descricaoTaxaMediaIndexadorCreditoVinculado = descricaoTaxaMediaIndexadorCreditoVinculado;
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _numeroIdentificacaoDadosOperacao = numeroIdentificacaoDadosOperacao;
            _textoAgenteFiduciario = textoAgenteFiduciario;
            _textoFormaCalculoDuration = textoFormaCalculoDuration;            
        }

        #region Propriedades

        public int CodigoDuracaoCarteiraAno
        {
            get { return _codigoDuracaoCarteiraAno; }
            set { _codigoDuracaoCarteiraAno = value; }
        }

        public int CodigoDuracaoCarteiraMes
        {
            get { return _codigoDuracaoCarteiraMes; }
            set { _codigoDuracaoCarteiraMes = value; }
        }

        public int CodigoSegmentoCreditoVinculado
        {
            get { return _codigoSegmentoCreditoVinculado; }
            set { _codigoSegmentoCreditoVinculado = value; }
        }

        public DateTime DataLoanToValueMedioCarteira
        {
            get { return _dataLoanToValueMedioCarteira; }
            set { _dataLoanToValueMedioCarteira = value; }
        }

        public string DescricaoOutroSegmentoCreditoVinculado
        {
            get { return _descricaoOutroSegmentoCreditoVinculado; }
            set { _descricaoOutroSegmentoCreditoVinculado = value; }
        }

        public string DescricaoTaxaMediaIndexadorCreditoVinculado
        {
            get { return _descricaoTaxaMediaIndexadorCreditoVinculado; }
            set { _descricaoTaxaMediaIndexadorCreditoVinculado = value; }
        }

        public int NumeroIdentificacaoDadosOperacao
        {
            get { return _numeroIdentificacaoDadosOperacao; }
            set { _numeroIdentificacaoDadosOperacao = value; }
        }

        public string TextoAgenteFiduciario
        {
            get { return _textoAgenteFiduciario; }
            set { _textoAgenteFiduciario = value; }
        }

        public string TextoFormaCalculoDuration
        {
            get { return _textoFormaCalculoDuration; }
            set { _textoFormaCalculoDuration = value; }
        }

        public string TextoInstituicaoCustodianteCredito
        {
            get { return _textoInstituicaoCustodianteCredito; }
            set { _textoInstituicaoCustodianteCredito = value; }
        }

        public string TextoTipoGarantiaCiaSecuritizadora
        {
            get { return _textoTipoGarantiaCiaSecuritizadora; }
            set { _textoTipoGarantiaCiaSecuritizadora = value; }
        }

        public string TextoTipoGarantiaTerceiro
        {
            get { return _textoTipoGarantiaTerceiro; }
            set { _textoTipoGarantiaTerceiro = value; }
        }

        public decimal ValorAquisicaoCredito
        {
            get { return _valorAquisicaoCredito; }
            set { _valorAquisicaoCredito = value; }
        }

        public decimal ValorIndiceLoanToValueMedioCarteira
        {
            get { return _valorIndiceLoanToValueMedioCarteira; }
            set { _valorIndiceLoanToValueMedioCarteira = value; }
        }
        
        /// <summary>
        /// ValorMobiliarioSecuritizadora declares an identifier with the same name. None of these
        /// classes copies one into the other, so whoever builds this object must set it.
        /// </summary>
        public int NumeroIdentificacaoValorMobiliario
        {
            get { return _numeroIdentificacaoValorMobiliario; }
            set { _numeroIdentificacaoValorMobiliario = value; }
        }


        #endregion
    }
}
