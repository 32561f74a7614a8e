/*
 * Holds the label text for the share bookkeeping service provider report: a title plus labels for
 * the values in ViewRelatorioPrestadorServicoEscrituracaoAcoes. The address has a single label,
 * LiteralEnderecoCorrespondencia, while the values class splits it into city, state and country.
 * All labels are null until assigned.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    public class ViewRelatorioPrestadorServicoEscrituracaoAcoesLiterais
    {
        private string _literalTituloRelatorio;
        private string _literalPossuiPrestador;
        private string _literalRazaoSocial;
        private string _literalCNPJ;
        private string _literalNomeResponsavel;
        private string _literalEnderecoCorrespondencia;
        private string _literalPeriodoPrestacaoServico;

        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        public string LiteralPossuiPrestador
        {
            get { return _literalPossuiPrestador; }
            set { _literalPossuiPrestador = value; }
        }

        public string LiteralRazaoSocial
        {
            get { return _literalRazaoSocial; }
            set { _literalRazaoSocial = value; }
        }

        /// <summary>
        /// Spelled LiteralCNPJ here, while the values property is Cnpj, so the names do not match
        /// letter for letter in case.
        /// </summary>
        public string LiteralCNPJ
        {
            get { return _literalCNPJ; }
            set { _literalCNPJ = value; }
        }

        public string LiteralNomeResponsavel
        {
            get { return _literalNomeResponsavel; }
            set { _literalNomeResponsavel = value; }
        }

        public string LiteralEnderecoCorrespondencia
        {
            get { return _literalEnderecoCorrespondencia; }
            set { _literalEnderecoCorrespondencia = value; }
        }


        /// <summary>
        /// A single label covers the period, which the values class holds both as text and as start
        /// and end dates.
        /// </summary>
        public string LiteralPeriodoPrestacaoServico
        {
            get { return _literalPeriodoPrestacaoServico; }
            set { _literalPeriodoPrestacaoServico = value; }
        }
    }
}
