/*
 * Records the share quantity of one preferred-share class within a capital increase, pointing back
 * to its HistoricoAcrescimoCapitalEmissor and carrying the parent's id, a class code, a
 * DetalheDominio and a TipoAcaoRealizada marker. Values are stored as given; the back-reference
 * and the id are independent fields, and nothing keeps them consistent with each other or with the
 * parent's list.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades {
    public class HistoricoAcrescimoCapitalEmissorClasse {

        #region Variáveis
        private HistoricoAcrescimoCapitalEmissor _historicoAcrescimoCapitalEmissor;
        /// <summary>
        /// Int32, while the parent's NumeroIdentificacao is Int64.
        /// </summary>
        private Int32 _numeroIdentificacaoAcrescimoCapitalEmissor;
        private Int32 _codigoClasseAcaoPreferencial;
        private decimal _quantidadeAcao;
        private DetalheDominio _detalheDominio;
        private TipoAcaoRealizada _tipoAcaoRealizada;
        #endregion

        #region Construtores
        /// <summary>
        /// Creates a new, detached parent object rather than leaving the back-reference null; that
        /// parent's own class list stays empty, so this entry is not inside it.
        /// </summary>
        public HistoricoAcrescimoCapitalEmissorClasse() {
            _historicoAcrescimoCapitalEmissor = new HistoricoAcrescimoCapitalEmissor();
            _numeroIdentificacaoAcrescimoCapitalEmissor = 0;
            _codigoClasseAcaoPreferencial = 0;
            _quantidadeAcao = 0;
            _detalheDominio = new DetalheDominio();
            _tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
        }
        
        /// <summary>
        /// Takes the parent and its id separately: passing parent X with id 7 stores both as given
        /// even if X.NumeroIdentificacao holds another value, and this entry is not added to X's
        /// list.
        /// </summary>
        public HistoricoAcrescimoCapitalEmissorClasse(HistoricoAcrescimoCapitalEmissor historicoAcrescimoCapitalEmissor, Int32 numeroIdentificacaoAcrescimoCapitalEmissor, Int32 codigoClasseAcaoPreferencial, decimal quantidadeAcao, DetalheDominio detalheDominio, TipoAcaoRealizada tipoAcaoRealizada) {
            _historicoAcrescimoCapitalEmissor = historicoAcrescimoCapitalEmissor;
            _numeroIdentificacaoAcrescimoCapitalEmissor = numeroIdentificacaoAcrescimoCapitalEmissor;
            _codigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
            _quantidadeAcao = quantidadeAcao;
            _detalheDominio = detalheDominio;
            _tipoAcaoRealizada = tipoAcaoRealizada;
        } 
        #endregion

        #region Propriedades
        public HistoricoAcrescimoCapitalEmissor HistoricoAcrescimoCapitalEmissor {
            get { return _historicoAcrescimoCapitalEmissor; }
            set { _historicoAcrescimoCapitalEmissor = value; }
        }


        public Int32 NumeroIdentificacaoAcrescimoCapitalEmissor {
            get { return _numeroIdentificacaoAcrescimoCapitalEmissor; }
            set { _numeroIdentificacaoAcrescimoCapitalEmissor = value; }
        }


        public Int32 CodigoClasseAcaoPreferencial {
            get { return _codigoClasseAcaoPreferencial; }
            set { _codigoClasseAcaoPreferencial = value; }
        }


        /// <summary>
        /// Decimal, matching the parent's share quantities, so fractional values are accepted as
        /// set.
        /// </summary>
        public decimal QuantidadeAcao {
            get { return _quantidadeAcao; }
            set { _quantidadeAcao = value; }
        }


        public DetalheDominio DetalheDominio {
            get { return _detalheDominio; }
            set { _detalheDominio = value; }
        }


        public TipoAcaoRealizada TipoAcaoRealizada {
            get { return _tipoAcaoRealizada; }
            set { _tipoAcaoRealizada = value; }
        } 
        #endregion

    }
}
