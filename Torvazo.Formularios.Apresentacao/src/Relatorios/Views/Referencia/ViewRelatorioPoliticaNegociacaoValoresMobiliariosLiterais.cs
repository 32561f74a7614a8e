/*
 * Holds texts for the PoliticaNegociacaoValoresMobiliarios report, such as its title, as eight
 * string properties that store and return what the caller assigns. None has an initialiser, so
 * every property starts as null. That includes the auto-property OrgaoResponsavelPelaAprovacao,
 * which behaves the same as the properties with explicit fields.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioPoliticaNegociacaoValoresMobiliariosLiterais
    {
        private string _tituloRelatorio;
        private string _dataAprovacao;
        private string _pessoasVinculadas;
        private string _cargoFuncao;
        private string _politicaNegociacao;
        private string _principaisCaracteristicas;
        private string _periodoVedacaoDescricaoProcedimento;

        public string OrgaoResponsavelPelaAprovacao { get; set; }
        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
        /// <summary>
        /// DataAprovacao matches DataAprovacaoFormatada on the data view, and CargoFuncao matches
        /// its CargosFuncoesVinculadas. Neither the data view nor this class checks that both sides
        /// are filled.
        /// </summary>
        public string DataAprovacao
        {
            get { return _dataAprovacao; }
            set { _dataAprovacao = value; }
        }
        public string PessoasVinculadas
        {
            get { return _pessoasVinculadas; }
            set { _pessoasVinculadas = value; }
        }
        public string CargoFuncao
        {
            get { return _cargoFuncao; }
            set { _cargoFuncao = value; }
        }
        public string PoliticaNegociacao
        {
            get { return _politicaNegociacao; }
            set { _politicaNegociacao = value; }
        }
        public string PrincipaisCaracteristicas
        {
            get { return _principaisCaracteristicas; }
            set { _principaisCaracteristicas = value; }
        }
        public string PeriodoVedacaoDescricaoProcedimento
        {
            get { return _periodoVedacaoDescricaoProcedimento; }
            set { _periodoVedacaoDescricaoProcedimento = value; }
        }
    }
}
