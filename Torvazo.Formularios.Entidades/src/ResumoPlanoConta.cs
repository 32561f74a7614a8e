/*
 * Describes one summary line of an account plan: the plan version it belongs to, an identifying
 * number and a formula kept as plain text. The formula is only stored; nothing in the class parses
 * or evaluates it. Default construction gives a new VersaoPlanoConta, number 0 and an empty
 * formula.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class ResumoPlanoConta
    {
        private VersaoPlanoConta _versaoPlanoConta;
        private int _numeroIdentificacaoResumoPlanoConta;
        private string _textoFormulaResumo;

        public ResumoPlanoConta()
        {
            _versaoPlanoConta = new VersaoPlanoConta();
            _numeroIdentificacaoResumoPlanoConta = 0;
            _textoFormulaResumo = string.Empty;
        }

        public ResumoPlanoConta(VersaoPlanoConta versaoPlanoConta, int numeroIdentificacaoResumoPlanoConta, string textoFormulaResumo)
        {
            _versaoPlanoConta = versaoPlanoConta;
            _numeroIdentificacaoResumoPlanoConta = numeroIdentificacaoResumoPlanoConta;
            _textoFormulaResumo = textoFormulaResumo;
        }

        public VersaoPlanoConta VersaoPlanoConta
        {
            get
            {
                return _versaoPlanoConta;
            }
            set
            {
                _versaoPlanoConta = value;
            }
        }

        /// <summary>
        /// Has no range check. Because the default constructor also sets 0, an unset line cannot be
        /// told apart from one numbered 0.
        /// </summary>
        public int NumeroIdentificacaoResumoPlanoConta
        {
            get
            {
                return _numeroIdentificacaoResumoPlanoConta;
            }
            set
            {
                _numeroIdentificacaoResumoPlanoConta = value;
            }
        }

        public string TextoFormulaResumo
        {
            get
            {
                return _textoFormulaResumo;
            }
            set
            {
                _textoFormulaResumo = value;
            }
        }
    }
}
