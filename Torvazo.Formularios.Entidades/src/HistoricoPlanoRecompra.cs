/*
 * Holds one approved share-buyback plan from a document, with its deliberation date, buyback
 * window, approved profit reserve, notes and a list of per-class rows, and compares two plans
 * field by field. Equals ties the header to its rows by handing each row pair to
 * HistoricoPlanoRecompraClasseEspecieAcao.Equals. That method checks only the parent's document
 * number and plan number, so comparing two plans never loops back into this comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    public class HistoricoPlanoRecompra
    {
        /// <summary>
        /// Only this document's NumeroSequencialDocumento takes part in Equals, so two plans whose
        /// documents differ in other fields still match.
        /// </summary>
        Documento _documento;
        int _numeroIdentificacaoPlanoRecompra;
        DateTime _dataDeliberacao;
        DateTime _dataInicialPeriodoRecompra;
        DateTime _dataFinalPeriodoRecompra;
        decimal _reservaLucrosParaRecompraAprovado;
        string _caracteristicasImportantesAprovado;
        List<HistoricoPlanoRecompraClasseEspecieAcao> _historicosPlanosRecompraClasseEspecieAcao;

        #region Construtores

        /// <summary>
        /// Dates start at DateTime.MinValue and the row list starts empty and non-null, so Count
        /// and Add work at once on a default plan.
        /// </summary>
        public HistoricoPlanoRecompra()
        {
            _documento = new Documento();
            _numeroIdentificacaoPlanoRecompra = 0;
            _dataDeliberacao = DateTime.MinValue;
            _dataInicialPeriodoRecompra = DateTime.MinValue;
            _dataFinalPeriodoRecompra = DateTime.MinValue;
            _reservaLucrosParaRecompraAprovado = 0;
            _caracteristicasImportantesAprovado = string.Empty;
            _historicosPlanosRecompraClasseEspecieAcao = new List<HistoricoPlanoRecompraClasseEspecieAcao>();
        }

        /// <summary>
        /// Keeps the given list reference itself, so later changes the caller makes to that list
        /// show in this plan; a null list is accepted, and Equals treats two null lists as equal.
        /// </summary>
        public HistoricoPlanoRecompra(Documento documento, int numeroIdentificacaoPlanoRecompra, DateTime dataDeliberacao, DateTime dataInicialPeriodoRecompra, DateTime dataFinalPeriodoRecompra, decimal reservaLucrosParaRecompraAprovado, string caracteristicasImportantesAprovado, List<HistoricoPlanoRecompraClasseEspecieAcao> historicosPlanosRecompraClasseEspecieAcao)
        {
            _documento = documento;
            _numeroIdentificacaoPlanoRecompra = numeroIdentificacaoPlanoRecompra;
            _dataDeliberacao = dataDeliberacao;
            _dataInicialPeriodoRecompra = dataInicialPeriodoRecompra;
            _dataFinalPeriodoRecompra = dataFinalPeriodoRecompra;
            _reservaLucrosParaRecompraAprovado = reservaLucrosParaRecompraAprovado;
            _caracteristicasImportantesAprovado = caracteristicasImportantesAprovado;            
            _historicosPlanosRecompraClasseEspecieAcao = historicosPlanosRecompraClasseEspecieAcao;
        }

        #endregion

        #region Propriedades

        public Torvazo.Formularios.Entidades.Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public int NumeroIdentificacaoPlanoRecompra
        {
            get { return _numeroIdentificacaoPlanoRecompra; }
            set { _numeroIdentificacaoPlanoRecompra = value; }
        }

        public DateTime DataDeliberacao
        {
            get { return _dataDeliberacao; }
            set { _dataDeliberacao = value; }
        }

        /// <summary>
        /// The property name ends in Aprovado while the field name does not; both refer to the same
        /// start date.
        /// </summary>
        public DateTime DataInicialPeriodoRecompraAprovado
        {
            get { return _dataInicialPeriodoRecompra; }
            set { _dataInicialPeriodoRecompra = value; }
        }

        public DateTime DataFinalPeriodoRecompraAprovado
        {
            get { return _dataFinalPeriodoRecompra; }
            set { _dataFinalPeriodoRecompra = value; }
        }

        public decimal ReservaLucrosParaRecompraAprovado
        {
            get { return _reservaLucrosParaRecompraAprovado; }
            set { _reservaLucrosParaRecompraAprovado = value; }
        }
        
        public string CaracteristicasImportantesAprovado
        {
            get { return _caracteristicasImportantesAprovado; }
            set { _caracteristicasImportantesAprovado = value; }
        }

        /// <summary>
        /// The setter swaps the whole list, so rows added to the previous list are no longer seen
        /// by Equals.
        /// </summary>
        public List<HistoricoPlanoRecompraClasseEspecieAcao> HistoricosPlanosRecompraClasseEspecieAcao
        {
            get { return _historicosPlanosRecompraClasseEspecieAcao; }
            set { _historicosPlanosRecompraClasseEspecieAcao = value; }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// This overloads Equals rather than overriding object.Equals, and GetHashCode is not
        /// changed. Collections and LINQ that call object.Equals still compare by reference. It
        /// dereferences Documento on both sides, so a null Documento throws. The detail lists are
        /// compared row by row, in order, with the rows' own Equals; two null lists compare equal.
        /// </summary>
        public bool Equals(HistoricoPlanoRecompra compare)
        {
            // Dates compare by ticks with ==, decimals by value so 1.5M equals 1.50M, and strings
            // by ordinal content so null differs from the empty string. For two row lists of two
            // rows each where only the second row's QuantidadeAcoesAdquirida differs, Zip yields
            // true then false and All returns false. With counts 2 and 3 the Count test fails
            // first, which matters because Zip alone stops at the shorter list and would miss the
            // extra row.
            return compare != null ?
                   (this.Documento.NumeroSequencialDocumento == compare.Documento.NumeroSequencialDocumento) && (NumeroIdentificacaoPlanoRecompra == compare.NumeroIdentificacaoPlanoRecompra) &&
                   (DataDeliberacao == compare.DataDeliberacao) && (DataInicialPeriodoRecompraAprovado == compare.DataInicialPeriodoRecompraAprovado) &&
                   (DataFinalPeriodoRecompraAprovado == compare.DataFinalPeriodoRecompraAprovado) && (ReservaLucrosParaRecompraAprovado == compare.ReservaLucrosParaRecompraAprovado) &&
                   (CaracteristicasImportantesAprovado == compare.CaracteristicasImportantesAprovado) &&
                   (HistoricosPlanosRecompraClasseEspecieAcao == compare.HistoricosPlanosRecompraClasseEspecieAcao || (HistoricosPlanosRecompraClasseEspecieAcao != null && compare.HistoricosPlanosRecompraClasseEspecieAcao != null &&
                    HistoricosPlanosRecompraClasseEspecieAcao.Count == compare.HistoricosPlanosRecompraClasseEspecieAcao.Count && HistoricosPlanosRecompraClasseEspecieAcao.Zip(compare.HistoricosPlanosRecompraClasseEspecieAcao, (linha, outra) => linha.Equals(outra)).All(igual => igual)))
                : false;
        }

        #endregion
    }
}
