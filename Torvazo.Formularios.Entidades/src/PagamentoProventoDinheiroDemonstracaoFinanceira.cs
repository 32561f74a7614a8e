using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe responsável por representar os dados de um pagamento em dinheiro de uma demonstração financeira
    /// </summary>
    [Serializable]
    public class PagamentoProventoDinheiroDemonstracaoFinanceira
    {
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public PagamentoProventoDinheiroDemonstracaoFinanceira()
        {
            // A new empty form is made per instance, so each default payment has its own parent
            // object rather than a shared one.
            this._formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            this._numeroIdentificacaoPagamento = 0;
            // The domain fields default to empty domain objects instead of null, so members can be
            // read off them without a null check.
            this._eventoOrigemProvento = new DetalheDominio();
            // DateTime.MinValue marks a date that was never set; a real approval date should never
            // equal it.
            this._dataAprovacaoProvento = DateTime.MinValue;
            this._tipoProvento = new DetalheDominio();
            this._dataInicioPagamento = DateTime.MinValue;
            this._codigoEspecieAcao = new DetalheDominio();
            this._codigoClasseAcaoPreferencial = new DetalheDominio();
            // Zero stands for a value per share that was never set, and nothing tells it from a
            // real zero payout.
            this._valorProventoPorAcao = 0;
        }
        /// <summary>
        /// Construtor com parametros
        /// </summary>
        /// <param name="formularioDemonstracaoFinanceira">formularioDemonstracaoFinanceira</param>
        /// <param name="numeroIdentificacaoPagamento">numeroIdentificacaoPagamento</param>
        /// <param name="eventoOrigemProvento">eventoOrigemProvento</param>
        /// <param name="dataAprovacaoProvento">dataAprovacaoProvento</param>
        /// <param name="tipoProvento">tipoProvento</param>
        /// <param name="dataInicioPagamento">dataInicioPagamento</param>
        /// <param name="codigoEspecieAcao">codigoEspecieAcao</param>
        /// <param name="codigoClasseAcaoPreferencial">codigoClasseAcaoPreferencial</param>
        /// <param name="valorProventoPorAcao">valorProventoPorAcao</param>
        public PagamentoProventoDinheiroDemonstracaoFinanceira(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira, int numeroIdentificacaoPagamento, DetalheDominio eventoOrigemProvento, DateTime dataAprovacaoProvento, DetalheDominio tipoProvento, DateTime dataInicioPagamento, DetalheDominio codigoEspecieAcao, DetalheDominio codigoClasseAcaoPreferencial, decimal valorProventoPorAcao)
        {
            // Arguments are stored as given with no validation, so null domains or a start date
            // before the approval date are accepted.
            this._formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
            this._numeroIdentificacaoPagamento = numeroIdentificacaoPagamento;
            this._eventoOrigemProvento = eventoOrigemProvento;
            this._dataAprovacaoProvento = dataAprovacaoProvento;
            this._tipoProvento = tipoProvento;
            this._dataInicioPagamento = dataInicioPagamento;
            this._codigoEspecieAcao = codigoEspecieAcao;
            this._codigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
            this._valorProventoPorAcao = valorProventoPorAcao;
        }
        /// <summary>
        /// A informação financeira do Formulário de Demonstração Financeira
        /// </summary>
        private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
        /// <summary>
        /// Número que identifica esta instância de PagamentoProventoDinheiro.
        /// </summary>
        private int _numeroIdentificacaoPagamento;

        /// <summary>
        /// Evento de origem do proveito.
        /// </summary>
        private DetalheDominio _eventoOrigemProvento;

        /// <summary>
        /// Data da Aprovação deste provento.
        /// </summary>
        private DateTime _dataAprovacaoProvento;

        /// <summary>
        /// Especifica o tipo de provento.
        /// </summary>
        private DetalheDominio _tipoProvento;

        /// <summary>
        /// Data de início do pagamento do provento.
        /// </summary>
        private DateTime _dataInicioPagamento;

        /// <summary>
        /// Código do tipo de ações desse provento.
        /// </summary>
        private DetalheDominio _codigoEspecieAcao;

        /// <summary>
        /// Código da classe da ação preferencial
        /// </summary>
        private DetalheDominio _codigoClasseAcaoPreferencial;

        /// <summary>
        /// Valor do provento por ação
        /// </summary>
        private decimal _valorProventoPorAcao;

        /// <summary>
        /// O Formulário de Demonstração Financeira ao qual o pagamento pertence
        /// </summary>
        [XmlIgnore]
        public FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira
        {
            // The form is left out of XML serialization, so it comes back as a fresh empty form
            // after XmlSerializer rebuilds the object with its default constructor, not as the
            // original parent.
            get { return _formularioDemonstracaoFinanceira; }
            set { _formularioDemonstracaoFinanceira = value; }
        }

        /// <summary>
        /// Número que identifica o pagamento
        /// </summary>
        public int NumeroIdentificacaoPagamento
        {
            get { return _numeroIdentificacaoPagamento; }
            set { _numeroIdentificacaoPagamento = value; }
        }

        /// <summary>
        /// Evento de origem do provento
        /// </summary>
        public DetalheDominio EventoOrigemProvento
        {
            get { return _eventoOrigemProvento; }
            set { _eventoOrigemProvento = value; }
        }

        /// <summary>
        /// Data da aprovação do provento
        /// </summary>
        public DateTime DataAprovacaoProvento
        {
            get { return _dataAprovacaoProvento; }
            set { _dataAprovacaoProvento = value; }
        }

        /// <summary>
        /// Tipo do provento
        /// </summary>
        public DetalheDominio TipoProvento
        {
            get { return _tipoProvento; }
            set { _tipoProvento = value; }
        }

        /// <summary>
        /// Data de início do pagamento do provento
        /// </summary>
        public DateTime DataInicioPagamento
        {
            get { return _dataInicioPagamento; }
            set { _dataInicioPagamento = value; }
        }

        /// <summary>
        /// Código da espécie da ação
        /// </summary>
        public DetalheDominio CodigoEspecieAcao
        {
            get { return _codigoEspecieAcao; }
            set { _codigoEspecieAcao = value; }
        }

        /// <summary>
        /// Código da classe da ação preferencial
        /// </summary>
        public DetalheDominio CodigoClasseAcaoPreferencial
        {
            get { return _codigoClasseAcaoPreferencial; }
            set { _codigoClasseAcaoPreferencial = value; }
        }

        /// <summary>
        /// Valor do provento por ação
        /// </summary>
        public decimal ValorProventoPorAcao
        {
            // Amount per share as an exact decimal; nothing here limits its sign or scale.
            get { return _valorProventoPorAcao; }
            set { _valorProventoPorAcao = value; }
        }
    }
}
