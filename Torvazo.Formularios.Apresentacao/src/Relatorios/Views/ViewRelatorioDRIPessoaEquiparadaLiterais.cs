namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Classe que pode utilizada
    /// para a impressão de labels
    /// necessárias para a impressão
    /// de EndereçoDriPessoaEquiparada
    /// Esta classe foi criada em face
    /// da necessitdade de traduzir para
    /// espanhol os labels que antes não
    /// exisitiam e ficavam com texto
    /// fixo no arquivo do pdf.
    /// </summary>
    public class ViewRelatorioDRIPessoaEquiparadaLiterais
    {
        /// <summary>
        /// The literal views and the data views share property names such as TipoResponsavel and
        /// Nome. The literal holds the caption and the data view holds the value printed beside it.
        /// </summary>
        private string _tituloRelatorio;
        /// <summary>
        /// Represeneta o literal
        /// do titulo relatorio.
        /// </summary>
        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        private string _tipoResponsavel;
        /// <summary>
        /// Represeneta o literal
        /// do tipo de responsável.
        /// </summary>
        public string TipoResponsavel
        {
            get { return _tipoResponsavel; }
            set { _tipoResponsavel = value; }
        }

        private string _nome;
        /// <summary>
        /// Represeneta o literal
        /// de Nome.
        /// </summary>
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        /// <summary>
        /// The name is CPF in upper case here, while the data view uses Cpf; bindings that match by
        /// name must use the exact spelling of each class.
        /// </summary>
        private string _cPF;
        /// <summary>
        /// Represeneta o literal
        /// de CPF.
        /// </summary>
        public string CPF
        {
            get { return _cPF; }
            set { _cPF = value; }
        }

        private string _enderecoCorrespondencia;
        /// <summary>
        /// Represeneta o literal
        /// de Endereço de correspondencia.
        /// </summary>
        public string EnderecoCorrespondencia
        {
            get { return _enderecoCorrespondencia; }
            set { _enderecoCorrespondencia = value; }
        }

        private string _inicioCondicaoResponsavel;
        /// <summary>
        /// Represeneta o literal
        /// de Inicio Condição Responsável.
        /// </summary>
        public string InicioCondicaoResponsavel
        {
            get { return _inicioCondicaoResponsavel; }
            set { _inicioCondicaoResponsavel = value; }
        }

        /// <summary>
        /// Like every literal in this class, this one is null until assigned, and nothing here
        /// supplies a fallback text.
        /// </summary>
        private string _terminoCondicaoResponsavel;
        /// <summary>
        /// Represeneta o literal
        /// de Termino Condição Responsável.
        /// </summary>
        public string TerminoCondicaoResponsavel
        {
            get { return _terminoCondicaoResponsavel; }
            set { _terminoCondicaoResponsavel = value; }
        }
    }
}
