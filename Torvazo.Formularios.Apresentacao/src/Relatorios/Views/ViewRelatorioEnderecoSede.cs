using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Classe que pode utilizada
    /// para a impressão de EndereçoSede
    /// no relatório de pdf como também para visualização
    /// do endereço na página de edição de endereços na tela.
    /// </summary>
    public class ViewRelatorioEnderecoSede : EnderecoSede
    {
        /// <summary>
        /// The index is a plain int that defaults to 0 and is never set or checked here. Numbering
        /// and ordering of the printed addresses depend entirely on the caller assigning distinct
        /// values.
        /// </summary>
        private int _index;
        /// <summary>
        /// Represeneta um index 
        /// para facilitar a impressão
        /// em página.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// These name fields are display copies of the location that EnderecoSede identifies.
        /// Setting them does not change the inherited address data.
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
        /// This holds the readable address-type description for the label. The caller has to keep
        /// it in step with the type held by the base entity.
        /// </summary>
        private string _descricaoTipoEndereco;
        /// <summary>
        /// Represeneta texto da descrição 
        /// do tipo de EnderecoSede
        /// para impressão de campo label.
        /// </summary>
        public string DescricaoTipoEndereco
        {
            get { return _descricaoTipoEndereco; }
            set { _descricaoTipoEndereco = value; }
        }
    }
}
