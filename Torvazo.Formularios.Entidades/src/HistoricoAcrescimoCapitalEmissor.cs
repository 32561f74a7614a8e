/*
 * Records one capital increase of the issuer: deliberation and issue dates, the deliberating body,
 * issue value, ordinary, preferred and total share quantities, subscription percentage against
 * prior capital, issue price with its criterion and payment form, plus domain details and a
 * TipoAcaoRealizada marker. Each increase holds a list of HistoricoAcrescimoCapitalEmissorClasse
 * entries that callers grow or shrink through the Acrescentar and Subtrair methods or replace
 * wholesale through the list property. Both constructors build a new, empty list, so two instances
 * share a list only if a caller assigns the same one. Nothing here computes totals or percentages
 * or links child entries back to this parent.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades {
    public class HistoricoAcrescimoCapitalEmissor {

        #region Variáveis
        private FormularioReferencia _formularioReferencia;
        /// <summary>
        /// The matching child field NumeroIdentificacaoAcrescimoCapitalEmissor is Int32, so values
        /// above 2,147,483,647 held here do not fit there.
        /// </summary>
        private Int64 _numeroIdentificacao;
        private DateTime _dataDeliberacao;
        private string _nomeOrgaoDeliberacaoAcrescimo;
        private DateTime _dataEmissao;
        private decimal _valorTotalEmissao;
        private Int32 _codigoTipoSubscricao;
        private decimal _quantidadeAcaoOrdinaria;
        private decimal _quantidadeAcaoPreferencial;
        /// <summary>
        /// Held separately from the ordinary and preferred counts: with 300 and 200 it keeps
        /// whatever was set, not 500.
        /// </summary>
        private decimal _quantidadeTotalAcao;
        private decimal _percentualSubscricaoRelacaoCapitalAnterior;
        /// <summary>
        /// Int32 code kept beside the EscalaCotacao DetalheDominio; the two are separate fields and
        /// setting one leaves the other unchanged.
        /// </summary>
        private Int32 _codigoEscalaCotacao;
        private decimal _valorPrecoEmissao;
        private string _descricaoCriterioDefinicaoPrecoEmissao;
        private string _formaIntegralizacao;
        private List<HistoricoAcrescimoCapitalEmissorClasse> _historicosAcrescimoCapitalEmissorClasse;
        private DetalheDominio _detalheDominio;
        private DetalheDominio _escalaCotacao;
        private TipoAcaoRealizada _tipoAcaoRealizada;
        #endregion

        #region Construtores
        /// <summary>
        /// Starts every number at 0, dates at MinValue, strings empty and every reference as a new
        /// object, and marks the record SemAlteracao.
        /// </summary>
        public HistoricoAcrescimoCapitalEmissor() {
            _formularioReferencia = new FormularioReferencia();
            _numeroIdentificacao = 0;
            _dataDeliberacao = DateTime.MinValue;
            _nomeOrgaoDeliberacaoAcrescimo = string.Empty;
            _dataEmissao = DateTime.MinValue;
            _valorTotalEmissao = 0;
            _codigoTipoSubscricao = 0;
            _quantidadeAcaoOrdinaria = 0;
            _quantidadeAcaoPreferencial = 0;
            _quantidadeTotalAcao = 0;
            _percentualSubscricaoRelacaoCapitalAnterior = 0;
            _codigoEscalaCotacao = 0;
            _valorPrecoEmissao = 0;
            _descricaoCriterioDefinicaoPrecoEmissao = string.Empty;
            _formaIntegralizacao = string.Empty;
            _historicosAcrescimoCapitalEmissorClasse = new List<HistoricoAcrescimoCapitalEmissorClasse>();
            _detalheDominio = new DetalheDominio();
            _escalaCotacao = new DetalheDominio();
            _tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
        }

        /// <summary>
        /// Stores arguments as given. CodigoEscalaCotacao and EscalaCotacao are not parameters: the
        /// code stays 0 and EscalaCotacao stays null, unlike after the parameterless constructor,
        /// so reading EscalaCotacao's members after this constructor meets null unless it is set
        /// first.
        /// </summary>
        public HistoricoAcrescimoCapitalEmissor(FormularioReferencia formularioReferencia, Int64 numeroIdentificacao, DateTime dataDeliberacao, string nomeOrgaoDeliberacaoAcrescimo, DateTime dataEmissao, decimal valorTotalEmissao,
            Int32 codigoTipoSubscricao, decimal quantidadeAcaoOrdinaria, decimal quantidadeAcaoPreferencial, decimal quantidadeTotalAcao, decimal percentualSubscricaoRelacaoCapitalAnterior,
            decimal valorPrecoEmissao, string descricaoCriterioDefinicaoPrecoEmissao, string formaIntegralizacao, DetalheDominio detalheDominio, TipoAcaoRealizada tipoAcaoRealizada) {
            _formularioReferencia = formularioReferencia;
            _numeroIdentificacao = numeroIdentificacao;
            _dataDeliberacao = dataDeliberacao;
            _nomeOrgaoDeliberacaoAcrescimo = nomeOrgaoDeliberacaoAcrescimo;
            _dataEmissao = dataEmissao;
            _valorTotalEmissao = valorTotalEmissao;
            _codigoTipoSubscricao = codigoTipoSubscricao;
            _quantidadeAcaoOrdinaria = quantidadeAcaoOrdinaria;
            _quantidadeAcaoPreferencial = quantidadeAcaoPreferencial;
            _quantidadeTotalAcao = quantidadeTotalAcao;
            _percentualSubscricaoRelacaoCapitalAnterior = percentualSubscricaoRelacaoCapitalAnterior;
            _valorPrecoEmissao = valorPrecoEmissao;
            _descricaoCriterioDefinicaoPrecoEmissao = descricaoCriterioDefinicaoPrecoEmissao;
            _formaIntegralizacao = formaIntegralizacao;
            // A new list even here, so child entries never come from the arguments and have to be
            // added afterwards.
            _historicosAcrescimoCapitalEmissorClasse = new List<HistoricoAcrescimoCapitalEmissorClasse>();
            _detalheDominio = detalheDominio;
            _tipoAcaoRealizada = tipoAcaoRealizada;
        } 
        #endregion

        #region Propriedades
        /// <summary>
        /// XmlSerializer skips the form reference, so XML output does not include it and a
        /// deserialized instance holds a new empty FormularioReferencia.
        /// </summary>
        [XmlIgnore]
        public FormularioReferencia FormularioReferencia {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }


        public Int64 NumeroIdentificacao {
            get { return _numeroIdentificacao; }
            set { _numeroIdentificacao = value; }
        }


        public DateTime DataDeliberacao {
            get { return _dataDeliberacao; }
            set { _dataDeliberacao = value; }
        }


        public string NomeOrgaoDeliberacaoAcrescimo {
            get { return _nomeOrgaoDeliberacaoAcrescimo; }
            set { _nomeOrgaoDeliberacaoAcrescimo = value; }
        }


        public DateTime DataEmissao {
            get { return _dataEmissao; }
            set { _dataEmissao = value; }
        }


        public decimal ValorTotalEmissao {
            get { return _valorTotalEmissao; }
            set { _valorTotalEmissao = value; }
        }


        public Int32 CodigoTipoSubscricao {
            get { return _codigoTipoSubscricao; }
            set { _codigoTipoSubscricao = value; }
        }


        public decimal QuantidadeAcaoOrdinaria {
            get { return _quantidadeAcaoOrdinaria; }
            set { _quantidadeAcaoOrdinaria = value; }
        }


        public decimal QuantidadeAcaoPreferencial {
            get { return _quantidadeAcaoPreferencial; }
            set { _quantidadeAcaoPreferencial = value; }
        }


        public decimal QuantidadeTotalAcao {
            get { return _quantidadeTotalAcao; }
            set { _quantidadeTotalAcao = value; }
        }


        public decimal PercentualSubscricaoRelacaoCapitalAnterior {
            get { return _percentualSubscricaoRelacaoCapitalAnterior; }
            set { _percentualSubscricaoRelacaoCapitalAnterior = value; }
        }


        public int CodigoEscalaCotacao {
            get { return _codigoEscalaCotacao; }
            set { _codigoEscalaCotacao = value; }
        }


        public decimal ValorPrecoEmissao {
            get { return _valorPrecoEmissao; }
            set { _valorPrecoEmissao = value; }
        }


        public string DescricaoCriterioDefinicaoPrecoEmissao {
            get { return _descricaoCriterioDefinicaoPrecoEmissao; }
            set { _descricaoCriterioDefinicaoPrecoEmissao = value; }
        }


        public string FormaIntegralizacao {
            get { return _formaIntegralizacao; }
            set { _formaIntegralizacao = value; }
        }


        public List<HistoricoAcrescimoCapitalEmissorClasse> HistoricosAcrescimoCapitalEmissorClasse {
            get { return _historicosAcrescimoCapitalEmissorClasse; }
            set { _historicosAcrescimoCapitalEmissorClasse = value; }
        }

        /// <summary>
        /// Appends without checks: duplicates and null are accepted, and the child's
        /// HistoricoAcrescimoCapitalEmissor is not set to this instance. Throws
        /// NullReferenceException if the list property was set to null.
        /// </summary>
        public void AcrescentarHistoricosAcrescimoCapitalEmissorClasse(HistoricoAcrescimoCapitalEmissorClasse historicoAcrescimoCapitalEmissorClasse) {
            _historicosAcrescimoCapitalEmissorClasse.Add(historicoAcrescimoCapitalEmissorClasse);
        }

        /// <summary>
        /// List.Remove drops only the first matching element and does nothing when none matches;
        /// the returned bool is discarded, so callers cannot tell which happened.
        /// </summary>
        public void SubtrairHistoricosAcrescimoCapitalEmissorClasse(HistoricoAcrescimoCapitalEmissorClasse historicoAcrescimoCapitalEmissorClasse) {
            _historicosAcrescimoCapitalEmissorClasse.Remove(historicoAcrescimoCapitalEmissorClasse);
        }

        public DetalheDominio DetalheDominio {
            get { return _detalheDominio; }
            set { _detalheDominio = value; }
        }


        public DetalheDominio EscalaCotacao {
            get { return _escalaCotacao; }
            set { _escalaCotacao = value; }
        }


        /// <summary>
        /// SemAlteracao after the parameterless constructor; the other constructor takes the value
        /// from the caller.
        /// </summary>
        public TipoAcaoRealizada TipoAcaoRealizada {
            get { return _tipoAcaoRealizada; }
            set { _tipoAcaoRealizada = value; }
        } 
        #endregion

    }
}
