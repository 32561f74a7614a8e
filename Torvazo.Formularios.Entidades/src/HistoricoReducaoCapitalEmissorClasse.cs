/*
 * Holds one share-class row of a capital reduction: the class code, a decimal quantity, a domain
 * detail, an action flag and a reference to its parent HistoricoReducaoCapitalEmissor. It has no
 * logic of its own, and the parent's list methods add and remove these rows by reference.
 */
namespace Torvazo.Formularios.Entidades
{
    public class HistoricoReducaoCapitalEmissorClasse
    {        
        private HistoricoReducaoCapitalEmissor _historicoReducaoCapitalEmissor;
        private int _numeroIdentificacaoReducaoCapital;        
        private int _codigoClasseAcaoPreferencial;        
        private decimal _quantidadeAcao;
        private DetalheDominio _detalheDominio;        
        private TipoAcaoRealizada _tipoAcaoRealizada;


        #region Construtores

        /// <summary>
        /// Builds a fresh parent whose row list starts empty and does not include this row, so the
        /// link runs one way until a caller sets both sides.
        /// </summary>
        public HistoricoReducaoCapitalEmissorClasse()
        {
            _historicoReducaoCapitalEmissor = new HistoricoReducaoCapitalEmissor();
            _numeroIdentificacaoReducaoCapital = 0;
            _codigoClasseAcaoPreferencial = 0;
            _quantidadeAcao = 0;
            _detalheDominio = new DetalheDominio();
            _tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
        }

        /// <summary>
        /// Stores each argument as given; no check ties the parent's list to this row or rejects
        /// nulls.
        /// </summary>
        public HistoricoReducaoCapitalEmissorClasse(HistoricoReducaoCapitalEmissor historicoReducaoCapitalEmissor, int numeroIdentificacaoReducaoCapital, int codigoClasseAcaoPreferencial, decimal quantidadeAcao, DetalheDominio detalheDominio, TipoAcaoRealizada tipoAcaoRealizada)
        {
            _historicoReducaoCapitalEmissor = historicoReducaoCapitalEmissor;
            _numeroIdentificacaoReducaoCapital = numeroIdentificacaoReducaoCapital;
            _codigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
            _quantidadeAcao = quantidadeAcao;
            _detalheDominio = detalheDominio;
            _tipoAcaoRealizada = tipoAcaoRealizada;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Changing this does not move the row between parent lists; a caller has to update the
        /// lists separately.
        /// </summary>
        public HistoricoReducaoCapitalEmissor HistoricoReducaoCapitalEmissor
        { set { _historicoReducaoCapitalEmissor = value; }
            get { return _historicoReducaoCapitalEmissor; }
        }

        public int NumeroIdentificacaoReducaoCapital
        {
            set { _numeroIdentificacaoReducaoCapital = value; }
            get { return _numeroIdentificacaoReducaoCapital; }
        }
        
        public int CodigoClasseAcaoPreferencial
        {
            set { _codigoClasseAcaoPreferencial = value; }
            get { return _codigoClasseAcaoPreferencial; }
        }

        /// <summary>
        /// A decimal, so fractional quantities are kept, and no range is enforced.
        /// </summary>
        public decimal QuantidadeAcao
        {
            set { _quantidadeAcao = value; }
            get { return _quantidadeAcao; }
        }

        public DetalheDominio DetalheDominio
        { set { _detalheDominio = value; }
          get { return _detalheDominio; }
        }
        
        public TipoAcaoRealizada TipoAcaoRealizada
        {
            set { _tipoAcaoRealizada = value; }
            get { return _tipoAcaoRealizada; }
        }

        #endregion

        

    }
}
