using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe responsável por representar as colunas de uma demonstração financeira
    /// </summary>
    [Serializable]
    public class ColunasInformacaoFinanceiraDemonstracaoFinanceira
    {
        #region Construtores
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public ColunasInformacaoFinanceiraDemonstracaoFinanceira()
        {
            // Building a new row here gives that row its own empty column list, but it does not
            // link back to this column.
            _informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();
            _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira();
            // Int32.MinValue marks a column identifier that was never set, as distinct from a real
            // identifier of zero.
            _numeroIdentificacaoColuna = Int32.MinValue;
            // Decimal.MinValue marks a value that was never set, so code that sums columns must
            // skip it or the total goes to the decimal minimum.
            _valorConta = Decimal.MinValue;
            _descricaoColunaGrid = string.Empty;
        }

        /// <summary>
        /// Construtor com parametros
        /// </summary>
        /// <param name="informacaoFinanceiraDemonstracaoFinanceira">informacaoFinanceiraDemonstracaoFinanceira</param>
        /// <param name="periodoDemonstracaoFinanceira">periodoDemonstracaoFinanceira</param>
        /// <param name="numeroIdentificacaoColuna">numeroIdentificacaoColuna</param>
        /// <param name="valorConta">valorConta</param>
        /// <param name="descricaoColunaGrid">descricaoColunaGrid</param>
        public ColunasInformacaoFinanceiraDemonstracaoFinanceira(InformacaoFinanceiraDemonstracaoFinanceira informacaoFinanceiraDemonstracaoFinanceira, PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira, int numeroIdentificacaoColuna, decimal valorConta, string descricaoColunaGrid)
        {
            // References are stored as given, and the row passed in does not get this column added
            // to its list automatically.
            _informacaoFinanceiraDemonstracaoFinanceira = informacaoFinanceiraDemonstracaoFinanceira;
            this._periodoDemonstracaoFinanceira = periodoDemonstracaoFinanceira;
            _numeroIdentificacaoColuna = numeroIdentificacaoColuna;
            _valorConta = valorConta;
            _descricaoColunaGrid = descricaoColunaGrid;
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Representa as informações financeiras da demonstracao financeira
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceira InformacaoFinanceiraDemonstracaoFinanceira
        {
            get { return _informacaoFinanceiraDemonstracaoFinanceira; }
            set { _informacaoFinanceiraDemonstracaoFinanceira = value; }
        }
        /// <summary>
        /// Representa o periodo da demonstracao financeira
        /// </summary>
        public PeriodoDemonstracaoFinanceira PeriodoDemonstracaoFinanceira
        {
            get { return _periodoDemonstracaoFinanceira; }
            set { _periodoDemonstracaoFinanceira = value; }
        }
        /// <summary>
        /// Representa o numero de identificacao da coluna
        /// </summary>
        public int NumeroIdentificacaoColuna
        {
            get { return _numeroIdentificacaoColuna; }
            set { _numeroIdentificacaoColuna = value; }
        }
        /// <summary>
        /// Representa o valor da conta
        /// </summary>
        public decimal ValorConta
        {
            // When this is read, check it against Decimal.MinValue before using it as an amount.
            get { return _valorConta; }
            set { _valorConta = value; }
        }
        /// <summary>
        /// Representa a descricao da grid da coluna
        /// </summary>
        public string DescricaoColunaGrid
        {
            get { return _descricaoColunaGrid; }
            set { _descricaoColunaGrid = value; }
        }

        #endregion

        #region Atributos
        /// <summary>
        /// Representa as informações financeiras da demonstracao financeira
        /// </summary>
        private InformacaoFinanceiraDemonstracaoFinanceira _informacaoFinanceiraDemonstracaoFinanceira;
        /// <summary>
        /// Representa o periodo da demonstracao financeira
        /// </summary>
        private PeriodoDemonstracaoFinanceira _periodoDemonstracaoFinanceira;
        /// <summary>
        /// Representa o numero de identificacao da coluna
        /// </summary>
        private int _numeroIdentificacaoColuna;
        /// <summary>
        /// Representa o valor da conta
        /// </summary>
        private decimal _valorConta;
        /// <summary>
        /// Representa o valor da descricao da coluna na grid
        /// </summary>
        private string _descricaoColunaGrid;

        #endregion
    }
}
