/*
 * Holds one address row as five independent strings (street, complement, district, city and UF),
 * each exposed through a plain get/set property over its own private field.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Linha exibida no grid de endereços do departamento de acionistas.
    /// </summary>
    public class EntidadeEspelhoEnderecoDepartamentoAcionista
    {
        /// <summary>
        /// Fields start as null and are never checked or trimmed, so whatever a caller assigns,
        /// null or empty included, is returned unchanged.
        /// </summary>
        private string _logradouro;
        private string _complemento;
        private string _bairro;
        private string _cidade;
        private string _uf;

        public string Logradouro
        {
            get { return _logradouro; }
            set { _logradouro = value; }
        }

        public string Complemento
        {
            get { return _complemento; }
            set { _complemento = value; }
        }

        public string Bairro
        {
            get { return _bairro; }
            set { _bairro = value; }
        }

        public string Cidade
        {
            get { return _cidade; }
            set { _cidade = value; }
        }

        public string UF
        {
            get { return _uf; }
            set { _uf = value; }
        }
    }
}
