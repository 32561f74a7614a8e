namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe responsável por Representar as informações de um espelho de uma demonstração financeira
    /// </summary>
    public class InfoFinaDFinEspelho
    {
        #region Contrutores
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public InfoFinaDFinEspelho()
        {
            // The default constructor fills only the account and flag fields; every column value
            // and every type or version code stays null until it is set.
            this._codigoConta = "";
            this._descricao = "";
            this._indicadorContaFixa = false;
            // The decimal flag is stored only as a boolean; nothing in this class formats the
            // column strings by it.
            this._indicadorDecimal = false;
            this._indicadorValidacaoNivel = false;
            // The document sequence number is a string here, so comparing it with a numeric key
            // needs an explicit conversion.
            this._numeroSequencialDocumento = string.Empty;

        }
        /// <summary>
        /// Construtor com parametros
        /// </summary>
        /// <param name="codigoConta">codigoConta</param>
        /// <param name="descricao">descricao</param>
        /// <param name="indicadorContaFixa">indicadorContaFixa</param>
        /// <param name="indicadorDecimal">indicadorDecimal</param>
        /// <param name="indicadorValidacaoNivel">indicadorValidacaoNivel</param>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento</param>
        public InfoFinaDFinEspelho(string codigoConta, string descricao, bool indicadorContaFixa, bool indicadorDecimal, bool indicadorValidacaoNivel, string numeroSequencialDocumento)
        {
            // Arguments are stored as given; the column values and the remaining codes are not
            // parameters and stay null after this constructor too.
            this._codigoConta = codigoConta;
            this._descricao = descricao;
            this._indicadorContaFixa = indicadorContaFixa;
            this._indicadorDecimal = indicadorDecimal;
            this._indicadorValidacaoNivel = indicadorValidacaoNivel;
            this._numeroSequencialDocumento = numeroSequencialDocumento;
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Representa o codigo da conta
        /// </summary>
        public string CodigoConta
        {
            get { return _codigoConta; }
            set { _codigoConta = value; }
        }
        /// <summary>
        /// Representa a descricao
        /// </summary>
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        /// <summary>
        /// Representa se indica contas fixas ou customizadas
        /// </summary>
        public bool IndicadorContaFixa
        {
            get { return _indicadorContaFixa; }
            set { _indicadorContaFixa = value; }
        }
        /// <summary>
        /// Representa o indicador de casa decimais
        /// </summary>
        public bool IndicadorDecimal
        {
            get { return _indicadorDecimal; }
            set { _indicadorDecimal = value; }
        }
        /// <summary>
        /// Representa o indicador de validacao nivel
        /// </summary>
        public bool IndicadorValidacaoNivel
        {
            get { return _indicadorValidacaoNivel; }
            set { _indicadorValidacaoNivel = value; }
        }
        /// <summary>
        /// Representa o numero seqüenecial do documento
        /// </summary>
        public string NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        /// <summary>
        /// Valor da Coluna 1
        /// </summary>
        public string ValorColuna1
        {
            // Column values are kept as text rather than decimal, so parsing and the number of
            // decimal places are left to whoever fills or reads them.
            get { return _valorColuna1; }
            set { _valorColuna1 = value; }
        }
        /// <summary>
        /// Valor da Coluna 2
        /// </summary>
        public string ValorColuna2
        {
            get { return _valorColuna2; }
            set { _valorColuna2 = value; }
        }
        /// <summary>
        /// Valor da Coluna 3
        /// </summary>
        public string ValorColuna3
        {
            get { return _valorColuna3; }
            set { _valorColuna3 = value; }
        }
        /// <summary>
        /// Valor da Coluna 4
        /// </summary>
        public string ValorColuna4
        {
            get { return _valorColuna4; }
            set { _valorColuna4 = value; }
        }
        /// <summary>
        /// Valor da Coluna 5
        /// </summary>
        public string ValorColuna5
        {
            get { return _valorColuna5; }
            set { _valorColuna5 = value; }
        }
        /// <summary>
        /// Valor da Coluna 6
        /// </summary>
        public string ValorColuna6
        {
            get { return _valorColuna6; }
            set { _valorColuna6 = value; }
        }
        /// <summary>
        /// Valor da Coluna 7
        /// </summary>
        public string ValorColuna7
        {
            get { return _valorColuna7; }
            set { _valorColuna7 = value; }
        }
        /// <summary>
        /// Valor da Coluna 8
        /// </summary>
        public string ValorColuna8
        {
            get { return _valorColuna8; }
            set { _valorColuna8 = value; }
        }
        /// <summary>
        /// Valor da Coluna 9
        /// </summary>
        public string ValorColuna9
        {
            get { return _valorColuna9; }
            set { _valorColuna9 = value; }
        }
        /// <summary>
        /// Valor da Coluna 10
        /// </summary>
        public string ValorColuna10
        {
            get { return _valorColuna10; }
            set { _valorColuna10 = value; }
        }
        /// <summary>
        /// Valor da Coluna 11
        /// </summary>
        public string ValorColuna11
        {
            get { return _valorColuna11; }
            set { _valorColuna11 = value; }
        }
        /// <summary>
        /// Valor da Coluna 12
        /// </summary>
        public string ValorColuna12
        {
            get { return _valorColuna12; }
            set { _valorColuna12 = value; }
        }

        /// <summary>
        /// Representa o codigo do identificado de informacao financeira
        /// </summary>
        public string NumeroIdentificadorInfoFinaDFin
        {
            // Unlike the int identifier on the value entities, this identifier is a string, so
            // matching the two needs a conversion.
            get { return _numeroIdentificadorInfoFinaDFin; }
            set { _numeroIdentificadorInfoFinaDFin = value; }
        }
        /// <summary>
        /// Tipo de Empresa
        /// </summary>
        public string CodigoTipoEmpresa
        {
            get { return _codigoTipoEmpresa; }
            set { _codigoTipoEmpresa = value; }
        }
        /// <summary>
        /// Tipo de Documento
        /// </summary>
        public string CodigoTipoDocumento
        {
            get { return _codigoTipoDocumento; }
            set { _codigoTipoDocumento = value; }
        }
        /// <summary>
        /// Tipo de Demosntracao Financeira
        /// </summary>
        public string CodigoTipoDemonstracaoFinanceira
        {
            get { return _codigoTipoDemonstracaoFinanceira; }
            set { _codigoTipoDemonstracaoFinanceira = value; }
        }
        /// <summary>
        /// Numero de versão da consulta do plano contas
        /// </summary>
        public string NumeroVersaoPlanoConta
        {
            // The account plan version is kept as text, so version ordering compares as strings
            // unless it is parsed first.
            get { return _numeroVersaoPlanoConta; }
            set { _numeroVersaoPlanoConta = value; }
        }
        /// <summary>
        /// Código Tipo Informaçãão Financeira
        /// </summary>
        public string CodigoTipoInformacaoFinanceira
        {
            get { return _codigoTipoInformacaoFinanceira; }
            set { _codigoTipoInformacaoFinanceira = value; }
        }
        /// <summary>
        /// Numero Identificacao do Periodo
        /// </summary>
        public string NumeroIdentificacaoPeriodo
        {
            get { return _numeroIdentificacaoPeriodo; }
            set { _numeroIdentificacaoPeriodo = value; }
        }
        #endregion

        #region Atributos

        /// <summary>
        /// Every code and identifier field below is a string, and the default constructor never
        /// assigns the ones after the sequence number, so they start null.
        /// </summary>
        private string _numeroIdentificadorInfoFinaDFin;
        private string _numeroSequencialDocumento;
        private string _codigoTipoEmpresa;
        private string _codigoTipoDocumento;
        private string _codigoTipoDemonstracaoFinanceira;
        private string _numeroVersaoPlanoConta;
        private string _codigoTipoInformacaoFinanceira;
        private string _numeroIdentificacaoPeriodo;
        private string _codigoConta;
        private string _descricao;
        private bool _indicadorContaFixa;
        private bool _indicadorDecimal;
        private bool _indicadorValidacaoNivel;

        /// <summary>
        /// There are twelve text columns, one for each of the twelve value slots on the numeric
        /// entity.
        /// </summary>
        private string _valorColuna1;
        private string _valorColuna2;
        private string _valorColuna3;
        private string _valorColuna4;
        private string _valorColuna5;
        private string _valorColuna6;
        private string _valorColuna7;
        private string _valorColuna8;
        private string _valorColuna9;
        private string _valorColuna10;
        private string _valorColuna11;
        private string _valorColuna12;


        #endregion
    }
}
