/*
 * Holds one share buyback plan entry as plain mutable data. It carries the plan's identifying
 * pair, the approved terms and the figures for shares actually acquired. The approved terms are
 * share kind and class, quantity, percentage in circulation, buyback window, profit reserve and
 * free text. The constructors only seed defaults, and every value is then set through the
 * properties, which store and return the field with no checks. Nothing ties the acquired figures
 * to the approved ones or keeps the two window dates in order. Equals is the only behaviour,
 * comparing two instances value by value.
 */
using System;
using System.Diagnostics;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over the constructors, accessors and Equals
    /// instead of into them.
    /// </summary>
    [DebuggerStepThrough()]
    public class PlanoRecompraAcoes
    {
        private long _numeroSequencialDocumento;
        private int _numeroIdentificacaoPlano;
        private DateTime _dataDeliberacao;
        private int _codigoEspecieAcaoAprovado;
        /// <summary>
        /// The four description fields are set by neither constructor, so they start as null,
        /// unlike _caracteristicasImportantesAprovado, and Equals does not look at them.
        /// </summary>
        private string _descricaoEspecieAcaoAprovado;
        private int _codigoClasseAcaoAprovado;
        private string _descricaoClasseAcaoAprovado;
        private long _quantidadeAcoesAprovado;
        /// <summary>
        /// Both percentages are stored exactly as given; no range or scale is checked anywhere in
        /// this class.
        /// </summary>
        private decimal _percentualAcoesCirculacaoAprovado;
        private DateTime _dataInicialPeriodoRecompraAprovado;
        private DateTime _dataFinalPeriodoRecompraAprovado;
        private string _caracteristicasImportantesAprovado;
        private decimal _reservaLucrosParaRecompraAprovado;
        private int _codigoEspecieAcaoAdquirida;
        private string _descricaoEspecieAcaoAdquirida;
        private int _codigoClasseAcaoAdquirida;
        private string _descricaoClasseAcaoAdquirida;
        private long _quantidadeAcoesAdquirida;
        private decimal _precoMedioPonderadoAdquirida;
        private decimal _percentualAcoesCirculacaoAdquirida;
        
        /// <summary>
        /// Starts every compared value at zero, DateTime.MinValue or String.Empty. Two instances
        /// built here and left untouched therefore compare equal under Equals.
        /// </summary>
        public PlanoRecompraAcoes()
        {
            _numeroSequencialDocumento = 0;
            _numeroIdentificacaoPlano = 0;
            // new DateTime() is DateTime.MinValue (ticks 0, Kind Unspecified) and serves as the
            // unset date, because a DateTime field cannot hold null. Callers must test for
            // MinValue rather than null.
            _dataDeliberacao =  new DateTime();
            _codigoEspecieAcaoAprovado = 0;
            _codigoClasseAcaoAprovado = 0;
            _quantidadeAcoesAprovado = 0;
            _percentualAcoesCirculacaoAprovado = 0;
            _dataInicialPeriodoRecompraAprovado = new DateTime();
            _dataFinalPeriodoRecompraAprovado = new DateTime();
            
            // Only this text field starts as String.Empty rather than null, so string members can
            // be called on it without a null test until a setter stores null.
            _caracteristicasImportantesAprovado = String.Empty;
            _reservaLucrosParaRecompraAprovado = 0;
            _codigoEspecieAcaoAdquirida = 0;
            _codigoClasseAcaoAdquirida = 0;
            _quantidadeAcoesAdquirida = 0;
            _precoMedioPonderadoAdquirida = 0;
            _percentualAcoesCirculacaoAdquirida = 0;
        }
     
        /// <summary>
        /// Applies the same defaults as the parameterless constructor but seeds the document
        /// sequence number and plan id, which are the first two values Equals compares; everything
        /// else must still be set through properties.
        /// </summary>
        public PlanoRecompraAcoes(long numeroSequenciaDocumento, int numeroIdentificacaoPlano)
        {
            _numeroSequencialDocumento = numeroSequenciaDocumento;
            _numeroIdentificacaoPlano = numeroIdentificacaoPlano;
            _dataDeliberacao =  new DateTime();
            _codigoEspecieAcaoAprovado = 0;
            _codigoClasseAcaoAprovado = 0;
            _quantidadeAcoesAprovado = 0;
            _percentualAcoesCirculacaoAprovado = 0;
            _dataInicialPeriodoRecompraAprovado = new DateTime();
            _dataFinalPeriodoRecompraAprovado = new DateTime();
            
            _caracteristicasImportantesAprovado = String.Empty;
            _reservaLucrosParaRecompraAprovado = 0;
            _codigoEspecieAcaoAdquirida = 0;
            _codigoClasseAcaoAdquirida = 0;
            _quantidadeAcoesAdquirida = 0;
            _precoMedioPonderadoAdquirida = 0;
            _percentualAcoesCirculacaoAdquirida = 0;
        }
        
        #region Propriedades
        
        public long NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }
        
        public int NumeroIdentificacaoPlano
        {
            get { return _numeroIdentificacaoPlano; }
            set { _numeroIdentificacaoPlano = value; }
        }
    	
        public DateTime DataDeliberacao
        {
            get { return _dataDeliberacao; }
            set { _dataDeliberacao = value; }
        }

        public int CodigoEspecieAcaoAprovado
        {
            get { return _codigoEspecieAcaoAprovado; }
            set { _codigoEspecieAcaoAprovado = value; }
        }

        public string DescricaoEspecieAcaoAprovado
        {
            get { return _descricaoEspecieAcaoAprovado; }
            set { _descricaoEspecieAcaoAprovado = value; }
        }

        public int CodigoClasseAcaoAprovado
        {
            get { return _codigoClasseAcaoAprovado; }
            set { _codigoClasseAcaoAprovado = value; }
        }

        public string DescricaoClasseAcaoAprovado
        {
            get { return _descricaoClasseAcaoAprovado; }
            set { _descricaoClasseAcaoAprovado = value; }
        }

        public long QuantidadeAcoesAprovado
        {
            get { return _quantidadeAcoesAprovado; }
            set { _quantidadeAcoesAprovado = value; }
        }

        public decimal PercentualAcoesCirculacaoAprovado
        {
            get { return _percentualAcoesCirculacaoAprovado; }
            set { _percentualAcoesCirculacaoAprovado = value; }
        }

        public DateTime DataInicialPeriodoRecompraAprovado
        {
            get { return _dataInicialPeriodoRecompraAprovado; }
            set { _dataInicialPeriodoRecompraAprovado = value; }
        }

        public DateTime DataFinalPeriodoRecompraAprovado
        {
            get { return _dataFinalPeriodoRecompraAprovado; }
            set { _dataFinalPeriodoRecompraAprovado = value; }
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

        public int CodigoEspecieAcaoAdquirida
        {
            get { return _codigoEspecieAcaoAdquirida; }
            set { _codigoEspecieAcaoAdquirida = value; }
        }

        public string DescricaoEspecieAcaoAdquirida
        {
            get { return _descricaoEspecieAcaoAdquirida; }
            set { _descricaoEspecieAcaoAdquirida = value; }
        }

        public int CodigoClasseAcaoAdquirida
        {
            get { return _codigoClasseAcaoAdquirida; }
            set { _codigoClasseAcaoAdquirida = value; }
        }

        public string DescricaoClasseAcaoAdquirida
        {
            get { return _descricaoClasseAcaoAdquirida; }
            set { _descricaoClasseAcaoAdquirida = value; }
        }

        public long QuantidadeAcoesAdquirida
        {
            get { return _quantidadeAcoesAdquirida; }
            set { _quantidadeAcoesAdquirida = value; }
        }

        public decimal PrecoMedioPonderadoAdquirida
        {
            get { return _precoMedioPonderadoAdquirida; }
            set { _precoMedioPonderadoAdquirida = value; }
        }

        public decimal PercentualAcoesCirculacaoAdquirida
        {
            get { return _percentualAcoesCirculacaoAdquirida; }
            set { _percentualAcoesCirculacaoAdquirida = value; }
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// This is an overload taking the class type and does not override Equals(object) or
        /// GetHashCode, so List.Contains, dictionaries and the == operator still compare these
        /// objects by reference. It compares sixteen values and leaves out the four description
        /// strings. For example, two plans that differ only in DescricaoClasseAcaoAprovado compare
        /// equal.
        /// </summary>
        public bool Equals(PlanoRecompraAcoes compare)
        {
            // A null argument returns false. Otherwise the && chain stops at the first mismatch.
            // Decimal == compares numeric value, so 10.5m equals 10.50m. DateTime == compares
            // ticks only, so equal instants with different Kind still match. String == compares
            // content ordinally.
            if (compare != null)
                return NumeroSequencialDocumento == compare.NumeroSequencialDocumento
                    && NumeroIdentificacaoPlano == compare.NumeroIdentificacaoPlano
                    && DataDeliberacao == compare.DataDeliberacao
                    && CodigoEspecieAcaoAprovado == compare.CodigoEspecieAcaoAprovado
                    && CodigoClasseAcaoAprovado == compare.CodigoClasseAcaoAprovado
                    && QuantidadeAcoesAprovado == compare.QuantidadeAcoesAprovado
                    && PercentualAcoesCirculacaoAprovado == compare.PercentualAcoesCirculacaoAprovado
                    && DataInicialPeriodoRecompraAprovado == compare.DataInicialPeriodoRecompraAprovado
                    && DataFinalPeriodoRecompraAprovado == compare.DataFinalPeriodoRecompraAprovado
                    && ReservaLucrosParaRecompraAprovado == compare.ReservaLucrosParaRecompraAprovado
                    && CaracteristicasImportantesAprovado == compare.CaracteristicasImportantesAprovado
                    && CodigoEspecieAcaoAdquirida == compare.CodigoEspecieAcaoAdquirida
                    && CodigoClasseAcaoAdquirida == compare.CodigoClasseAcaoAdquirida
                    && QuantidadeAcoesAdquirida == compare.QuantidadeAcoesAdquirida
                    && PrecoMedioPonderadoAdquirida == compare.PrecoMedioPonderadoAdquirida
                    && PercentualAcoesCirculacaoAdquirida == compare.PercentualAcoesCirculacaoAdquirida;
            else
                return false;
        }

        #endregion
    }
}
