/*
 * Plain holder of fifteen text values for the rights report, with no logic of its own. Each
 * property reads and writes one private string field, and every field is null until a caller
 * assigns it. Nothing here validates, trims or formats the strings, so whatever is assigned is
 * what a reader gets back. PercentualTagLog sits beside
 * ViewRelatorioDireitoClasseEspecieAcao.PercentualTagLogFormatado, but nothing in either class
 * links the two.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioDireitoClasseEspecieAcaoLiterais
    {
        private string _tituloRelatorio;
        private string _especieAcaoOuCda;
        private string _classeAcao;
        private string _percentualTagLog;
        private string _direitoADividendo;
        /// <summary>
        /// The voting entries form a pair: DireitoAVoto and DescricaoDireitoAVoto are stored
        /// separately, and nothing here keeps them consistent or requires one when the other is
        /// set.
        /// </summary>
        private string _direitoAVoto;
        private string _descricaoDireitoAVoto;
        /// <summary>
        /// Conversibilidade is paired with the longer
        /// CondicaoDaConversibilidadeEEfeitoSobreOCapitalSocial entry. The two are independent
        /// fields and can be set in any order.
        /// </summary>
        private string _conversibilidade;
        private string _condicaoDaConversibilidadeEEfeitoSobreOCapitalSocial;
        /// <summary>
        /// Same pairing as above: DireitoAReembolsoDeCapital followed by its description field,
        /// each settable without the other.
        /// </summary>
        private string _direitoAReembolsoDeCapital;
        private string _descricaoDasCaracteristicasDoReembolsoDeCapital;
        /// <summary>
        /// RestricaoACirculacao and DescricaoDaRestricao follow the same independent pairing.
        /// </summary>
        private string _restricaoACirculacao;
        private string _descricaoDaRestricao;
        private string _condicoesParaAlteracaoDosDireitosAsseguradosPorTaisValoresMobiliarios;
        private string _outrasCaracteristicasRelevantes;



        /// <summary>
        /// These property names are the class's public surface. Renaming one breaks any code that
        /// reads the value by that name.
        /// </summary>
        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string EspecieAcaoOuCda
        {
            set { _especieAcaoOuCda = value; }
            get { return _especieAcaoOuCda; }
        }

        public string ClasseAcao
        {
            set { _classeAcao = value; }
            get { return _classeAcao; }
        }


        public string PercentualTagLog
        {
            set { _percentualTagLog = value; }
            get { return _percentualTagLog; }
        }

        public string DireitoADividendo
        {
            set { _direitoADividendo = value; }
            get { return _direitoADividendo; }
        }

        public string DireitoAVoto
        {
            set { _direitoAVoto = value; }
            get { return _direitoAVoto; }
        }

        public string DescricaoDireitoAVoto
        {
            set { _descricaoDireitoAVoto = value; }
            get { return _descricaoDireitoAVoto; }
        }

        public string Conversibilidade
        {
            set { _conversibilidade = value; }
            get { return _conversibilidade; }
        }

        public string CondicaoDaConversibilidadeEEfeitoSobreOCapitalSocial
        {
            set { _condicaoDaConversibilidadeEEfeitoSobreOCapitalSocial = value; }
            get { return _condicaoDaConversibilidadeEEfeitoSobreOCapitalSocial; }
        }

        public string DireitoAReembolsoDeCapital
        {
            set { _direitoAReembolsoDeCapital = value; }
            get { return _direitoAReembolsoDeCapital; }
        }

        public string DescricaoDasCaracteristicasDoReembolsoDeCapital
        {
            set { _descricaoDasCaracteristicasDoReembolsoDeCapital = value; }
            get { return _descricaoDasCaracteristicasDoReembolsoDeCapital; }
        }


        public string RestricaoACirculacao
        {
            set { _restricaoACirculacao = value; }
            get { return _restricaoACirculacao; }
        }

        public string DescricaoDaRestricao
        {
            set { _descricaoDaRestricao = value; }
            get { return _descricaoDaRestricao; }
        }

        public string CondicoesParaAlteracaoDosDireitosAsseguradosPorTaisValoresMobiliarios
        {
            set { _condicoesParaAlteracaoDosDireitosAsseguradosPorTaisValoresMobiliarios = value; }
            get { return _condicoesParaAlteracaoDosDireitosAsseguradosPorTaisValoresMobiliarios; }
        }

        public string OutrasCaracteristicasRelevantes
        {
            set { _outrasCaracteristicasRelevantes = value; }
            get { return _outrasCaracteristicasRelevantes; }
        }
    }
}
