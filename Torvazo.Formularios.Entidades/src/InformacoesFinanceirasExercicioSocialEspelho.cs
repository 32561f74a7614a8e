namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe responsável por representar as informações financeiras do exercício social
    /// </summary>
    public class InformacoesFinanceirasExercicioSocialEspelho
    {
        #region Construtores
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public InformacoesFinanceirasExercicioSocialEspelho()
        {
            // Zero value and zero column codes are the defaults; nothing tells a zero that was
            // never set from a real one.
            _valor = 0;
            _codigoColuna = 0;
            _numeroIdentificacaoColuna = 0;
        }
        /// <summary>
        /// Construtor com parametros
        /// </summary>
        /// <param name="valor">valor</param>
        /// <param name="numeroExercicioSocial">numeroExercicioSocial</param>
        /// <param name="numeroIdentificacaoColuna">numeroIdentificacaoColuna</param>
        public InformacoesFinanceirasExercicioSocialEspelho(decimal valor, int numeroExercicioSocial, int numeroIdentificacaoColuna)
        {
            _valor = valor;
            // The numeroExercicioSocial argument goes into the column code field, so CodigoColuna
            // holds whatever number the caller passes as the year.
            _codigoColuna = numeroExercicioSocial;
            _numeroIdentificacaoColuna = numeroIdentificacaoColuna;
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Representa o valor da informação financeira
        /// </summary>
        public decimal Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        /// <summary>
        /// Representa o codigo da coluna
        /// </summary>
        public int CodigoColuna
        {
            get { return _codigoColuna; }
            set { _codigoColuna = value; }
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
        /// Representa as informaçãoes financeira da demonstração financeira
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceira Info
        {
            // Back-reference to the owning row; neither constructor sets it, so it stays null
            // until assigned.
            get { return _info; }
            set { _info = value; }
        }
        #endregion

        #region Atributos

        private decimal _valor;
        private int _codigoColuna;
        private int _numeroIdentificacaoColuna;
        private InformacaoFinanceiraDemonstracaoFinanceira _info;

        #endregion
    }
}
