using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Classe que pode utilizada
    /// para a impressão de EndereçoDriPessoaEquiparada
    /// no relatório de pdf como também para visualização
    /// do endereço na página de edição de endereços na tela.
    /// </summary>
    public class ViewRelatorioDRIPessoaEquiparada: EnderecoDiretorRelacaoInvestidor
    {
        /// <summary>
        /// This class inherits the address fields from EnderecoDiretorRelacaoInvestidor and adds
        /// only display text. Values here are strings already formatted for the label, so no
        /// parsing or validation happens in this class.
        /// </summary>
        private string _tipoResponsavel;
        /// <summary>
        /// Represeneta texto da descrição 
        /// do tipo de EndereçoDriPessoaEquiparada
        /// para impressão de campo label.
        /// </summary>
        public string TipoResponsavel
        {
            get { return _tipoResponsavel; }
            set { _tipoResponsavel = value; }
        }

        private string _nome;
        /// <summary>
        /// Represeneta texto do
        /// nome do 
        /// Diretor de Relação de Investidores, Auditor Independente ou Outros
        /// para impressão de campo label.
        /// </summary>
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        /// <summary>
        /// The CPF is kept as text, so any masking or formatting must be applied before it is set;
        /// the getter returns the value unchanged.
        /// </summary>
        private string _cpf;
        /// <summary>
        /// Represeneta texto do
        /// cpf do 
        /// Diretor de Relação de Investidores, Auditor Independente ou Outros
        /// para impressão de campo label.
        /// </summary>
        public string Cpf
        {
            get { return _cpf; }
            set { _cpf = value; }
        }

        /// <summary>
        /// The city, state and country names are stored apart from the codes in the base entity.
        /// Nothing here keeps them in step, so whoever fills the view must set both sides together.
        /// </summary>
        private string _nomeCidade;
        /// <summary>
        /// Represeneta a texto da descrição 
        /// do município do EnderecoSede
        /// para impressão de campo label.
        /// </summary>
        public string NomeCidade
        {
            get { return _nomeCidade; }
            set { _nomeCidade = value; }
        }

        private string _nomeEstado;
        /// <summary>
        /// Represeneta a texto da descrição 
        /// do estado do EnderecoSede
        /// para impressão de campo label.
        /// </summary>
        public string NomeEstado
        {
            get { return _nomeEstado; }
            set { _nomeEstado = value; }
        }

        private string _nomePais;
        /// <summary>
        /// Represeneta a texto da descrição 
        /// do país do EnderecoSede
        /// para impressão de campo label.
        /// </summary>
        public string NomePais
        {
            get { return _nomePais; }
            set { _nomePais = value; }
        }

        /// <summary>
        /// The start and end of the responsible person's condition are held as text rather than
        /// dates, so an empty or null end is printed as given. Any date format is fixed by the
        /// caller.
        /// </summary>
        private string _inicioCondicaoResponsavel;
        /// <summary>
        /// Represeneta o texto da descrição
        /// da data inicial 
        /// do status de indicação.
        /// </summary>
        public string InicioCondicaoResponsavel
        {
            get { return _inicioCondicaoResponsavel; }
            set { _inicioCondicaoResponsavel = value; }
        }

        private string _terminoCondicaoResponsavel;
        /// <summary>
        /// Represeneta o texto da descrição
        /// da data final
        /// do status de indicação.
        /// </summary>
        public string TerminoCondicaoResponsavel
        {
            get { return _terminoCondicaoResponsavel; }
            set { _terminoCondicaoResponsavel = value; }
        }
    }
}
