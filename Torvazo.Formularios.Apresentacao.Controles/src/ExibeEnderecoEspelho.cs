/*
 * A plain holder for an address: the street, complement, postal code, state, municipality and the
 * related Endereco entity, each kept in its own backing field. It has no logic, checks or links
 * between the fields, so callers fill and read every part themselves.
 */
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    class ExibeEnderecoEspelho
    {
        
        private string _logradouro;

        public string Logradouro
        {
            get { return _logradouro; }
            set { _logradouro = value; }
        }
        private string _complemento;

        public string Complemento
        {
            get { return _complemento; }
            set { _complemento = value; }
        }
        private string _cep;

        public string Cep
        {
            get { return _cep; }
            set { _cep = value; }
        }
        private string _UF;

        public string UF
        {
            get { return _UF; }
            set { _UF = value; }
        }
        private string _municipio;

        public string Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }
        /// <summary>
        /// Holds the entity next to the loose text fields. Setting one does not update the other.
        /// </summary>
        private Endereco _entidade;

        public Endereco Entidade
        {
            get { return _entidade; }
            set { _entidade = value; }
        }

        /// <summary>
        /// Leaves every field null until the caller sets it.
        /// </summary>
        public ExibeEnderecoEspelho() { }


    }
}
