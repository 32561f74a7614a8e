/*
 * Holds one record of values in private fields behind get/set properties, adding them to the
 * fields inherited from ArquivoImportacaoSecuritizadora. None of the fields has an initializer, so
 * until assigned the three int codes read 0 and every string property reads null rather than an
 * empty string, unlike most fields of the base class. Setters store values unchanged, with no
 * parsing, trimming or range checks, so amounts, dates and ratios stay as the exact text assigned.
 * Several values come in pairs of an int code and a string, and the two halves of a pair are
 * independent fields that callers must keep consistent themselves.
 */
namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Derives from ArquivoImportacaoSecuritizadora; a reference of the base type can hold an
    /// instance, but the properties declared here are reachable only through a reference of this
    /// type or a cast to it.
    /// </summary>
    public class ArquivoImportacaoDadosOperacao:ArquivoImportacaoSecuritizadora
    {
        /// <summary>
        /// Starts at 0 through the default for int; nothing here distinguishes a 0 that was set
        /// explicitly from a 0 that was never set.
        /// </summary>
        private int _codigoDuracaoCarteiraAno;
        private int _codigoDuracaoCarteiraMes;
        /// <summary>
        /// Paired by name with _segmentoCreditoVinculado; assigning one leaves the other as it was.
        /// </summary>
        private int _codigoSegmentoCreditoVinculado;
        /// <summary>
        /// Starts as null, so code reading DuracaoCarteiraAno before it is set must expect null,
        /// not an empty string.
        /// </summary>
        private string _duracaoCarteiraAno;
        private string _duracaoCarteiraMes;
        private string _segmentoCreditoVinculado;
        /// <summary>
        /// Held as text: no date parsing or format check happens here, so any string, including an
        /// empty one or null, is accepted.
        /// </summary>
        private string _dataLoanToValueMedioCarteira;
        /// <summary>
        /// Stored without regard to CodigoSegmentoCreditoVinculado or SegmentoCreditoVinculado;
        /// nothing here clears or requires it based on those values.
        /// </summary>
        private string _descricaoOutroSegmentoCreditoVinculado;
        private string _descricaoTaxaMediaIndexadorCreditoVinculado;
        private string _textoAgenteFiduciario;
        private string _textoFormaCalculoDuration;
        private string _textoInstituicaoCustodianteCredito;
        private string _textoTipoGarantiaCiaSecuritizadora;
        private string _textoTipoGarantiaTerceiro;
        /// <summary>
        /// Amount kept as a string, so its decimal separator and number format are whatever the
        /// assigning code supplied.
        /// </summary>
        private string _valorAquisicaoCredito;
        private string _valorIndiceLoanToValueMedioCarteira;
        /// <summary>
        /// First of five numbered fields with the same shape; they are separate members rather than
        /// a collection, so a sixth value would need a new field and property.
        /// </summary>
        private string _valorDevedorCoobrigado1;
        private string _valorDevedorCoobrigado2;
        private string _valorDevedorCoobrigado3;
        private string _valorDevedorCoobrigado4;
        private string _valorDevedorCoobrigado5;

        /// <summary>
        /// CodigoDuracaoCarteiraAno
        /// </summary>
        public int CodigoDuracaoCarteiraAno
        {
            get { return _codigoDuracaoCarteiraAno; }
            set { _codigoDuracaoCarteiraAno = value; }
        }// CodigoDuracaoCarteiraAno

        /// <summary>
        /// CodigoDuracaoCarteiraMes
        /// </summary>
        public int CodigoDuracaoCarteiraMes
        {
            get { return _codigoDuracaoCarteiraMes; }
            set { _codigoDuracaoCarteiraMes = value; }
        }// CodigoDuracaoCarteiraMes

        /// <summary>
        /// CodigoSegmentoCreditoVinculado
        /// </summary>
        public int CodigoSegmentoCreditoVinculado
        {
            get { return _codigoSegmentoCreditoVinculado; }
            set { _codigoSegmentoCreditoVinculado = value; }
        }// CodigoSegmentoCreditoVinculado

        /// <summary>
        /// DuracaoCarteiraAno
        /// </summary>
        public string DuracaoCarteiraAno
        {
            get { return _duracaoCarteiraAno; }
            set { _duracaoCarteiraAno = value; }
        }// DuracaoCarteiraAno

        /// <summary>
        /// DuracaoCarteiraMes.
        /// </summary>
        public string DuracaoCarteiraMes
        {
            get { return _duracaoCarteiraMes; }
            set { _duracaoCarteiraMes = value; }
        }// DuracaoCarteiraMes

        /// <summary>
        /// SegmentoCreditoVinculado.
        /// </summary>
        public string SegmentoCreditoVinculado
        {
            get { return _segmentoCreditoVinculado; }
            set { _segmentoCreditoVinculado = value; }
        }// SegmentoCreditoVinculado

        /// <summary>
        /// DataLoanToValueMedioCarteira.
        /// </summary>
        public string DataLoanToValueMedioCarteira
        {
            // Returns the text as stored; callers that need a date must parse it themselves and
            // handle null or empty input.
            get { return _dataLoanToValueMedioCarteira; }
            set { _dataLoanToValueMedioCarteira = value; }
        }// DataLoanToValueMedioCarteira

        /// <summary>
        /// OutroSegmentoCreditoVinculado.
        /// </summary>
        public string DescricaoOutroSegmentoCreditoVinculado
        {
            get { return _descricaoOutroSegmentoCreditoVinculado; }
            set { _descricaoOutroSegmentoCreditoVinculado = value; }
        }// OutroSegmentoCreditoVinculado

        /// <summary>
        /// TaxaMediaIndexadorCreditoVinculado.
        /// </summary>
        public string DescricaoTaxaMediaIndexadorCreditoVinculado
        {
            get { return _descricaoTaxaMediaIndexadorCreditoVinculado; }
            set { _descricaoTaxaMediaIndexadorCreditoVinculado = value; }
        }// TaxaMediaIndexadorCreditoVinculado

        /// <summary>
        /// AgenteFiduciario.
        /// </summary>
        public string TextoAgenteFiduciario
        {
            get { return _textoAgenteFiduciario; }
            set { _textoAgenteFiduciario = value; }
        }// AgenteFiduciario

        /// <summary>
        /// FormaCalculoDuration.
        /// </summary>
        public string TextoFormaCalculoDuration
        {
            get { return _textoFormaCalculoDuration; }
            set { _textoFormaCalculoDuration = value; }
        }// FormaCalculoDuration

        /// <summary>
        /// InstituicaoCustodianteCredito.
        /// </summary>
        public string TextoInstituicaoCustodianteCredito
        {
            get { return _textoInstituicaoCustodianteCredito; }
            set { _textoInstituicaoCustodianteCredito = value; }
        }// InstituicaoCustodianteCredito

        /// <summary>
        /// TipoGarantiaCiaSecuritizadora.
        /// </summary>
        public string TextoTipoGarantiaCiaSecuritizadora
        {
            get { return _textoTipoGarantiaCiaSecuritizadora; }
            set { _textoTipoGarantiaCiaSecuritizadora = value; }
        }// TipoGarantiaCiaSecuritizadora

        /// <summary>
        /// TipoGarantiaTerceiro.
        /// </summary>
        public string TextoTipoGarantiaTerceiro
        {
            get { return _textoTipoGarantiaTerceiro; }
            set { _textoTipoGarantiaTerceiro = value; }
        }// TipoGarantiaTerceiro

        /// <summary>
        /// AquisicaoCredito.
        /// </summary>
        public string ValorAquisicaoCredito
        {
            get { return _valorAquisicaoCredito; }
            set { _valorAquisicaoCredito = value; }
        }// AquisicaoCredito

        /// <summary>
        /// IndiceLoanToValueMedioCarteira.
        /// </summary>
        public string ValorIndiceLoanToValueMedioCarteira
        {
            get { return _valorIndiceLoanToValueMedioCarteira; }
            set { _valorIndiceLoanToValueMedioCarteira = value; }
        }// IndiceLoanToValueMedioCarteira

        /// <summary>
        /// DevedorCoobrigado1
        /// </summary>
        public string ValorDevedorCoobrigado1
        {
            // Returns null until assigned; the five ValorDevedorCoobrigado properties are read and
            // written independently, with no order or count enforced between them.
            get { return _valorDevedorCoobrigado1; }
            set { _valorDevedorCoobrigado1 = value; }
        }// DevedorCoobrigado1

        /// <summary>
        /// DevedorCoobrigado2
        /// </summary>
        public string ValorDevedorCoobrigado2
        {
            get { return _valorDevedorCoobrigado2; }
            set { _valorDevedorCoobrigado2 = value; }
        }// DevedorCoobrigado2

        /// <summary>
        /// DevedorCoobrigado3
        /// </summary>
        public string ValorDevedorCoobrigado3
        {
            get { return _valorDevedorCoobrigado3; }
            set { _valorDevedorCoobrigado3 = value; }
        }// DevedorCoobrigado3

        /// <summary>
        /// DevedorCoobrigado4
        /// </summary>
        public string ValorDevedorCoobrigado4
        {
            get { return _valorDevedorCoobrigado4; }
            set { _valorDevedorCoobrigado4 = value; }
        }// DevedorCoobrigado4

        /// <summary>
        /// DevedorCoobrigado5
        /// </summary>
        public string ValorDevedorCoobrigado5
        {
            get { return _valorDevedorCoobrigado5; }
            set { _valorDevedorCoobrigado5 = value; }
        }// DevedorCoobrigado5
    }// ArquivoImportacaoDadosOperacao
}// Torvazo.Formularios.Entidades
