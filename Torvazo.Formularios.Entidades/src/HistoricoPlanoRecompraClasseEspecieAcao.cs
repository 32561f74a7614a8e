/*
 * Holds one per-class row of a buyback plan: the acquired class and type codes with their
 * descriptions, the acquired percentage, quantity and weighted average price, the price scale, the
 * planned quantity and percentage, and a reference back to the plan. Rows sit in the plan's
 * HistoricosPlanosRecompraClasseEspecieAcao list, and the plan's Equals compares them pair by pair
 * through this type's Equals. That method checks the parent only by document number and plan
 * number rather than calling the plan's Equals, which keeps the two comparisons from recursing
 * into each other.
 */
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    public class HistoricoPlanoRecompraClasseEspecieAcao
    {
        /// <summary>
        /// Back reference to the owning plan; nothing in this type adds the row to that plan's
        /// list, so each direction of the link has to be set separately.
        /// </summary>
        private HistoricoPlanoRecompra _historicoPlanoRecompra;
        private int _numeroIdentificacaoPlanoRecompraClasseEspecieAcao;
        private int _codigoClasseAcaoPreferencialAdquirida;
        private string _descricaoClasseAcaoPreferencialAdquirida;        
        private int _codigoEspecieAcaoAdquirida;
        private string _descricaoEspecieAcaoAdquirida;        
        private decimal _percentualAcoesCirculacaoAdquirida;
        /// <summary>
        /// Quantities are long while percentages and price are decimal, so share counts hold whole
        /// numbers only.
        /// </summary>
        private long _quantidadeAcoesAdquirida;
        private decimal _precoMedioPonderadoAdquirida;
        private int _codigoEscalaCotacao;
        private string _descricaoEscalaCotacao;
        private long _quantidadeAcoesPrevista;
        private decimal _percentualAcoesCirculacaoPrevista;

        #region Construtores

        /// <summary>
        /// Creates a fresh HistoricoPlanoRecompra as parent, and that parent starts with an empty
        /// row list, so this row is not in its own default parent and construction does not
        /// recurse.
        /// </summary>
        public HistoricoPlanoRecompraClasseEspecieAcao()
        {
            _historicoPlanoRecompra = new HistoricoPlanoRecompra();
            _numeroIdentificacaoPlanoRecompraClasseEspecieAcao = 0;
            _codigoClasseAcaoPreferencialAdquirida = 0;
            _descricaoClasseAcaoPreferencialAdquirida = string.Empty;
            _codigoEspecieAcaoAdquirida = 0;
            _descricaoEspecieAcaoAdquirida = string.Empty;            
            _percentualAcoesCirculacaoAdquirida = 0;
            _quantidadeAcoesAdquirida = 0;
            _precoMedioPonderadoAdquirida = 0;
            _codigoEscalaCotacao = 0;
            _descricaoEscalaCotacao = string.Empty;
            _quantidadeAcoesPrevista = 0;
            _percentualAcoesCirculacaoPrevista = 0;
        }

        /// <summary>
        /// Stores each argument without validation; a null parent is accepted here but makes Equals
        /// throw later.
        /// </summary>
        public HistoricoPlanoRecompraClasseEspecieAcao(HistoricoPlanoRecompra historicoPlanoRecompra, int numeroIdentificacaoPlanoRecompraClasseEspecieAcao, int codigoClasseAcaoPreferencialAdquirida, string descricaoClasseAcaoPreferencialAdquirida, int codigoEspecieAcaoAdquirida, string descricaoEspecieAcaoAdquirida, decimal percentualAcoesCirculacaoAdquirida, long quantidadeAcoesAdquirida, decimal precoMedioPonderadoAdquirida, int codigoEscalaCotacao, string descricaoEscalaCotacao, long quantidadeAcoesPrevista, decimal percentualAcoesCirculacaoPrevista)
        {
            _historicoPlanoRecompra = historicoPlanoRecompra;
            _numeroIdentificacaoPlanoRecompraClasseEspecieAcao = numeroIdentificacaoPlanoRecompraClasseEspecieAcao;
            _codigoClasseAcaoPreferencialAdquirida = codigoClasseAcaoPreferencialAdquirida;
            _descricaoClasseAcaoPreferencialAdquirida = descricaoClasseAcaoPreferencialAdquirida;
            _codigoEspecieAcaoAdquirida = codigoEspecieAcaoAdquirida;
            _descricaoEspecieAcaoAdquirida = descricaoEspecieAcaoAdquirida;            
            _percentualAcoesCirculacaoAdquirida = percentualAcoesCirculacaoAdquirida;
            _quantidadeAcoesAdquirida = quantidadeAcoesAdquirida;
            _precoMedioPonderadoAdquirida = precoMedioPonderadoAdquirida;
            _codigoEscalaCotacao = codigoEscalaCotacao;
            _descricaoEscalaCotacao = descricaoEscalaCotacao;
            _quantidadeAcoesPrevista = quantidadeAcoesPrevista;
            _percentualAcoesCirculacaoPrevista = percentualAcoesCirculacaoPrevista;
        }

        #endregion

        #region Propriedades

        public HistoricoPlanoRecompra HistoricoPlanoRecompra
        {
            get { return _historicoPlanoRecompra; }
            set { _historicoPlanoRecompra = value; }
        }
        
        public int NumeroIdentificacaoPlanoRecompraClasseEspecieAcao
        {
            get { return _numeroIdentificacaoPlanoRecompraClasseEspecieAcao; }
            set { _numeroIdentificacaoPlanoRecompraClasseEspecieAcao = value; }
        }

        public int CodigoEspecieAcaoAdquirida
        {
            set { _codigoEspecieAcaoAdquirida = value; }
            get { return _codigoEspecieAcaoAdquirida; }
        }

        public string DescricaoEspecieAcaoAdquirida
        {
            set { _descricaoEspecieAcaoAdquirida = value; }
            get { return _descricaoEspecieAcaoAdquirida; }
        }

        /// <summary>
        /// The public name drops Preferencial from the backing field name, so anything that binds
        /// by property name sees CodigoClasseAcaoAdquirida.
        /// </summary>
        public int CodigoClasseAcaoAdquirida
        {
            set { _codigoClasseAcaoPreferencialAdquirida = value; }
            get { return _codigoClasseAcaoPreferencialAdquirida; }
        }

        /// <summary>
        /// Pairs with CodigoClasseAcaoAdquirida and uses the same shortened name over the field
        /// _descricaoClasseAcaoPreferencialAdquirida.
        /// </summary>
        public string DescricaoClasseAcaoAdquirida
        {
            set { _descricaoClasseAcaoPreferencialAdquirida = value; }
            get { return _descricaoClasseAcaoPreferencialAdquirida; }
        }

        public long QuantidadeAcoesAdquirida
        {
            get { return _quantidadeAcoesAdquirida; }
            set { _quantidadeAcoesAdquirida = value; }
        }

        /// <summary>
        /// Equals compares this value as a decimal, so 10.5M and 10.50M count as equal even though
        /// they print differently.
        /// </summary>
        public decimal PrecoMedioPonderadoAdquirida
        {
            get { return _precoMedioPonderadoAdquirida; }
            set { _precoMedioPonderadoAdquirida = value; }
        }

        public int CodigoEscalaCotacao
        {
            get { return _codigoEscalaCotacao; }
            set { _codigoEscalaCotacao = value; }
        }

        public string DescricaoEscalaCotacao
        {
            get { return _descricaoEscalaCotacao; }
            set { _descricaoEscalaCotacao = value; }
        }

        public decimal PercentualAcoesCirculacaoAdquirida
        {
            get { return _percentualAcoesCirculacaoAdquirida; }
            set { _percentualAcoesCirculacaoAdquirida = value; }
        }

        public long QuantidadeAcoesPrevista
        {
            get { return _quantidadeAcoesPrevista; }
            set { _quantidadeAcoesPrevista = value; }
        }

        public decimal PercentualAcoesCirculacaoPrevista
        {
            get { return _percentualAcoesCirculacaoPrevista; }
            set { _percentualAcoesCirculacaoPrevista = value; }
        }

        #endregion
        
        #region Metodos

        /// <summary>
        /// A plain overload, so collections that call object.Equals still compare rows by
        /// reference. It reads HistoricoPlanoRecompra.Documento on both sides, so a null parent or
        /// document throws NullReferenceException instead of returning false. Strings compare by
        /// ordinal content, with null not equal to empty. Example: two rows alike except
        /// QuantidadeAcoesPrevista 1000 versus 1200 yield false at that term, and the short-circuit
        /// &amp;&amp; skips the final percentage check.
        /// </summary>
        public bool Equals(HistoricoPlanoRecompraClasseEspecieAcao compare)
        {
            return compare != null ?
                   (this.HistoricoPlanoRecompra.Documento.NumeroSequencialDocumento == compare.HistoricoPlanoRecompra.Documento.NumeroSequencialDocumento) && (this.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra == compare.HistoricoPlanoRecompra.NumeroIdentificacaoPlanoRecompra) &&
                   (NumeroIdentificacaoPlanoRecompraClasseEspecieAcao == compare.NumeroIdentificacaoPlanoRecompraClasseEspecieAcao) && (CodigoClasseAcaoAdquirida == compare.CodigoClasseAcaoAdquirida) &&
                   (DescricaoClasseAcaoAdquirida == compare.DescricaoClasseAcaoAdquirida) && (CodigoEspecieAcaoAdquirida == compare.CodigoEspecieAcaoAdquirida) &&
                   (DescricaoEspecieAcaoAdquirida == compare.DescricaoEspecieAcaoAdquirida) && (PercentualAcoesCirculacaoAdquirida == compare.PercentualAcoesCirculacaoAdquirida) &&
                   (QuantidadeAcoesAdquirida == compare.QuantidadeAcoesAdquirida) && (PrecoMedioPonderadoAdquirida == compare.PrecoMedioPonderadoAdquirida) &&
                   (CodigoEscalaCotacao == compare.CodigoEscalaCotacao) && (DescricaoEscalaCotacao == compare.DescricaoEscalaCotacao) && (QuantidadeAcoesPrevista == compare.QuantidadeAcoesPrevista) && 
                   (PercentualAcoesCirculacaoPrevista == compare.PercentualAcoesCirculacaoPrevista)
                 : false;
        }

        #endregion
    }
}
