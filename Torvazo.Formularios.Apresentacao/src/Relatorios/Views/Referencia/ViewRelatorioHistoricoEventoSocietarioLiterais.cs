/*
 * Text holder for the event history report, with thirteen string properties and no logic. Each
 * property reads and writes a private field that is null until assigned. The fields fall into
 * three blocks: header values, three quantity entries, and a per-class block with before and after
 * entries. Some names line up with ViewRelatorioHistoricoEventoSocietario: DataAprovacao sits
 * beside DataAprovacaoFormatada there, and NomeTipoEvento has the same name on both classes.
 * Nothing here copies values between them.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioHistoricoEventoSocietarioLiterais
    {
        private string _tituloRelatorio;
        /// <summary>
        /// The scale values are plain text. No code here scales the quantities that the row type
        /// formats.
        /// </summary>
        private string _escalaMoeda;
        private string _escalaQuantidade;
        private string _dataAprovacao;
        private string _nomeTipoEvento;

        /// <summary>
        /// One entry each for ordinary, preferred and total quantities. The row type has separate
        /// before and after versions of each of these.
        /// </summary>
        private string _quantidadeAcoesOrdinarias;
        private string _quantidadeAcoesPreferenciais;
        private string _quantidadeTotalAcoes;

        /// <summary>
        /// Per-class block. The row type stores its per-class values under different names, such as
        /// ClasseAcaoAntes and QuantidadeClasseAcaoDepois, so no name here matches one there
        /// directly.
        /// </summary>
        private string _capitalSocialPorClasseDeAcao;
        private string _quantidadeDeAcoesAntesDaAprovacao;
        private string _quantidadeDeAcoesDepoisDaAprovacao;
        private string _classeAcao;
        private string _quantidadeAcoes;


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


        public string DataAprovacao
        {
            get { return _dataAprovacao; }
            set { _dataAprovacao = value; }
        }

        public string NomeTipoEvento
        {
            get { return _nomeTipoEvento; }
            set { _nomeTipoEvento = value; }
        }
        public string QuantidadeAcoesOrdinarias
        {
            get { return _quantidadeAcoesOrdinarias; }
            set { _quantidadeAcoesOrdinarias = value; }
        }

        public string QuantidadeAcoesPreferenciais
        {
            get { return _quantidadeAcoesPreferenciais; }
            set { _quantidadeAcoesPreferenciais = value; }
        }

        public string QuantidadeTotalAcoes
        {
            get { return _quantidadeTotalAcoes; }
            set { _quantidadeTotalAcoes = value; }
        }


        public string CapitalSocialPorClasseDeAcao
        {
            set { _capitalSocialPorClasseDeAcao = value; }
            get { return _capitalSocialPorClasseDeAcao; }
        }

        public string QuantidadeDeAcoesAntesDaAprovacao
        {
            set { _quantidadeDeAcoesAntesDaAprovacao = value; }
            get { return _quantidadeDeAcoesAntesDaAprovacao; }
        }

        public string QuantidadeDeAcoesDepoisDaAprovacao
        {
            set { _quantidadeDeAcoesDepoisDaAprovacao = value; }
            get { return _quantidadeDeAcoesDepoisDaAprovacao; }
        }

        public string ClasseAcao
        {
            set { _classeAcao = value; }
            get { return _classeAcao; }
        }

        public string QuantidadeAcoes
        {
            set { _quantidadeAcoes = value; }
            get { return _quantidadeAcoes; }
        }
    }
}
