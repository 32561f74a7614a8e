/*
 * Holds account data entirely as text: identifiers, codes, NumeroVersaoPlanoConta,
 * NumeroIdentificacaoPeriodo and twelve column values ValorColuna1 to ValorColuna12 are all
 * strings. They sit beside CodigoConta, Descricao and three bool flags. By contrast,
 * InfoFinaDfinSecAuxiliar keeps int codes and decimal values. Nothing here converts between text
 * and numbers, so formatting and parsing belong to whoever fills or reads the object. Both
 * constructors set only the same six members, leaving the rest null until assigned.
 */
namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// This class has no [Serializable] attribute, unlike the other entities in this namespace, so
    /// formatters that require it, such as BinaryFormatter, reject instances of it and of any
    /// serializable object that references one.
    /// </summary>
    public class InfoFinaDfinSecAuxiliarEspelho
    {

        #region Atributos

        /// <summary>
        /// NumeroIdentificadorInfoFinaDfinSecAuxiliar
        /// </summary>
        private string _numeroIdentificadorInfoFinaDfinSecAuxiliar;

        /// <summary>
        /// NumeroSequencialDocumento
        /// </summary>
        private string _numeroSequencialDocumento;

        /// <summary>
        /// NumeroIdentificacaoValorMobiliario
        /// </summary>
        private string _numeroIdentificacaoValorMobiliario;

        /// <summary>
        /// CodigoTipoEmpresa
        /// </summary>
        private string _codigoTipoEmpresa;

        /// <summary>
        /// CodigoTipoDocumento
        /// </summary>
        private string _codigoTipoDocumento;

        /// <summary>
        /// CodigoTipoDemonstracaoFinanceira
        /// </summary>
        private string _codigoTipoDemonstracaoFinanceira;

        /// <summary>
        /// NumeroVersaoPlanoConta
        /// </summary>
        private string _numeroVersaoPlanoConta;

        /// <summary>
        /// CodigoTipoInformacaoFinanceira
        /// </summary>
        private string _codigoTipoInformacaoFinanceira;

        /// <summary>
        /// NumeroIdentificacaoPeriodo
        /// </summary>
        private string _numeroIdentificacaoPeriodo;

        /// <summary>
        /// CodigoConta
        /// </summary>
        private string _codigoConta;

        /// <summary>
        /// Descricao
        /// </summary>
        private string _descricao;

        /// <summary>
        /// IndicadorContaFixa
        /// </summary>
        private bool _indicadorContaFixa;

        /// <summary>
        /// IndicadorDecimal
        /// </summary>
        private bool _indicadorDecimal;

        /// <summary>
        /// IndicadorValidacaoNivel
        /// </summary>
        private bool _indicadorValidacaoNivel;

        /// <summary>
        /// ValorColuna1
        /// </summary>
        private string _valorColuna1;

        /// <summary>
        /// ValorColuna2
        /// </summary>
        private string _valorColuna2;

        /// <summary>
        /// ValorColuna3
        /// </summary>
        private string _valorColuna3;

        /// <summary>
        /// ValorColuna4
        /// </summary>
        private string _valorColuna4;

        /// <summary>
        /// ValorColuna5
        /// </summary>
        private string _valorColuna5;

        /// <summary>
        /// ValorColuna6
        /// </summary>
        private string _valorColuna6;

        /// <summary>
        /// ValorColuna7
        /// </summary>
        private string _valorColuna7;

        /// <summary>
        /// ValorColuna8
        /// </summary>
        private string _valorColuna8;

        /// <summary>
        /// ValorColuna9
        /// </summary>
        private string _valorColuna9;

        /// <summary>
        /// ValorColuna10
        /// </summary>
        private string _valorColuna10;

        /// <summary>
        /// ValorColuna11
        /// </summary>
        private string _valorColuna11;

        /// <summary>
        /// ValorColuna12
        /// </summary>
        private string _valorColuna12;

        #endregion

        #region Construtores

        /// <summary>
        /// Parameterless constructor: only the account code, description, the three flags and
        /// NumeroSequencialDocumento get values. The twelve ValorColuna fields and the other
        /// identifier and code strings stay null, so readers must allow for null and not just empty
        /// strings.
        /// </summary>
        public InfoFinaDfinSecAuxiliarEspelho()
        {
            _codigoConta = "";
            _descricao = "";
            // The flags are set to false explicitly, which is also the default for bool fields, so
            // these three lines do not change behaviour on their own.
            _indicadorContaFixa = false;
            _indicadorDecimal = false;
            _indicadorValidacaoNivel = false;
            _numeroSequencialDocumento = string.Empty;
        }

        /// <summary>
        /// Fills exactly the same six members as the parameterless constructor and nothing else, so
        /// the column values and remaining identifiers must be set through properties afterwards.
        /// </summary>
        public InfoFinaDfinSecAuxiliarEspelho(string codigoConta, string descricao, bool indicadorContaFixa, bool indicadorDecimal, bool indicadorValidacaoNivel, string numeroSequencialDocumento)
        {
            // Arguments are stored as passed, so a null codigoConta or descricao stays null here
            // instead of the empty string the parameterless constructor uses.
            _codigoConta = codigoConta;
            _descricao = descricao;
            _indicadorContaFixa = indicadorContaFixa;
            _indicadorDecimal = indicadorDecimal;
            // Three bool parameters sit next to each other, so the order at the call site decides
            // which flag each true or false sets.
            _indicadorValidacaoNivel = indicadorValidacaoNivel;
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// CodigoConta
        /// </summary>
        public string CodigoConta
        {
            // Pass-through accessors with no trimming or format check; the stored text is returned
            // unchanged.
            get { return _codigoConta; }
            set { _codigoConta = value; }
        }

        /// <summary>
        /// Descricao
        /// </summary>
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        /// <summary>
        /// IndicadorContaFixa
        /// </summary>
        public bool IndicadorContaFixa
        {
            get { return _indicadorContaFixa; }
            set { _indicadorContaFixa = value; }
        }

        /// <summary>
        /// IndicadorDecimal
        /// </summary>
        public bool IndicadorDecimal
        {
            get { return _indicadorDecimal; }
            set { _indicadorDecimal = value; }
        }

        /// <summary>
        /// IndicadorValidacaoNivel
        /// </summary>
        public bool IndicadorValidacaoNivel
        {
            get { return _indicadorValidacaoNivel; }
            set { _indicadorValidacaoNivel = value; }
        }

        /// <summary>
        /// NumeroSequencialDocumento
        /// </summary>
        public string NumeroSequencialDocumento
        {
            // NumeroSequencialDocumento is text here, whereas Validacao stores a member of the
            // same name as long, so moving the value between them needs a parse or format step
            // outside both classes.
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        /// <summary>
        /// NumeroIdentificacaoValorMobiliario
        /// </summary>
        public string NumeroIdentificacaoValorMobiliario
        {
            // Neither constructor sets this, so it reads null until assigned.
            get { return _numeroIdentificacaoValorMobiliario; }
            set { _numeroIdentificacaoValorMobiliario = value; }
        }

        /// <summary>
        /// ValorColuna1
        /// </summary>
        public string ValorColuna1
        {
            // ValorColuna1 through ValorColuna12 hold column values as strings with no numeric
            // check. A value such as "1.234,56" is stored verbatim, and turning it into a number
            // depends on the culture the caller's parser uses.
            get { return _valorColuna1; }
            set { _valorColuna1 = value; }
        }

        /// <summary>
        /// ValorColuna2
        /// </summary>
        public string ValorColuna2
        {
            get { return _valorColuna2; }
            set { _valorColuna2 = value; }
        }

        /// <summary>
        /// ValorColuna3
        /// </summary>
        public string ValorColuna3
        {
            get { return _valorColuna3; }
            set { _valorColuna3 = value; }
        }

        /// <summary>
        /// ValorColuna4
        /// </summary>
        public string ValorColuna4
        {
            get { return _valorColuna4; }
            set { _valorColuna4 = value; }
        }

        /// <summary>
        /// ValorColuna5
        /// </summary>
        public string ValorColuna5
        {
            get { return _valorColuna5; }
            set { _valorColuna5 = value; }
        }

        /// <summary>
        /// ValorColuna6
        /// </summary>
        public string ValorColuna6
        {
            get { return _valorColuna6; }
            set { _valorColuna6 = value; }
        }

        /// <summary>
        /// ValorColuna7
        /// </summary>
        public string ValorColuna7
        {
            get { return _valorColuna7; }
            set { _valorColuna7 = value; }
        }

        /// <summary>
        /// ValorColuna8
        /// </summary>
        public string ValorColuna8
        {
            get { return _valorColuna8; }
            set { _valorColuna8 = value; }
        }

        /// <summary>
        /// ValorColuna9
        /// </summary>
        public string ValorColuna9
        {
            get { return _valorColuna9; }
            set { _valorColuna9 = value; }
        }

        /// <summary>
        /// ValorColuna10
        /// </summary>
        public string ValorColuna10
        {
            get { return _valorColuna10; }
            set { _valorColuna10 = value; }
        }

        /// <summary>
        /// ValorColuna11
        /// </summary>
        public string ValorColuna11
        {
            get { return _valorColuna11; }
            set { _valorColuna11 = value; }
        }

        /// <summary>
        /// ValorColuna12
        /// </summary>
        public string ValorColuna12
        {
            // ValorColuna12 is the last column slot; the count of twelve matches the decimal slots
            // of InfoFinaDfinSecAuxiliar, but nothing here links the two classes.
            get { return _valorColuna12; }
            set { _valorColuna12 = value; }
        }

        /// <summary>
        /// NumeroIdentificadorInfoFinaDfinSecAuxiliar
        /// </summary>
        public string NumeroIdentificadorInfoFinaDfinSecAuxiliar
        {
            // Also left null by both constructors; it is a string here even though the identifier
            // in InfoFinaDfinSecAuxiliar is an int.
            get { return _numeroIdentificadorInfoFinaDfinSecAuxiliar; }
            set { _numeroIdentificadorInfoFinaDfinSecAuxiliar = value; }
        }

        /// <summary>
        /// CodigoTipoEmpresa
        /// </summary>
        public string CodigoTipoEmpresa
        {
            // CodigoTipoEmpresa, CodigoTipoDocumento and the code properties below are strings
            // that no constructor sets, so each starts null.
            get { return _codigoTipoEmpresa; }
            set { _codigoTipoEmpresa = value; }
        }

        /// <summary>
        /// CodigoTipoDocumento
        /// </summary>
        public string CodigoTipoDocumento
        {
            get { return _codigoTipoDocumento; }
            set { _codigoTipoDocumento = value; }
        }

        /// <summary>
        /// CodigoTipoDemonstracaoFinanceira
        /// </summary>
        public string CodigoTipoDemonstracaoFinanceira
        {
            get { return _codigoTipoDemonstracaoFinanceira; }
            set { _codigoTipoDemonstracaoFinanceira = value; }
        }

        /// <summary>
        /// NumeroVersaoPlanoConta
        /// </summary>
        public string NumeroVersaoPlanoConta
        {
            get { return _numeroVersaoPlanoConta; }
            set { _numeroVersaoPlanoConta = value; }
        }

        /// <summary>
        /// CodigoTipoInformacaoFinanceira
        /// </summary>
        public string CodigoTipoInformacaoFinanceira
        {
            get { return _codigoTipoInformacaoFinanceira; }
            set { _codigoTipoInformacaoFinanceira = value; }
        }

        /// <summary>
        /// NumeroIdentificacaoPeriodo
        /// </summary>
        public string NumeroIdentificacaoPeriodo
        {
            // NumeroIdentificacaoPeriodo is text, so sorting or comparing by it is a string
            // comparison in which "10" comes before "9".
            get { return _numeroIdentificacaoPeriodo; }
            set { _numeroIdentificacaoPeriodo = value; }
        }

        #endregion      
    }
}
