/*
 * Serializable record of one validation formula, held as text and tied to a VersaoPlanoConta and
 * an identifying number; it only stores values and evaluates nothing.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
   [Serializable()]
    public class ValidacaoPlanoConta
	{
		#region Variáveis de Instância

        private VersaoPlanoConta _versaoPlanoConta;
        private int _numeroIdentificacaoValidacaoPlanoConta;
        private string _textoFormulaValidacao;

		#endregion

		#region Construtor

		public ValidacaoPlanoConta()
		{
            // Creates an empty VersaoPlanoConta so the reference starts non-null, with number 0
            // and empty formula text.
            this._versaoPlanoConta=new VersaoPlanoConta();
			this._numeroIdentificacaoValidacaoPlanoConta = 0;
            this._textoFormulaValidacao = string.Empty;
		}
        /// <summary>
        /// Stores the arguments as given; a null version or formula stays null.
        /// </summary>
        public ValidacaoPlanoConta(VersaoPlanoConta versaoPlanoConta, int numeroIdentificacaoValidacaoPlanoConta, string textoFormulaValidacao)
		{
            this._versaoPlanoConta = versaoPlanoConta;
            this._numeroIdentificacaoValidacaoPlanoConta = numeroIdentificacaoValidacaoPlanoConta;
			this._textoFormulaValidacao = textoFormulaValidacao;
		}

		#endregion

		#region Propriedades
        public VersaoPlanoConta VersaoPlanoConta
        {
            get { return _versaoPlanoConta; }
            set { _versaoPlanoConta = value; }
        }

		public int NumeroIdentificacaoValidacaoPlanoConta
		{
			get { return _numeroIdentificacaoValidacaoPlanoConta; }
			set { _numeroIdentificacaoValidacaoPlanoConta = value; }
		}

		/// <summary>
		/// Nothing here checks or parses the formula text.
		/// </summary>
		public string TextoFormulaValidacao
		{
			get { return _textoFormulaValidacao; }
			set { _textoFormulaValidacao = value; }
		}

		
		#endregion
	}
}
