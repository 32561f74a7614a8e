/*
 * Aggregate for one identified record: it references a ValorMobiliarioSecuritizadora and a
 * PlanoConta and owns two lists, one of DescricaoContaDemonstracaoFinanceiraValorMobiliario and
 * one of ColunaDemonstracaoFinanceiraValorMobiliario. Each element of those lists carries its own
 * reference back to a DemonstracaoFinanceiraValorMobiliario. Nothing here sets or checks that
 * back-reference, so keeping both sides consistent is up to the code that fills the lists. All
 * members are plain storage.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class DemonstracaoFinanceiraValorMobiliario
    {

        #region Atributos

        /// <summary>
        /// NumeroIdentificacaoDemonstracaoFinanceira
        /// </summary>
        private int _numeroIdentificacaoDemonstracaoFinanceira;

        /// <summary>
        /// ValorMobiliarioSecuritizadora
        /// </summary>
        private ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora;

        /// <summary>
        /// PlanoConta
        /// </summary>
        private PlanoConta _planoConta;

        /// <summary>
        /// DescricoesContaDemonstracaoFinanceiraValorMobiliario
        /// </summary>
        private List<DescricaoContaDemonstracaoFinanceiraValorMobiliario> _descricoesContaDemonstracaoFinanceiraValorMobiliario;

        /// <summary>
        /// ColunasDemonstracaoFinanceiraValorMobiliario
        /// </summary>
        private List<ColunaDemonstracaoFinanceiraValorMobiliario> _colunasDemonstracaoFinanceiraValorMobiliario;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public DemonstracaoFinanceiraValorMobiliario()
        {
            // The identifier starts at 0, and the two references get fresh default objects so
            // their properties can be dereferenced without null checks.
            _numeroIdentificacaoDemonstracaoFinanceira = 0;
            _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            _planoConta = new PlanoConta();
            // Both lists start empty and no element is created. This is what keeps the column and
            // description constructors, each of which creates one of these objects, from recursing
            // into each other.
            _descricoesContaDemonstracaoFinanceiraValorMobiliario = new List<DescricaoContaDemonstracaoFinanceiraValorMobiliario>();
            _colunasDemonstracaoFinanceiraValorMobiliario = new List<ColunaDemonstracaoFinanceiraValorMobiliario>();
        }

        /// <summary>
        /// Construtor Completo
        /// </summary>
        /// <param name="numeroIdentificacaoDemonstracaoFinanceira">NumeroIdentificacaoDemonstracaoFinanceira</param>
        /// <param name="valorMobiliarioSecuritizadora">ValorMobiliarioSecuritizadora</param>
        /// <param name="planoConta">PlanoConta</param>
        /// <param name="descricoesContaInformacaoFinanceiraDemonstracaoFinanceira">DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira</param>
        public DemonstracaoFinanceiraValorMobiliario(int numeroIdentificacaoDemonstracaoFinanceira, ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora, PlanoConta planoConta, List<DescricaoContaDemonstracaoFinanceiraValorMobiliario> descricoesContaInformacaoFinanceiraDemonstracaoFinanceira, List<ColunaDemonstracaoFinanceiraValorMobiliario> colunasDemonstracaoFinanceiraValorMobiliario)
        {
            // Stored directly, and the lists are not copied, so the caller and this object share
            // the same List instances and an Add on either side shows up in both.
            _numeroIdentificacaoDemonstracaoFinanceira = numeroIdentificacaoDemonstracaoFinanceira;
            _valorMobiliarioSecuritizadora = valorMobiliarioSecuritizadora;
            _planoConta = planoConta;
            // The descriptions list arrives through the parameter named
            // descricoesContaInformacaoFinanceiraDemonstracaoFinanceira; null is accepted and
            // makes the property return null.
            _descricoesContaDemonstracaoFinanceiraValorMobiliario = descricoesContaInformacaoFinanceiraDemonstracaoFinanceira;
            _colunasDemonstracaoFinanceiraValorMobiliario = colunasDemonstracaoFinanceiraValorMobiliario;
        }

        #endregion

        #region Properiedades

        /// <summary>
        /// NumeroIdentificacaoDemonstracaoFinanceira
        /// </summary>
        public int NumeroIdentificacaoDemonstracaoFinanceira
        {
            get { return _numeroIdentificacaoDemonstracaoFinanceira; }
            set { _numeroIdentificacaoDemonstracaoFinanceira = value; }
        }


        /// <summary>
        /// ValorMobiliarioSecuritizadora
        /// </summary>
        public ValorMobiliarioSecuritizadora ValorMobiliarioSecuritizadora
        {
            get { return _valorMobiliarioSecuritizadora; }
            set { _valorMobiliarioSecuritizadora = value; }
        }


        /// <summary>
        /// PlanoConta
        /// </summary>
        public PlanoConta PlanoConta
        {
            get { return _planoConta; }
            set { _planoConta = value; }
        }

        /// <summary>
        /// DescricoesContaDemonstracaoFinanceiraValorMobiliario
        /// </summary>
        public List<DescricaoContaDemonstracaoFinanceiraValorMobiliario> DescricoesContaDemonstracaoFinanceiraValorMobiliario
        {
            // The getter hands out the live list, so callers add or remove elements through it;
            // the setter replaces the whole list, and a null assigned here is returned as null.
            get { return _descricoesContaDemonstracaoFinanceiraValorMobiliario; }
            set { _descricoesContaDemonstracaoFinanceiraValorMobiliario = value; }
        }

        /// <summary>
        /// ColunasDemonstracaoFinanceiraValorMobiliario
        /// </summary>
        public List<ColunaDemonstracaoFinanceiraValorMobiliario> ColunasDemonstracaoFinanceiraValorMobiliario
        {
            // Same live-list behaviour as the descriptions: columns stay in whatever order callers
            // added them, as nothing here sorts or removes duplicates.
            get { return _colunasDemonstracaoFinanceiraValorMobiliario; }
            set { _colunasDemonstracaoFinanceiraValorMobiliario = value; }
        }

        #endregion      
    }
}
