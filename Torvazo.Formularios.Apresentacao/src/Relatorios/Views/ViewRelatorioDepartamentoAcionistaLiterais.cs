namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Classe que pode utilizada
    /// para a impressão de labels
    /// necessárias para a impressão
    /// de EndereçoEnderecoSede
    /// no relatório de pdf.
    /// Esta classe foi criada em face
    /// da necessitdade de traduzir para
    /// espanhol os labels que antes não
    /// exisitiam e ficavam com texto
    /// fixo no arquivo de desenho do pdf.
    /// </summary>
    public class ViewRelatorioDepartamentoAcionistaLiterais
    {
        /// <summary>
        /// Every label here is a plain string with no default, so an unset literal stays null and
        /// the report prints nothing for that label. The caller must fill each one in the chosen
        /// language before printing.
        /// </summary>
        private string _literalTituloRelatorio;
        /// <summary>
        /// Represeneta o literal
        /// do título do relatório.
        /// </summary>
        public string LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }

        private string _literalPossuiDepartamentoAcionistas;
        /// <summary>
        /// Represeneta o literal
        /// de possui depertamento acionista.
        /// </summary>
        public string LiteralPossuiDepartamentoAcionistas
        {
            get { return _literalPossuiDepartamentoAcionistas; }
            set { _literalPossuiDepartamentoAcionistas = value; }
        }

        private string _literalContato;
        /// <summary>
        /// Represeneta o literal
        /// de contato.
        /// </summary>
        public string LiteralContato
        {
            get { return _literalContato; }
            set { _literalContato = value; }
        }

        /// <summary>
        /// The property name keeps its spelling as it stands; report layouts that bind to it by
        /// name would stop finding it if it were renamed.
        /// </summary>
        private string _literalEnderecoParaCorrenpondencia;
        /// <summary>
        /// Represeneta o literal
        /// de endereço de correspondência.
        /// </summary>
        public string LiteralEnderecoParaCorrenpondencia
        {
            get { return _literalEnderecoParaCorrenpondencia; }
            set { _literalEnderecoParaCorrenpondencia = value; }
        }

        /// <summary>
        /// Only the label text is held here; the start and end dates themselves come from the data
        /// views, not from this class.
        /// </summary>
        private string _literalDataInicioAtuacao;
        /// <summary>
        /// Represeneta o literal
        /// de Data de Inicio Atuação.
        /// </summary>
        public string LiteralDataInicioAtuacao
        {
            get { return _literalDataInicioAtuacao; }
            set { _literalDataInicioAtuacao = value; }
        }

        private string _literalDataTerminoAtuacao;
        /// <summary>
        /// Represeneta o literal
        /// de Data Termino Atuação.
        /// </summary>
        public string LiteralDataTerminoAtuacao
        {
            get { return _literalDataTerminoAtuacao; }
            set { _literalDataTerminoAtuacao = value; }
        }
    }
}
