using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe responsável por representar o período de uma demosntração financeira
    /// </summary>
    [Serializable]
    public class PeriodoDemonstracaoFinanceira
    {
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public PeriodoDemonstracaoFinanceira()
        {
            // The form is built eagerly so a default period never has a null parent.
            _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            _numeroIdentificacaoPeriodo = 0;
            // Both dates start at DateTime.MinValue to mark them as not set; a default period
            // therefore has start equal to end.
            _dataInicioPeriodo = System.DateTime.MinValue;
            _dataFimPeriodo = System.DateTime.MinValue;
            // Zero quarter means not set; nothing here restricts the value to one to four.
            _numeroTrimestre = 0;
        }
        /// <summary>
        /// Construtor com parametros
        /// </summary>
        /// <param name="formularioDemonstracaoFinanceira">formularioDemonstracaoFinanceira</param>
        /// <param name="numeroIdentificacaoPeriodo">numeroIdentificacaoPeriodo</param>
        /// <param name="dataInicioPeriodo">dataInicioPeriodo</param>
        /// <param name="dataFimPeriodo">dataFimPeriodo</param>
        /// <param name="numeroTrimestre">numeroTrimestre</param>
        public PeriodoDemonstracaoFinanceira(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira, int numeroIdentificacaoPeriodo, DateTime dataInicioPeriodo, DateTime dataFimPeriodo, int numeroTrimestre)
        {
            // Arguments are stored as given; no check makes sure the start date comes before the
            // end date.
            _formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
            _numeroIdentificacaoPeriodo = numeroIdentificacaoPeriodo;
            _dataInicioPeriodo = dataInicioPeriodo;
            _dataFimPeriodo = dataFimPeriodo;
            _numeroTrimestre = numeroTrimestre;
        }

        // A classe que representa o formulário de 
        // informações financeiras
        private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;

        /// <summary>
        /// Número para identificar esta instância de Periodo
        /// para mantê-las separadas e relacionadas com o 
        /// DadosInformacaoFinanceira
        /// </summary>        
        private int _numeroIdentificacaoPeriodo;

        /// <summary>
        /// Data de Inicio do Período
        /// </summary>
        private DateTime _dataInicioPeriodo;

        /// <summary>
        /// Data final da coluna correspondente em Periodo
        /// </summary>
        private DateTime _dataFimPeriodo;

        /// <summary>
        /// Trimestre desse período, que costuma descrever a coluna correspondente
        /// no layout do formulário.
        /// </summary>
        private int _numeroTrimestre;

        /// <summary>
        /// A propriedade que representa o formulário de informações financeiras que engloba essa
        /// informação financeira adicional.
        /// </summary>
        public FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira
        {
            get { return _formularioDemonstracaoFinanceira; }
            set { _formularioDemonstracaoFinanceira = value; }
        }

        /// <summary>
        /// A propriedade que representa o número que identifica esse período
        /// no formulário de informações financeiras.
        /// </summary>
        public int NumeroIdentificacaoPeriodo
        {
            // This identifier links the period to the financial value rows, so changing it on a
            // period already in use breaks that link.
            get { return _numeroIdentificacaoPeriodo; }
            set { _numeroIdentificacaoPeriodo = value; }
        }

        /// <summary>
        /// A propriedade que representa a data de inicio do período.
        /// </summary>
        public DateTime DataInicioPeriodo
        {
            get { return _dataInicioPeriodo; }
            set { _dataInicioPeriodo = value; }
        }

        /// <summary>
        /// A propriedade que representa a data final do periodo.
        /// </summary>
        public DateTime DataFimPeriodo
        {
            get { return _dataFimPeriodo; }
            set { _dataFimPeriodo = value; }
        }

        /// <summary>
        /// A propriedade que representa o trimestre deste período.
        /// </summary>

        public int NumeroTrimestre
        {
            get { return _numeroTrimestre; }
            set { _numeroTrimestre = value; }
        }
    }
}
