using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe responsável por Representar as informações financeiras de uma demonstração financeira
    /// </summary>
    [Serializable]
    public class InformacaoFinanceiraDemonstracaoFinanceira
    {
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public InformacaoFinanceiraDemonstracaoFinanceira()
        {
            // The nested form and account plan are built eagerly, and both lists start empty
            // rather than null, so callers can add to them or loop over them straight away.
            _numeroIdentificadorInfoFinaDFin = 0;
            _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            _planoConta = new PlanoConta();
            // An empty list stands for a row with no descriptions yet; it is never null after this
            // constructor.
            _descricoesContaInformacaoFinanceiraDemonstracaoFinanceira = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();
            _colunasInformacaoFinanceiraDemonstracaoFinanceira = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();
        }
        /// <summary>
        /// Construtor com parametros
        /// </summary>
        /// <param name="numeroIdentificadorInfoFinaDFin">numeroIdentificadorInfoFinaDFin</param>
        /// <param name="formularioDemonstracaoFinanceira">formularioDemonstracaoFinanceira</param>
        /// <param name="planoConta">planoConta</param>
        /// <param name="numeroOrdemConta">numeroOrdemConta</param>
        /// <param name="descricoesContaInformacaoFinanceiraDemonstracaoFinanceira">descricoesContaInformacaoFinanceiraDemonstracaoFinanceira</param>
        /// <param name="colunasInformacaoFinanceiraDemonstracaoFinanceira">colunasInformacaoFinanceiraDemonstracaoFinanceira</param>
        public InformacaoFinanceiraDemonstracaoFinanceira(int numeroIdentificadorInfoFinaDFin, FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira, PlanoConta planoConta, int numeroOrdemConta, List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira> descricoesContaInformacaoFinanceiraDemonstracaoFinanceira, List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> colunasInformacaoFinanceiraDemonstracaoFinanceira)
        {
            // Both lists are stored by reference, so later changes the caller makes to them show
            // up in this instance.
            _numeroIdentificadorInfoFinaDFin = numeroIdentificadorInfoFinaDFin;
            _formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
            // The numeroOrdemConta argument is taken but never stored, so whatever value is passed
            // has no effect.
            _planoConta = planoConta;
            _descricoesContaInformacaoFinanceiraDemonstracaoFinanceira = descricoesContaInformacaoFinanceiraDemonstracaoFinanceira;
            _colunasInformacaoFinanceiraDemonstracaoFinanceira = colunasInformacaoFinanceiraDemonstracaoFinanceira;
        }

        #region Propriedades

        /// <summary>
        /// Identifier for the row; nothing in the class checks it for range or uniqueness.
        /// </summary>
        private int _numeroIdentificadorInfoFinaDFin;

        /// <summary>
        /// Representa o numero do identificador da classe
        /// </summary>
        public int NumeroIdentificadorInfoFinaDFin
        {
            get { return _numeroIdentificadorInfoFinaDFin; }
            set { _numeroIdentificadorInfoFinaDFin = value; }
        }
        /// <summary>
        /// Representa o formulario da demonstracao financeira
        /// </summary>
        public FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira
        {
            get { return _formularioDemonstracaoFinanceira; }
            set { _formularioDemonstracaoFinanceira = value; }
        }
        /// <summary>
        /// Representa o plano de conta da demonstracao financeira
        /// </summary>
        public PlanoConta PlanoConta
        {
            get { return _planoConta; }
            set { _planoConta = value; }
        }

        /// <summary>
        /// Representa a lista de descricao das contas
        /// </summary>
        public List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira> DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira
        {
            // The setter accepts null, which replaces the empty list from the default constructor
            // and must then be checked by callers.
            get { return _descricoesContaInformacaoFinanceiraDemonstracaoFinanceira; }
            set { _descricoesContaInformacaoFinanceiraDemonstracaoFinanceira = value; }
        }

        /// <summary>
        /// Representa a lista de colunas da demonstracao financeira
        /// </summary>
        public List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> ColunasInformacaoFinanceiraDemonstracaoFinanceira
        {
            get { return _colunasInformacaoFinanceiraDemonstracaoFinanceira; }
            set { _colunasInformacaoFinanceiraDemonstracaoFinanceira = value; }
        }

        #region Atributos
        /// <summary>
        /// Representa o formulario da demonstracao financeira
        /// </summary>
        private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
        /// <summary>
        /// Representa o plano de conta da demonstracao financeira
        /// </summary>
        private PlanoConta _planoConta;
        /// <summary>
        /// Representa a lista de descricao das contas
        /// </summary>
        private List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira> _descricoesContaInformacaoFinanceiraDemonstracaoFinanceira;
        /// <summary>
        /// Representa a lista de colunas da demonstracao financeira
        /// </summary>
        private List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> _colunasInformacaoFinanceiraDemonstracaoFinanceira;
        #endregion

        #endregion
    }
}
