/*
 * Extends the HistoricoPlanoRecompra entity with record numbers, text fields and formatted dates
 * for the PlanoRecompra report. The three date getters read base dates and return dd/MM/yyyy, or
 * an empty string when the base holds DateTime.MinValue. Apart from
 * CaracteristicasImportantesAprovadoFormatado, every other Formatado property simply stores and
 * returns the text the caller supplies, so any number or percentage formatting has to be applied
 * before assignment. PossuiDetalhes is a flag set by the caller and not read by this class.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioPlanoRecompra : HistoricoPlanoRecompra
    {
        /// <summary>
        /// The three record numbers are plain ints that default to 0. This class does not relate
        /// them to each other or to the base entity.
        /// </summary>
        private int _numeroRegistro;
        private int _numeroRegistroPlano;
        private int _numeroRegistroClasse;
        /// <summary>
        /// These string fields have no initialiser, so each matching property returns null until
        /// set, unlike most other views here, whose strings start as string.Empty.
        /// </summary>
        private string _periodoRecompra;
        private string _reservaLucrosParaRecompraAprovado;
        private string _especieAcoes;
        private string _classeAcoes;
        /// <summary>
        /// Quantities, percentages, price and factor are held as text, so the report shows them
        /// exactly as given.
        /// </summary>
        private string _quantidadeAcoesPrevistas;
        private string _percentualRelacaoAcoesPrevistas;
        private string _quantidadeAcoes;
        private string _precoMedioPonderado;
        private string _fatorCotacao;
        private string _percentualRelacaoAcoesCirculacao;
        private bool _possuiDetalhes;
        
        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }
        public int NumeroRegistroPlano
        {
            get { return _numeroRegistroPlano; }
            set { _numeroRegistroPlano = value; }
        }
        public int NumeroRegistroClasse
        {
            get { return _numeroRegistroClasse; }
            set { _numeroRegistroClasse = value; }
        }
        public string DataLiberacaoFormatado
        {
            get 
            { 
                // A DataDeliberacao of DateTime.MinValue stands for no date and gives empty text.
                // Otherwise, for example, 30 April 2020 prints as 30/04/2020, with the current
                // culture's date separator.
                if(DataDeliberacao != System.DateTime.MinValue)
                    return DataDeliberacao.ToString("dd/MM/yyyy"); 
                else
                    return string.Empty;
            }
        }
        public string PeriodoRecompra
        {
            get { return _periodoRecompra; }
            set { _periodoRecompra = value; }
        }
        public string DataInicialPeriodoRecompraFormatado
        {
            get 
            { 
                // The start and end of the period are formatted independently, so one can be empty
                // while the other shows a date.
                if(DataInicialPeriodoRecompraAprovado != System.DateTime.MinValue)
                    return DataInicialPeriodoRecompraAprovado.ToString("dd/MM/yyyy"); 
                else
                    return string.Empty;
            }
        }
        public string DataFinalPeriodoRecompraFormatado
        {
            get 
            { 
                if(DataFinalPeriodoRecompraAprovado != System.DateTime.MinValue)
                    return DataFinalPeriodoRecompraAprovado.ToString("dd/MM/yyyy"); 
                else
                    return string.Empty;
            }
        }
        public string ReservaLucrosParaRecompraAprovadoFormatado
        {
            get { return _reservaLucrosParaRecompraAprovado; }
            set { _reservaLucrosParaRecompraAprovado = value; }
        }
        public string CaracteristicasImportantesAprovadoFormatado
        {
            // A read-only pass-through of the base CaracteristicasImportantesAprovado with no
            // formatting; to change the value, set the base property.
            get { return base.CaracteristicasImportantesAprovado; }
        }
        public string EspecieAcoesFormatado
        {
            get { return _especieAcoes; }
            set { _especieAcoes = value; }
        }
        public string ClasseAcoesFormatado
        {
            get { return _classeAcoes; }
            set { _classeAcoes = value; }
        }
        public string QuantidadeAcoesPrevistasFormatado
        {
            get { return _quantidadeAcoesPrevistas; }
            set { _quantidadeAcoesPrevistas = value; }
        }
        public string PercentualRelacaoAcoesPrevistasFormatado
        {
            get { return _percentualRelacaoAcoesPrevistas; }
            set { _percentualRelacaoAcoesPrevistas = value; }
        }
        public string QuantidadeAcoesFormatado
        {
            get { return _quantidadeAcoes; }
            set { _quantidadeAcoes = value; }
        }
        public string PrecoMedioPonderadoFormatado
        {
            get { return _precoMedioPonderado; }
            set { _precoMedioPonderado = value; }
        }
        public string FatorCotacaoFormatado
        {
            get { return _fatorCotacao; }
            set { _fatorCotacao = value; }
        }
        public string PercentualRelacaoAcoesCirculacaoFormatado
        {
            get { return _percentualRelacaoAcoesCirculacao; }
            set { _percentualRelacaoAcoesCirculacao = value; }
        }
        public bool PossuiDetalhes
        {
            get { return _possuiDetalhes; }
            set { _possuiDetalhes = value; }
        }
    }
}
