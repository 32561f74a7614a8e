/*
 * Holds texts for the PlanoRecompra report, such as its title, as nineteen string properties that
 * store and return exactly what the caller assigns. Unlike the other Literais classes here, the
 * properties have no Literal prefix, so some share a name with the data view. PeriodoRecompra
 * exists on both ViewRelatorioPlanoRecompra and this class and holds different text in each.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioPlanoRecompraLiterais
    {
        /// <summary>
        /// No field is initialised, so every property is null until set. No property reads another,
        /// so the order of assignment does not matter.
        /// </summary>
        private string _tituloRelatorio;
        private string _moeda;
        private string _escalaQuantidade;
        private string _PlanoDeRecompraDeAcoesAprovado;
        private string _periodoRecompra;
        private string _dataLiberacao;
        private string _dataInicial;
        private string _dataFinal;
        private string _reservasLucrosRecompra;
        private string _caracteristicasImportantes;
        private string _acoesAdquiridas;
        private string _especieAcao;
        private string _classeAcao;
        private string _quantidadeAcoesPrevistas;
        private string _percentualAcoesEmCirculacaoPrevistas;
        private string _quantidadeAcoesAprovadas;
        private string _precoMedioPonderadoAquisicao;
        private string _fatorCotacao;
        private string _percentualAcoesEmCirculacaoAdquirida;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
        /// <summary>
        /// Moeda and EscalaQuantidade have no counterpart on the data view. They are stored like
        /// the rest, without any lookup.
        /// </summary>
        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; }
        }
        public string EscalaQuantidade
        {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }
        public string PlanoDeRecompraDeAcoesAprovado
        {
            get { return _PlanoDeRecompraDeAcoesAprovado; }
            set { _PlanoDeRecompraDeAcoesAprovado = value; }
        }
        /// <summary>
        /// DataLiberacao, DataInicial and DataFinal match the three formatted dates on
        /// ViewRelatorioPlanoRecompra. Any of those dates may be empty text when its base date is
        /// DateTime.MinValue.
        /// </summary>
        public string DataLiberacao
        {
            get { return _dataLiberacao; }
            set { _dataLiberacao = value; }
        }
        public string PeriodoRecompra
        {
            get { return _periodoRecompra; }
            set { _periodoRecompra = value; }
        }
        public string DataInicial
        {
            get { return _dataInicial; }
            set { _dataInicial = value; }
        }
        public string DataFinal
        {
            get { return _dataFinal; }
            set { _dataFinal = value; }
        }
        public string ReservasLucrosRecompra
        {
            get { return _reservasLucrosRecompra; }
            set { _reservasLucrosRecompra = value; }
        }
        public string CaracteristicasImportantes
        {
            get { return _caracteristicasImportantes; }
            set { _caracteristicasImportantes = value; }
        }
        /// <summary>
        /// AcoesAdquiridas has no direct counterpart on the data view and is stored as given.
        /// </summary>
        public string AcoesAdquiridas
        {
            get { return _acoesAdquiridas; }
            set { _acoesAdquiridas = value; }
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
        /// Goes with the data view's QuantidadeAcoesPrevistasFormatado; the two names differ only
        /// by that suffix.
        /// </summary>
        public string QuantidadeAcoesPrevistas
        {
            get { return _quantidadeAcoesPrevistas; }
            set { _quantidadeAcoesPrevistas = value; }
        }
        public string PercentualAcoesEmCirculacaoPrevistas
        {
            get { return _percentualAcoesEmCirculacaoPrevistas; }
            set { _percentualAcoesEmCirculacaoPrevistas = value; }
        }
        public string QuantidadeAcoesAprovadas
        {
            get { return _quantidadeAcoesAprovadas; }
            set { _quantidadeAcoesAprovadas = value; }
        }
        /// <summary>
        /// Matches PrecoMedioPonderadoFormatado on the data view, just as FatorCotacao matches
        /// FatorCotacaoFormatado.
        /// </summary>
        public string PrecoMedioPonderadoAquisicao
        {
            get { return _precoMedioPonderadoAquisicao; }
            set { _precoMedioPonderadoAquisicao = value; }
        }
        public string FatorCotacao
        {
            get { return _fatorCotacao; }
            set { _fatorCotacao = value; }
        }
        public string PercentualAcoesEmCirculacaoAdquirida
        {
            get { return _percentualAcoesEmCirculacaoAdquirida; }
            set { _percentualAcoesEmCirculacaoAdquirida = value; }
        }
    }
}
