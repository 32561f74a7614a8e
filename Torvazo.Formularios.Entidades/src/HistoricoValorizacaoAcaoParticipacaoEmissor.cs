/*
 * Holds one yearly valuation entry for an issuer participation: the exercise number and dates, the
 * book-value and market-value appreciation percentages and the dividend amount received, plus a
 * reference form that XML serialization skips. Fields get their starting values from initializers
 * instead of a constructor, so each instance begins with zeroes, DateTime.MinValue dates and a
 * fresh FormularioReferencia.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    public class HistoricoValorizacaoAcaoParticipacaoEmissor
    {
        private int _numeroIdentificadorSoemParticipante = 0;
        private int _numeroExercicio = 0;
        /// <summary>
        /// new DateTime() equals DateTime.MinValue, the same starting value the other history
        /// records use for their dates.
        /// </summary>
        private DateTime _dataInicioExercicioSocial = new DateTime();
        private DateTime _dataFimExercicioSocial = new DateTime();
        private FormularioReferencia _formularioReferencia = new FormularioReferencia();
        /// <summary>
        /// The literal keeps six decimal places, so an untouched value prints as 0.000000, while
        /// the dividend amount below prints as 0.00.
        /// </summary>
        private decimal _percentualValorizacaoParticipacaoValorContabil = 0.000000M;
        private decimal _percentualValorizacaoParticipacaoValorMercado = 0.000000M;
        private decimal _valorMontanteDividendoRecebido = 0.00M;
        
        #region get e set

        public int NumeroIdentificadorSoemParticipante
        {
            get { return _numeroIdentificadorSoemParticipante; }
            set { _numeroIdentificadorSoemParticipante = value; }
        }

        public int NumeroExercicio
        {
            get { return _numeroExercicio; }
            set { _numeroExercicio = value; }
        }

        public DateTime DataInicioExercicioSocial
        {
            get { return _dataInicioExercicioSocial; }
            set { _dataInicioExercicioSocial = value; }
        }

        public DateTime DataFimExercicioSocial
        {
            get { return _dataFimExercicioSocial; }
            set { _dataFimExercicioSocial = value; }
        }

        /// <summary>
        /// XmlSerializer neither writes nor reads this property, so after deserialization it still
        /// holds the fresh FormularioReferencia from the field initializer until a caller sets the
        /// real one.
        /// </summary>
        [XmlIgnore()]
        public FormularioReferencia FormularioReferencia
        {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }

        public decimal PercentualValorizacaoParticipacaoValorContabil
        {
            get { return _percentualValorizacaoParticipacaoValorContabil; }
            set { _percentualValorizacaoParticipacaoValorContabil = value; }
        }

        public decimal PercentualValorizacaoParticipacaoValorMercado
        {
            get { return _percentualValorizacaoParticipacaoValorMercado; }
            set { _percentualValorizacaoParticipacaoValorMercado = value; }
        }
        
        public decimal ValorMontanteDividendoRecebido
        {
            get { return _valorMontanteDividendoRecebido; }
            set { _valorMontanteDividendoRecebido = value; }
        }

        #endregion
    }
}
