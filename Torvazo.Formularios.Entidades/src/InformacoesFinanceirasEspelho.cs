using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe responsável por representar as informações de um espelho de uma demonstração financeira
    /// </summary>
    public class InformacoesFinanceirasEspelho
    {
        #region Contrutores
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public InformacoesFinanceirasEspelho()
        {
            // Only the text fields get empty strings; the column values stay null.
            _codigoConta = "";
            _descricao = "";
            _indicadorContaFixa = false;
            _indicadorDecimal = false;
            _indicadorValidacaoNivel = false;

            // Formulas default to an empty string; this class never parses them.
            _formulas = string.Empty;
            _numeroSequencialDocumento = string.Empty;
            // The per-year list starts as null rather than empty, so callers must check for null
            // before they loop over it.
            _listInformacoesFinanceirasExercicioSocialEspelho = null;

        }
        /// <summary>
        /// Construtor com parametros
        /// </summary>
        /// <param name="codigoConta">codigoConta</param>
        /// <param name="descricao">descricao</param>
        /// <param name="indicadorContaFixa">indicadorContaFixa</param>
        /// <param name="listInformacoesFinanceirasExercicioSocialEspelho">listInformacoesFinanceirasExercicioSocialEspelho</param>
        /// <param name="indicadorDecimal">indicadorDecimal</param>
        /// <param name="formulas">formulas</param>
        /// <param name="indicadorValidacaoNivel">indicadorValidacaoNivel</param>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento</param>
        public InformacoesFinanceirasEspelho(string codigoConta, string descricao, bool indicadorContaFixa, List<InformacoesFinanceirasExercicioSocialEspelho> listInformacoesFinanceirasExercicioSocialEspelho, bool indicadorDecimal, string formulas, bool indicadorValidacaoNivel, string numeroSequencialDocumento)
        {
            // Arguments are stored as given; the list reference is shared with the caller and not
            // copied.
            _codigoConta = codigoConta;
            _descricao = descricao;
            _indicadorContaFixa = indicadorContaFixa;
            _indicadorDecimal = indicadorDecimal;
            _formulas = formulas;
            _indicadorValidacaoNivel = indicadorValidacaoNivel;
            _numeroSequencialDocumento = numeroSequencialDocumento;
            // Passing null here keeps the same null state the default constructor leaves.
            _listInformacoesFinanceirasExercicioSocialEspelho = listInformacoesFinanceirasExercicioSocialEspelho;

        }
        #endregion

        #region Propredades
        /// <summary>
        /// Representa o código da conta das informações financeiras de um espelho de demonstração financeira de um exercício social
        /// </summary>
        public string CodigoConta
        {
            get { return _codigoConta; }
            set { _codigoConta = value; }
        }
        /// <summary>
        /// Representa o numero sequencial do documento das informações financeiras de um espelho de demonstração financeira de um exercício social
        /// </summary>
        public string NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }
        /// <summary>
        /// Representa a descrição das informações financeiras de um espelho de demonstração financeira de um exercício social
        /// </summary>
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        /// <summary>
        /// Representa o indicador de conta fixa das informações financeiras de um espelho de demonstração financeira de um exercício social
        /// </summary>
        public bool IndicadorContaFixa
        {
            get { return _indicadorContaFixa; }
            set { _indicadorContaFixa = value; }
        }
        /// <summary>
        /// Representa o indicador de casa decimais das informações financeiras de um espelho de demonstração financeira de um exercício social
        /// </summary>
        public bool IndicadorDecimal
        {
            get { return _indicadorDecimal; }
            set { _indicadorDecimal = value; }
        }
        /// <summary>
        /// Representa as formulas das informações financeiras de um espelho de demonstração financeira de um exercício social
        /// </summary>
        public string Formulas
        {
            get { return _formulas; }
            set { _formulas = value; }
        }
        /// <summary>
        /// Representa o indicador de validação de nível das informações financeiras de um espelho de demonstração financeira de um exercício social
        /// </summary>
        public bool IndicadorValidacaoNivel
        {
            get { return _indicadorValidacaoNivel; }
            set { _indicadorValidacaoNivel = value; }
        }
        /// <summary>
        /// Representa a lista de informações financeiras de um espelho de demonstração financeira de um exercício social
        /// </summary>
        public List<InformacoesFinanceirasExercicioSocialEspelho> ListInformacoesFinanceirasExercicioSocialEspelho
        {
            // The value may be null, both after default construction and after a null is passed
            // in.
            get { return _listInformacoesFinanceirasExercicioSocialEspelho; }
            set { _listInformacoesFinanceirasExercicioSocialEspelho = value; }
        }
        /// <summary>
        /// Valor da Conta na Coluna 1
        /// </summary>
        public string ValorColuna1
        {
            // Only ten text columns exist here, against twelve on the other mirror row, so mapping
            // between the two drops columns eleven and twelve.
            get { return _valorColuna1; }
            set { _valorColuna1 = value; }
        }
        /// <summary>
        /// Valor da Conta na Coluna 2
        /// </summary>
        public string ValorColuna2
        {
            get { return _valorColuna2; }
            set { _valorColuna2 = value; }
        }

        /// <summary>
        /// Valor da Conta na Coluna 3
        /// </summary>
        public string ValorColuna3
        {
            get { return _valorColuna3; }
            set { _valorColuna3 = value; }
        }
        /// <summary>
        /// Valor da Conta na Coluna 4
        /// </summary>
        public string ValorColuna4
        {
            get { return _valorColuna4; }
            set { _valorColuna4 = value; }
        }
        /// <summary>
        /// Valor da Conta na Coluna 5
        /// </summary>
        public string ValorColuna5
        {
            get { return _valorColuna5; }
            set { _valorColuna5 = value; }
        }
        /// <summary>
        /// Valor da Conta na Coluna 6
        /// </summary>
        public string ValorColuna6
        {
            get { return _valorColuna6; }
            set { _valorColuna6 = value; }
        }
        /// <summary>
        /// Valor da Conta na Coluna 7
        /// </summary>
        public string ValorColuna7
        {
            get { return _valorColuna7; }
            set { _valorColuna7 = value; }
        }
        /// <summary>
        /// Valor da Conta na Coluna 8
        /// </summary>
        public string ValorColuna8
        {
            get { return _valorColuna8; }
            set { _valorColuna8 = value; }
        }
        /// <summary>
        /// Valor da Conta na Coluna 9
        /// </summary>
        public string ValorColuna9
        {
            get { return _valorColuna9; }
            set { _valorColuna9 = value; }
        }
        /// <summary>
        /// Valor da Conta na Coluna 10
        /// </summary>
        public string ValorColuna10
        {
            get { return _valorColuna10; }
            set { _valorColuna10 = value; }
        }

        #endregion

        #region Atributos

        private string _codigoConta;
        private string _numeroSequencialDocumento;
        private string _descricao;
        private string _formulas;
        private bool _indicadorContaFixa;
        private bool _indicadorDecimal;
        private bool _indicadorValidacaoNivel;
        /// <summary>
        /// The per-year list is kept by reference and may be null.
        /// </summary>
        private List<InformacoesFinanceirasExercicioSocialEspelho> _listInformacoesFinanceirasExercicioSocialEspelho;
        /// <summary>
        /// All ten column strings are left unassigned by both constructors, so they start null.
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

        #endregion
    }
}
