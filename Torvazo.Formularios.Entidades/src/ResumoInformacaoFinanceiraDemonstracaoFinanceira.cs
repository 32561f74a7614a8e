/*
 * Associates one summarized value with a financial-statement period and an account-plan summary
 * line. The parameterless constructor supplies new default objects for both references and a zero
 * value, so chains such as ResumoPlanoConta.TextoFormulaResumo can be read at once. Because the
 * class is Serializable, runtime serialization copies all three fields, and that requires the
 * referenced types to be serializable as well.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class ResumoInformacaoFinanceiraDemonstracaoFinanceira
    {
        private PeriodoDemonstracaoFinanceira _periodoDemonstracaoFinanceira;
        private ResumoPlanoConta _resumoPlanoConta;
        private decimal _valorResumo;

        public ResumoInformacaoFinanceiraDemonstracaoFinanceira()
        {
            _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira();
            _resumoPlanoConta = new ResumoPlanoConta();
            _valorResumo = 0;
        }

        /// <summary>
        /// Stores the given references as they are. A null period or line is accepted and only
        /// fails later, when dereferenced.
        /// </summary>
        public ResumoInformacaoFinanceiraDemonstracaoFinanceira(PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira, ResumoPlanoConta resumoPlanoConta, decimal valorResumo)
        {
            _periodoDemonstracaoFinanceira = periodoDemonstracaoFinanceira;
            _resumoPlanoConta = resumoPlanoConta;
            _valorResumo = valorResumo;
        }

        public PeriodoDemonstracaoFinanceira PeriodoDemonstracaoFinanceira
        {
            get
            {
                return _periodoDemonstracaoFinanceira;
            }
            set
            {
                _periodoDemonstracaoFinanceira = value;
            }
        }

        public ResumoPlanoConta ResumoPlanoConta
        {
            get
            {
                return _resumoPlanoConta;
            }
            set
            {
                _resumoPlanoConta = value;
            }
        }

        public decimal ValorResumo
        {
            get
            {
                return _valorResumo;
            }
            set
            {
                _valorResumo = value;
            }
        }
    }
}
