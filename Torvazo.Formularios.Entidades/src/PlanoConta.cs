/*
 * Describes one account entry belonging to a VersaoPlanoConta: its number, its order position,
 * four yes/no indicators and a formulas string. The first constructor builds a blank account, and
 * the second an account identified only by version, number and fixed flag. The third fully
 * specifies every value. Each value stays editable through its property.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class PlanoConta
    {
        private VersaoPlanoConta _versaoPlanoConta;
        private string _numeroConta;
        private bool _indicadorContaFixa;
        private int _numeroOrdemConta;
        private bool _indicadorQuantidade;
        private bool _indicadorDecimal;
        private bool _indicadorValidacaoNivel;
        private string _formulas;

        /// <summary>
        /// The validation-level flag is not assigned here and keeps the bool default of false, so
        /// every flag starts false, as in the shorter constructor.
        /// </summary>
        public PlanoConta()
        {
            _versaoPlanoConta = new VersaoPlanoConta();
            _numeroConta = String.Empty;
            _indicadorContaFixa = false;
            _numeroOrdemConta = 0;
            _indicadorQuantidade = false;
            _indicadorDecimal = false;
            _formulas = String.Empty;
        }

        /// <summary>
        /// Apart from the three supplied values, the defaults match the parameterless constructor.
        /// For example, passing a version, "1.01" and true gives order 0, the other three flags
        /// false and empty formulas.
        /// </summary>
        public PlanoConta(VersaoPlanoConta versaoPlanoConta, string numeroConta, bool indicadorContaFixa)
        {
            _versaoPlanoConta = versaoPlanoConta;
            _numeroConta = numeroConta;
            _indicadorContaFixa = indicadorContaFixa;
            _numeroOrdemConta = 0;
            _indicadorQuantidade = false;
            _indicadorDecimal = false;
            _indicadorValidacaoNivel = false;
            _formulas = String.Empty;
        }

        /// <summary>
        /// Assigns every field straight from its argument, with no null check on the version or the
        /// strings.
        /// </summary>
        public PlanoConta(VersaoPlanoConta versaoPlanoConta, string numeroConta, bool indicadorContaFixa
            , int numeroOrdemConta, Boolean indicadorQuantidade, Boolean indicadorDecimal, Boolean indicadorValidacaoNivel, string formulas)
        {
            _versaoPlanoConta = versaoPlanoConta;
            _numeroConta = numeroConta;
            _indicadorContaFixa = indicadorContaFixa;
            _numeroOrdemConta = numeroOrdemConta;
            _indicadorQuantidade = indicadorQuantidade;
            _indicadorDecimal = indicadorDecimal;
            _indicadorValidacaoNivel = indicadorValidacaoNivel;
            _formulas = formulas;
        }

        public VersaoPlanoConta VersaoPlanoConta { get { return _versaoPlanoConta; } set { _versaoPlanoConta = value; } }
        public string NumeroConta { get { return _numeroConta; } set { _numeroConta = value; } }
        public bool IndicadorContaFixa { get { return _indicadorContaFixa; } set { _indicadorContaFixa = value; } }
        public int NumeroOrdemConta { get { return _numeroOrdemConta; } set { _numeroOrdemConta = value; } }
        public bool IndicadorQuantidade { get { return _indicadorQuantidade; } set { _indicadorQuantidade = value; } }
        public bool IndicadorDecimal { get { return _indicadorDecimal; } set { _indicadorDecimal = value; } }
        public bool IndicadorValidacaoNivel { get { return _indicadorValidacaoNivel; } set { _indicadorValidacaoNivel = value; } }
        public string Formulas { get { return _formulas; } set { _formulas = value; } }
    }
}
