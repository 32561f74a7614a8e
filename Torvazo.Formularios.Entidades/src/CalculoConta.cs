namespace Torvazo.Formularios.Entidades
{
    using System;

    /// <summary>   
    /// Mapeamento da tabela de cálculo_conta
    /// </summary>
    [Serializable]
    public class CalculoConta
    {

        #region Declarações
        
        private PlanoConta _planoConta;

        private string _numeroSequencialOperacao;
        private string _textoCaractereOperadorAnteriorCalculo;
        private string _numeroContaOperacaoCalculo;
        private string _textoCaractereOperadorPosteriorCalculo;
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor básico
        /// Data: 07/07/2006
        /// </summary>
        public CalculoConta()
        {
            // All four strings start empty rather than null, so code that joins the formula parts
            // can concatenate them without null checks.
            _planoConta = new PlanoConta();
            _numeroSequencialOperacao = string.Empty;
            _textoCaractereOperadorAnteriorCalculo = string.Empty;
            _numeroContaOperacaoCalculo = string.Empty;
            _textoCaractereOperadorPosteriorCalculo = string.Empty;
        }

        /// <summary>
        /// Contrutor básico
        /// Data: 07/07/2006
        /// </summary>
        /// <param name="planoConta">Plano de conta</param>
        /// <param name="numeroSequencialOperacao">Nº sequencial</param>
        /// <param name="textoCaractereOperadorAnteriorCalculo">Caractere operador distância anterior</param>
        /// <param name="numeroContaOperacaoCalculo">Nº conta da operação</param>
        /// <param name="textoCaractereOperadorPosteriorCalculo">Caractere operador posterior à conta</param>
        public CalculoConta(PlanoConta planoConta, string numeroSequencialOperacao, string textoCaractereOperadorAnteriorCalculo, string numeroContaOperacaoCalculo, string textoCaractereOperadorPosteriorCalculo)
        {
            this._planoConta = planoConta;
            this._numeroSequencialOperacao = numeroSequencialOperacao;
            this._textoCaractereOperadorAnteriorCalculo = textoCaractereOperadorAnteriorCalculo;
            this._numeroContaOperacaoCalculo = numeroContaOperacaoCalculo;
            this._textoCaractereOperadorPosteriorCalculo = textoCaractereOperadorPosteriorCalculo;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Plano de contas
        /// Data: 07/07/2006
        /// </summary>
        public PlanoConta PlanoConta
        {
            get { return _planoConta; }
            set { _planoConta = value; }
        }

        /// <summary>
        /// Número sequencial da operação
        /// Data: 07/07/2006
        /// </summary>
        public string NumeroSequencialOperacao
        {
            get { return _numeroSequencialOperacao; }
            set { _numeroSequencialOperacao = value; }
        }

        /// <summary>
        /// Caractere operador anterior do cálculo
        /// Data: 07/07/2006
        /// </summary>
        public string TextoCaractereOperadorAnteriorCalculo
        {
            get { return _textoCaractereOperadorAnteriorCalculo; }
            set { _textoCaractereOperadorAnteriorCalculo = value; }
        }

        /// <summary>
        /// Número da conta da operação
        /// Data: 07/07/2006
        /// </summary>
        public string NumeroContaOperacaoCalculo
        {
            get { return _numeroContaOperacaoCalculo; }
            set { _numeroContaOperacaoCalculo = value; }
        }

        /// <summary>
        /// Caractere operador da conta de operação
        /// Data: 07/07/2006
        /// </summary>
        public string TextoCaractereOperadorPosteriorCalculo
        {
            get { return _textoCaractereOperadorPosteriorCalculo; }
            set { _textoCaractereOperadorPosteriorCalculo = value; }
        }

        #endregion
    }
}
