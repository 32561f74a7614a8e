/*
 * Links one decimal ValorConta to one DemonstracaoFinanceiraValorMobiliario and one
 * PeriodoSecuritizadora; the class only stores these three, through get/set properties and two
 * constructors.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class ColunaDemonstracaoFinanceiraValorMobiliario
    {
        #region Atributos
        /// <summary>
        /// DemonstracaoFinanceiraValorMobiliario
        /// </summary>
        private DemonstracaoFinanceiraValorMobiliario _demonstracaoFinanceiraValorMobiliario;

        /// <summary>
        /// PeriodoSecuritizadora
        /// </summary>
        private PeriodoSecuritizadora _periodoSecuritizadora;

        /// <summary>
        /// ValorConta
        /// </summary>
        private decimal _valorConta;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public ColunaDemonstracaoFinanceiraValorMobiliario()
        {
            // The parameterless constructor builds a new, separate
            // DemonstracaoFinanceiraValorMobiliario instead of leaving null, but does not add this
            // column to that object's list, so the link is one-way until a caller sets it. This
            // does not recurse, because that class's parameterless constructor only creates empty
            // lists.
            _demonstracaoFinanceiraValorMobiliario = new DemonstracaoFinanceiraValorMobiliario();
            _periodoSecuritizadora = new PeriodoSecuritizadora();
            _valorConta = 0;
        }

        /// <summary>
        /// Construtor Completo
        /// </summary>
        /// <param name="demonstracaoFinanceiraValorMobiliario">DemonstracaoFinanceiraValorMobiliario</param>
        /// <param name="periodoSecuritizadora">PeriodoSecuritizadora</param>
        /// <param name="valorConta">ValorConta</param>
        public ColunaDemonstracaoFinanceiraValorMobiliario(DemonstracaoFinanceiraValorMobiliario demonstracaoFinanceiraValorMobiliario, PeriodoSecuritizadora periodoSecuritizadora, decimal valorConta)
        {
            // Both references are stored as given, not copied, so later changes to the passed
            // objects are visible through this instance; null is accepted.
            _demonstracaoFinanceiraValorMobiliario = demonstracaoFinanceiraValorMobiliario;
            _periodoSecuritizadora = periodoSecuritizadora;
            _valorConta = valorConta;
        }

        #endregion   

        #region Propriedade

        /// <summary>
        /// DemonstracaoFinanceiraValorMobiliario
        /// </summary>
        public DemonstracaoFinanceiraValorMobiliario DemonstracaoFinanceiraValorMobiliario
        {
            get { return _demonstracaoFinanceiraValorMobiliario; }
            set { _demonstracaoFinanceiraValorMobiliario = value; }
        }

        /// <summary>
        /// PeriodoSecuritizadora
        /// </summary>
        public PeriodoSecuritizadora PeriodoSecuritizadora
        {
            get { return _periodoSecuritizadora; }
            set { _periodoSecuritizadora = value; }
        }

        /// <summary>
        /// ValorConta
        /// </summary>
        public decimal ValorConta
        {
            // ValorConta starts at 0 in the parameterless constructor and afterwards takes any
            // decimal, negatives included.
            get { return _valorConta; }
            set { _valorConta = value; }
        }

        #endregion       
    }
}
