/*
 * Pairs a Jornal entity with a newspaper name and a state abbreviation, exposing all three as
 * read-write properties with no checks.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class EntidadeEspelhoJornal
    {
        private string _nomeJornal;
        private string _estado;
        private Jornal _Jornal;

        /// <summary>
        /// Starts both strings empty and creates a new Jornal, so getters return no null until a
        /// setter assigns one.
        /// </summary>
        public EntidadeEspelhoJornal()
        {
            _nomeJornal = "";
            _estado = "";
            _Jornal = new Jornal();
        }

        /// <summary>
        /// Stores the arguments as given, including null.
        /// </summary>
        public EntidadeEspelhoJornal(string nomeJornal, string siglaEstado,
            Jornal JornalEntidade)
        {
            _nomeJornal = nomeJornal;
            _estado = siglaEstado;
            _Jornal = JornalEntidade;
        }

        public string NomeJornal
        {
            get { return _nomeJornal; }
            set { _nomeJornal = value; }
        }

        public Jornal JornalEntidade
        {
            get { return _Jornal; }
            set { _Jornal = value; }
        }

        public string SiglaUF
        {
            get { return _estado; }
            set { _estado = value; }
        }
    }
}
