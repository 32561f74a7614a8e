/*
 * Holds the heading and column labels for the trading market report, which match
 * ViewRelatorioValoresMobiliariosMercadoNegociacao. The share and debenture labels, LiteralAcao
 * and LiteralDebentures, have no value property of the same name in that class. All labels are
 * null until assigned, whether the property has a backing field or is auto-implemented.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    public class ViewRelatorioValoresMobiliariosMercadoNegociacaoLiterais
    {
        private string _literalTitulo;
        private string _literalAcao;
        private string _literalDebentures;
        private string _literalMercadoNegociacao;
        private string _literalEntidadeAdministradora;
        private string _literalRelacionamento;
        private string _literalNegociacao;
        private string _literalSeguimentoNegociacao;
        private string _literalInicio;
        private string _literalFim;

        public string LiteralTitulo
        {
            get { return _literalTitulo; }
            set { _literalTitulo = value; }
        }

        public string LiteralAcao
        {
            get { return _literalAcao; }
            set { _literalAcao = value; }
        }

        public string LiteralDebentures
        {
            get { return _literalDebentures; }
            set { _literalDebentures = value; }
        }

        public string LiteralMercadoNegociacao
        {
            get { return _literalMercadoNegociacao; }
            set { _literalMercadoNegociacao = value; }
        }

        public string LiteralEntidadeAdministradora
        {
            get { return _literalEntidadeAdministradora; }
            set { _literalEntidadeAdministradora = value; }
        }

        public string LiteralCodigoNegociacao { get; set; }

        public string LiteralDescricaoClasseAcao { get; set; }

        /// <summary>
        /// Label for the values-class property ComposicaoBDRUnit, even though the names differ.
        /// </summary>
        public string LiteralComposicao { get; set; }

        public string LiteralRelacionamento
         {
            get { return _literalRelacionamento; }
            set { _literalRelacionamento = value; }
        }

        /// <summary>
        /// LiteralRelacionamento and LiteralNegociacao name the two periods. The values class keeps
        /// these as DataInicioRelcTexto and DataFimRelcTexto, and as DataInicioNegTexto and
        /// DataFimNegTexto.
        /// </summary>
        public string LiteralNegociacao
        {
            get { return _literalNegociacao; }
            set { _literalNegociacao = value; }
        }

        public string LiteralSeguimentoNegociacao
        {
            get { return _literalSeguimentoNegociacao; }
            set { _literalSeguimentoNegociacao = value; }
        }

        /// <summary>
        /// There is only one start label and one end label, even though the values class holds two
        /// pairs of start and end dates.
        /// </summary>
        public string LiteralInicio
        {
            get { return _literalInicio; }
            set { _literalInicio = value; }
        }

        public string LiteralFim
        {
            get { return _literalFim; }
            set { _literalFim = value; }
        }

        
    }
}
