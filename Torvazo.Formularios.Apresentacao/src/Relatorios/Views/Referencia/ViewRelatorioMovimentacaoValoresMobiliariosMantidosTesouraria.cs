/*
 * Supplies the rows and labels for a report on the movement of treasury-held securities. The first
 * class extends the movement entity with a row number and descriptive strings that the caller
 * sets. It also turns the inherited fiscal-year start and end dates into day/month/year text each
 * time they are read. The second class is a plain bag of caption strings, one per heading, that
 * the caller fills in separately, and neither class computes anything from the other.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Each instance is one report row: inherited entity data plus display-only values that the
    /// caller assigns after building it, with the strings staying null until set.
    /// </summary>
    public class ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria : MovimentacaoValoresMobiliariosMantidosTesouraria
    {
        private int _numeroRegistro;
        private string _dataInicialExSo;
        private string _dataFinalExSo;
        private string _valorMobiliario;
        private string _especieAcao;
        private string _classeAcao;

        /// <summary>
        /// Sequence number of the row in the report; being a plain int, it is 0 until assigned.
        /// </summary>
        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        public string EspecieAcao
        {
            get { return _especieAcao; }
            set { _especieAcao = value; }
        }

        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        /// <summary>
        /// Reads the inherited ExercicioSocial on every get, so the text always matches its current
        /// start date rather than a stored copy. No culture is passed, so the thread's current
        /// culture formats it and the '/' in the pattern becomes that culture's date separator. For
        /// example, day 5 of month 3 prints as 05/03 followed by the four-digit year when that
        /// separator is a slash.
        /// </summary>
        public string DataInicioExercicioSocialFormatado
        {
            get { return ExercicioSocial.DataInicioExercicioSocial.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Same formatting and culture behaviour as the start date, applied to the end of the
        /// fiscal year.
        /// </summary>
        public string DataFimExercicioSocialFormatado
        {
            get { return ExercicioSocial.DataFimExercicioSocial.ToString("dd/MM/yyyy"); }
        }
    }

    /// <summary>
    /// Caption texts for the report; every property is a plain get/set pair with no default, so any
    /// heading left unassigned is null.
    /// </summary>
    public class ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesourariaLiterais
    {
        private string _tituloRelatorio;
        private string _escalaMoeda;
        private string _escalaQuantidade;
        private string _exercicioSocial;
        private string _valorMobiliario;
        private string _especieAcao;
        private string _classeAcao;
        private string _descricaoOutrosValoresMobiliarios;
        private string _movimentacao;
        private string _quantidadeFisica;
        private string _valorTotal;
        private string _precoMedio;
        private string _saldoInicial;
        private string _aquisicao;
        private string _alienacao;
        private string _cancelamento;
        private string _saldoFinal;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string EscalaMoeda
        {
            get { return _escalaMoeda; }
            set { _escalaMoeda = value; }
        }

        public string EscalaQuantidade
        {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }

        public string ExercicioSocial
        {
            get { return _exercicioSocial; }
            set { _exercicioSocial = value; }
        }

        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        public string EspecieAcao
        {
            get { return _especieAcao; }
            set { _especieAcao = value; }
        }

        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string DescricaoOutrosValoresMobiliarios
        {
            get { return _descricaoOutrosValoresMobiliarios; }
            set { _descricaoOutrosValoresMobiliarios = value; }
        }

        public string Movimentacao
        {
            get { return _movimentacao; }
            set { _movimentacao = value; }
        }

        public string QuantidadeFisica
        {
            get { return _quantidadeFisica; }
            set { _quantidadeFisica = value; }
        }

        public string ValorTotal
        {
            get { return _valorTotal; }
            set { _valorTotal = value; }
        }

        public string PrecoMedio
        {
            get { return _precoMedio; }
            set { _precoMedio = value; }
        }

        public string SaldoInicial
        {
            get { return _saldoInicial; }
            set { _saldoInicial = value; }
        }

        public string Aquisicao
        {
            get { return _aquisicao; }
            set { _aquisicao = value; }
        }

        public string Alienacao
        {
            get { return _alienacao; }
            set { _alienacao = value; }
        }

        public string Cancelamento
        {
            get { return _cancelamento; }
            set { _cancelamento = value; }
        }

        public string SaldoFinal
        {
            get { return _saldoFinal; }
            set { _saldoFinal = value; }
        }
    }
}
