using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe responsável por representar as informações de uma demonstração financeira 
    /// </summary>
    [Serializable]
    public class InfoFinaDFin
    {
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public InfoFinaDFin()
        {
            // Every field gets an explicit default here, so a fresh instance never holds null for
            // the period, the account plan or the descriptions.
            _numeroIdentificadorInfoFinaDFin = 0;
            // A new empty period and account plan are built eagerly, so code that reads nested
            // members of a default instance does not hit a null reference.
            _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira();
            _planoConta = new PlanoConta();
            // Descriptions start as empty strings rather than null, so callers can concatenate or
            // compare them without a null check.
            _descricaoConta1 = string.Empty; ;
            _descricaoConta2 = string.Empty; ;
            _descricaoConta3 = string.Empty; ;
            // All twelve values start at zero, so a value that was never loaded is the same as a
            // real zero balance.
            _valorConta1 = 0M;
            _valorConta2 = 0M;
            _valorConta3 = 0M;
            _valorConta4 = 0M;
            _valorConta5 = 0M;
            _valorConta6 = 0M;
            _valorConta7 = 0M;
            _valorConta8 = 0M;
            _valorConta9 = 0M;
            _valorConta10 = 0M;
            _valorConta11 = 0M;
            _valorConta12 = 0M;
        }
        /// <summary>
        /// Construtor com parametros
        /// </summary>
        /// <param name="numeroIdentificadorInfoFinaDFin">numeroIdentificadorInfoFinaDFin</param>
        /// <param name="periodoDemonstracaoFinanceira">periodoDemonstracaoFinanceira</param>
        /// <param name="planoConta">planoConta</param>
        /// <param name="descricaoConta1">descricaoConta1</param>
        /// <param name="descricaoConta2">descricaoConta2</param>
        /// <param name="descricaoConta3">descricaoConta3</param>
        /// <param name="valorConta1">valorConta1</param>
        /// <param name="valorConta2">valorConta2</param>
        /// <param name="valorConta3">valorConta3</param>
        /// <param name="valorConta4">valorConta4</param>
        /// <param name="valorConta5">valorConta5</param>
        /// <param name="valorConta6">valorConta6</param>
        /// <param name="valorConta7">valorConta7</param>
        /// <param name="valorConta8">valorConta8</param>
        /// <param name="valorConta9">valorConta9</param>
        /// <param name="valorConta10">valorConta10</param>
        /// <param name="valorConta11">valorConta11</param>
        /// <param name="valorConta12">valorConta12</param>
        public InfoFinaDFin(int numeroIdentificadorInfoFinaDFin, PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira, PlanoConta planoConta, string descricaoConta1, string descricaoConta2, string descricaoConta3, decimal valorConta1, decimal valorConta2, decimal valorConta3, decimal valorConta4, decimal valorConta5, decimal valorConta6, decimal valorConta7, decimal valorConta8, decimal valorConta9, decimal valorConta10, decimal valorConta11, decimal valorConta12)
        {
            // The references passed in are stored as given, with no copy and no null check, so a
            // null period or account plan is kept as null.
            _numeroIdentificadorInfoFinaDFin = numeroIdentificadorInfoFinaDFin;
            _periodoDemonstracaoFinanceira = periodoDemonstracaoFinanceira;
            _planoConta = planoConta;
            _descricaoConta1 = descricaoConta1;
            _descricaoConta2 = descricaoConta2;
            _descricaoConta3 = descricaoConta3;
            _valorConta1 = valorConta1;
            _valorConta2 = valorConta2;
            _valorConta3 = valorConta3;
            _valorConta4 = valorConta4;
            _valorConta5 = valorConta5;
            _valorConta6 = valorConta6;
            _valorConta7 = valorConta7;
            _valorConta8 = valorConta8;
            _valorConta9 = valorConta9;
            _valorConta10 = valorConta10;
            _valorConta11 = valorConta11;
            _valorConta12 = valorConta12;
        }
        // Identificador para essa instância de DadosInformacaoFinanceira,
        // deve ser o mesmo que aparece em nas linhas do planilhao.
        private int _numeroIdentificadorInfoFinaDFin;
        /// <summary>
        /// Referência ao Período da Demonstração Financeira
        /// </summary>
        private PeriodoDemonstracaoFinanceira _periodoDemonstracaoFinanceira;
        /// <summary>
        /// Account plan this row of values belongs to; together with the period and the identifier
        /// it places the twelve values.
        /// </summary>
        private PlanoConta _planoConta;

        /// <summary>
        /// First of three description slots for the account; the constructor that takes arguments
        /// stores them exactly as given, null included.
        /// </summary>
        private string _descricaoConta1;

        /// <summary>
        /// A descricao da Conta para atribuição em outras telas,
        /// caso as descrições previamente carregadas 
        /// não coincidam ou que estejam sendo anexados registros
        /// "a mão". 
        /// </summary>
        private string _descricaoConta2;

        /// <summary>
        /// Third description slot; it has the same defaults and no further rule.
        /// </summary>
        private string _descricaoConta3;

        /// <summary>
        /// Exercício Corrente
        /// </summary>
        private decimal _valorConta1;

        /// <summary>
        /// Exercício Anterior 1
        /// </summary>
        private decimal _valorConta2;

        /// <summary>
        /// Exercício Anterior 2
        /// </summary>
        private decimal _valorConta3;

        /// <summary>
        /// Exercício Anterior 3
        /// </summary>
        private decimal _valorConta4;

        /// <summary>
        /// Exercício Anterior 4
        /// </summary>
        private decimal _valorConta5;

        /// <summary>
        /// The slots from six to twelve carry no documented meaning; they are indexed only by their
        /// position, the same as the earlier five.
        /// </summary>
        private decimal _valorConta6;

        private decimal _valorConta7;

        private decimal _valorConta8;

        private decimal _valorConta9;

        private decimal _valorConta10;

        private decimal _valorConta11;

        private decimal _valorConta12;

        /// <summary>
        /// Representa o numero do identificador da classe
        /// </summary>
        public int NumeroIdentificadorInfoFinaDFin
        {
            // No range or uniqueness check is made here, so keeping identifiers distinct across
            // rows is left to the caller.
            get { return _numeroIdentificadorInfoFinaDFin; }
            set { _numeroIdentificadorInfoFinaDFin = value; }
        }
        /// <summary>
        /// Referência ao Período da Demonstração Financeira
        /// </summary>
        public PeriodoDemonstracaoFinanceira PeriodoDemonstracaoFinanceira
        {
            get { return _periodoDemonstracaoFinanceira; }
            set { _periodoDemonstracaoFinanceira = value; }
        }
        /// <summary>
        /// O Plano de Conta que está relacionado a informação
        /// </summary>
        public PlanoConta PlanoConta
        {
            get { return _planoConta; }
            set { _planoConta = value; }
        }
        /// <summary>
        /// Descrção da Conta 1
        /// </summary>
        public string DescricaoConta1
        {
            get { return _descricaoConta1; }
            set { _descricaoConta1 = value; }
        }
        /// <summary>
        /// Descricão da Conta 2
        /// </summary>
        public string DescricaoConta2
        {
            get { return _descricaoConta2; }
            set { _descricaoConta2 = value; }
        }
        /// <summary>
        /// Descrição da Conta 3
        /// </summary>
        public string DescricaoConta3
        {
            get { return _descricaoConta3; }
            set { _descricaoConta3 = value; }
        }
        /// <summary>
        /// Valor Exercicio 1
        /// </summary>
        public decimal ValorConta1
        {
            // In decimal, the stored value is exact, so sums of the twelve slots do not pick up
            // binary rounding error.
            get { return _valorConta1; }
            set { _valorConta1 = value; }
        }
        /// <summary>
        /// Valor Exercicio 2
        /// </summary>
        public decimal ValorConta2
        {
            get { return _valorConta2; }
            set { _valorConta2 = value; }
        }
        /// <summary>
        /// Valor Exercicio 3
        /// </summary>
        public decimal ValorConta3
        {
            get { return _valorConta3; }
            set { _valorConta3 = value; }
        }
        /// <summary>
        /// Valor Exercicio 4
        /// </summary>
        public decimal ValorConta4
        {
            get { return _valorConta4; }
            set { _valorConta4 = value; }
        }
        /// <summary>
        /// Valor Exercicio 5
        /// </summary>
        public decimal ValorConta5
        {
            get { return _valorConta5; }
            set { _valorConta5 = value; }
        }

        /// <summary>
        /// Valor Exercicio 6
        /// </summary>
        public decimal ValorConta6
        {
            get { return _valorConta6; }
            set { _valorConta6 = value; }
        }
        /// <summary>
        /// Valor Exercicio 7
        /// </summary>
        public decimal ValorConta7
        {
            get { return _valorConta7; }
            set { _valorConta7 = value; }
        }
        /// <summary>
        /// Valor Exercicio 8
        /// </summary>
        public decimal ValorConta8
        {
            get { return _valorConta8; }
            set { _valorConta8 = value; }
        }
        /// <summary>
        /// Valor Exercicio 9
        /// </summary>
        public decimal ValorConta9
        {
            get { return _valorConta9; }
            set { _valorConta9 = value; }
        }
        /// <summary>
        /// Valor Exercicio 10
        /// </summary>
        public decimal ValorConta10
        {
            get { return _valorConta10; }
            set { _valorConta10 = value; }
        }
        /// <summary>
        /// Valor Exercicio 11
        /// </summary>
        public decimal ValorConta11
        {
            get { return _valorConta11; }
            set { _valorConta11 = value; }
        }
        /// <summary>
        /// Valor Exercicio 12
        /// </summary>
        public decimal ValorConta12
        {
            get { return _valorConta12; }
            set { _valorConta12 = value; }
        }
    }
}
