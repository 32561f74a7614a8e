/*
 * Records one corporate event approved on a given date: an event type code, ordinary, preferred
 * and total share counts before and after approval, a DetalheDominio and a TipoAcaoRealizada
 * marker. Per-class detail sits in two separate lists, one of HistoricoEventoSocietarioClasseAntes
 * and one of HistoricoEventoSocietarioClasseDepois, each with its own Acrescentar and Subtrair
 * methods that only append or remove. Both constructors create both lists empty. No member derives
 * totals, compares before with after, or ties the lists together, so those figures hold exactly
 * what callers set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades {
    public class HistoricoEventoSocietario {

        #region Variáveis
        private FormularioReferencia _formularioReferencia;
        /// <summary>
        /// Neither constructor sets this, so it keeps the Int32 default of 0 until a caller assigns
        /// it.
        /// </summary>
        private Int32 _numeroIdentificacaoEventoSocietario;
        private DateTime _dataAprovacao;
        private Int32 _codigoTipoEvento;
        private decimal _quantidadeAcaoOrdinariaAntesAprovacao;
        private decimal _quantidadeAcaoPreferencialAntesAprovacao;
        /// <summary>
        /// Stored, not summed: with 800 ordinary and 200 preferred shares before approval it stays
        /// at its set value, 0 after the parameterless constructor, until a caller writes 1000; the
        /// after-approval total works the same way.
        /// </summary>
        private decimal _quantidadeTotalAcaoAntesAprovacao;
        private decimal _quantidadeAcaoOrdinariaDepoisAprovacao;
        private decimal _quantidadeAcaoPreferencialDepoisAprovacao;
        private decimal _quantidadeTotalAcaoDepoisAprovacao;
        private List<HistoricoEventoSocietarioClasseAntes> _historicosEventoSocietarioClasseAntes;
        private List<HistoricoEventoSocietarioClasseDepois> _historicosEventoSocietarioClasseDepois;
        private DetalheDominio _detalheDominio;
        private TipoAcaoRealizada _tipoAcaoRealizada;
        #endregion

        #region Construtores
        /// <summary>
        /// Starts counts at 0, the date at MinValue, both class lists empty and the marker at
        /// SemAlteracao; FormularioReferencia and DetalheDominio start as new objects.
        /// </summary>
        public HistoricoEventoSocietario() {
            _formularioReferencia = new FormularioReferencia();
            _dataAprovacao = DateTime.MinValue;
            _codigoTipoEvento = 0;
            _quantidadeAcaoOrdinariaAntesAprovacao = 0;
            _quantidadeAcaoPreferencialAntesAprovacao = 0;
            _quantidadeTotalAcaoAntesAprovacao = 0;
            _quantidadeAcaoOrdinariaDepoisAprovacao = 0;
            _quantidadeAcaoPreferencialDepoisAprovacao = 0;
            _quantidadeTotalAcaoDepoisAprovacao = 0;
            _historicosEventoSocietarioClasseAntes = new List<HistoricoEventoSocietarioClasseAntes>();
            _historicosEventoSocietarioClasseDepois = new List<HistoricoEventoSocietarioClasseDepois>();
            _detalheDominio = new DetalheDominio();
            _tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
        }

        /// <summary>
        /// Stores each argument as given, so null references stay null; both class lists are still
        /// created empty, and the event id is not a parameter.
        /// </summary>
        public HistoricoEventoSocietario(FormularioReferencia formularioReferencia, DateTime dataAprovacao, Int32 codigoTipoEvento, decimal quantidadeAcaoOrdinariaAntesAprovacao, decimal quantidadeAcaoPreferencialAntesAprovacao, decimal quantidadeTotalAcaoAntesAprovacao, decimal quantidadeAcaoOrdinariaDepoisAprovacao, decimal quantidadeAcaoPreferencialDepoisAprovacao, decimal quantidadeTotalAcaoDepoisAprovacao, DetalheDominio detalheDominio, TipoAcaoRealizada tipoAcaoRealizada) {
            _formularioReferencia = formularioReferencia;
            _dataAprovacao = dataAprovacao;
            _codigoTipoEvento = codigoTipoEvento;
            _quantidadeAcaoOrdinariaAntesAprovacao = quantidadeAcaoOrdinariaAntesAprovacao;
            _quantidadeAcaoPreferencialAntesAprovacao = quantidadeAcaoPreferencialAntesAprovacao;
            _quantidadeTotalAcaoAntesAprovacao = quantidadeTotalAcaoAntesAprovacao;
            _quantidadeAcaoOrdinariaDepoisAprovacao = quantidadeAcaoOrdinariaDepoisAprovacao;
            _quantidadeAcaoPreferencialDepoisAprovacao = quantidadeAcaoPreferencialDepoisAprovacao;
            _quantidadeTotalAcaoDepoisAprovacao = quantidadeTotalAcaoDepoisAprovacao;
            _historicosEventoSocietarioClasseAntes = new List<HistoricoEventoSocietarioClasseAntes>();
            _historicosEventoSocietarioClasseDepois = new List<HistoricoEventoSocietarioClasseDepois>();
            _detalheDominio = detalheDominio;
            _tipoAcaoRealizada = tipoAcaoRealizada;
        } 
        #endregion

        #region Propriedades
        /// <summary>
        /// Unlike the same property on HistoricoAcrescimoCapitalEmissor and ExercicioSocial, this
        /// one has no XmlIgnore, so XmlSerializer includes the form reference when it serializes
        /// this type.
        /// </summary>
        public FormularioReferencia FormularioReferencia {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }


        public Int32 NumeroIdentificacaoEventoSocietario {
            get { return _numeroIdentificacaoEventoSocietario; }
            set { _numeroIdentificacaoEventoSocietario = value; }
        }


        public DateTime DataAprovacao {
            get { return _dataAprovacao; }
            set { _dataAprovacao = value; }
        }


        public int CodigoTipoEvento {
            get { return _codigoTipoEvento; }
            set { _codigoTipoEvento = value; }
        }


        public decimal QuantidadeAcaoOrdinariaAntesAprovacao {
            get { return _quantidadeAcaoOrdinariaAntesAprovacao; }
            set { _quantidadeAcaoOrdinariaAntesAprovacao = value; }
        }


        public decimal QuantidadeAcaoPreferencialAntesAprovacao {
            get { return _quantidadeAcaoPreferencialAntesAprovacao; }
            set { _quantidadeAcaoPreferencialAntesAprovacao = value; }
        }


        public decimal QuantidadeTotalAcaoAntesAprovacao {
            get { return _quantidadeTotalAcaoAntesAprovacao; }
            set { _quantidadeTotalAcaoAntesAprovacao = value; }
        }


        public decimal QuantidadeAcaoOrdinariaDepoisAprovacao {
            get { return _quantidadeAcaoOrdinariaDepoisAprovacao; }
            set { _quantidadeAcaoOrdinariaDepoisAprovacao = value; }
        }


        public decimal QuantidadeAcaoPreferencialDepoisAprovacao {
            get { return _quantidadeAcaoPreferencialDepoisAprovacao; }
            set { _quantidadeAcaoPreferencialDepoisAprovacao = value; }
        }


        public decimal QuantidadeTotalAcaoDepoisAprovacao {
            get { return _quantidadeTotalAcaoDepoisAprovacao; }
            set { _quantidadeTotalAcaoDepoisAprovacao = value; }
        }

        public List<HistoricoEventoSocietarioClasseAntes> HistoricosEventoSocietarioClasseAntes {
            get { return _historicosEventoSocietarioClasseAntes; }
            set { _historicosEventoSocietarioClasseAntes = value; }
        }

        /// <summary>
        /// Appends without checks, accepting duplicates and null; throws NullReferenceException if
        /// the list property was set to null.
        /// </summary>
        public void AcrescentarHistoricoEventoSocietarioClasseAntes(HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes) {
            _historicosEventoSocietarioClasseAntes.Add(historicoEventoSocietarioClasseAntes);
        }

        /// <summary>
        /// List.Remove drops only the first match and ignores a missing item; its bool result is
        /// discarded.
        /// </summary>
        public void SubtrairHistoricoEventoSocietarioClasseAntes(HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes) {
            _historicosEventoSocietarioClasseAntes.Remove(historicoEventoSocietarioClasseAntes);
        }


        /// <summary>
        /// Kept apart from the before list: adding an entry here leaves
        /// HistoricosEventoSocietarioClasseAntes untouched, so the two lists may differ in length
        /// and content.
        /// </summary>
        public List<HistoricoEventoSocietarioClasseDepois> HistoricosEventoSocietarioClasseDepois {
            get { return _historicosEventoSocietarioClasseDepois; }
            set { _historicosEventoSocietarioClasseDepois = value; }
        }

        /// <summary>
        /// Same behaviour as the before-list method, applied to the after list.
        /// </summary>
        public void AcrescentarHistoricoEventoSocietarioClasseDepois(HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois) {
            _historicosEventoSocietarioClasseDepois.Add(historicoEventoSocietarioClasseDepois);
        }

        public void SubtrairHistoricoEventoSocietarioClasseDepois(HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois) {
            _historicosEventoSocietarioClasseDepois.Remove(historicoEventoSocietarioClasseDepois);
        }


        public DetalheDominio DetalheDominio {
            get { return _detalheDominio; }
            set { _detalheDominio = value; }
        }


        /// <summary>
        /// SemAlteracao after the parameterless constructor; the other constructor takes it from
        /// the caller.
        /// </summary>
        public TipoAcaoRealizada TipoAcaoRealizada {
            get { return _tipoAcaoRealizada; }
            set { _tipoAcaoRealizada = value; }
        } 
        #endregion

    }
}
