/*
 * Holds one responsible person's display values as plain strings, alongside a
 * DiretorRelacaoInvestidorPessoaEquiparada entity, and exposes them through get/set properties
 * with no validation or conversion. Either constructor fills the fields, and after that each
 * property can be replaced on its own.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios {
    public class EntidadeEspelhoDRI {
        private string _tipoResponsavel;
        private string _nome;
        private string _cpf;
        private string _dataIncio;
        private string _dataFim;
        private Entidades.DiretorRelacaoInvestidorPessoaEquiparada _diretorRelacaoInvestidorPessoaEquiparada;

        /// <summary>
        /// Starts every string as empty and creates a fresh entity, so no getter returns null until
        /// a caller assigns one.
        /// </summary>
        public EntidadeEspelhoDRI() {
            _tipoResponsavel = "";
            _nome = "";
            _cpf = "";
            _dataIncio = "";
            _dataFim = "";
            _diretorRelacaoInvestidorPessoaEquiparada = new Entidades.DiretorRelacaoInvestidorPessoaEquiparada();
        }

        /// <summary>
        /// Takes no end date, so _dataFim stays null here until DataFim is set; the entity
        /// reference is stored as passed.
        /// </summary>
        public EntidadeEspelhoDRI(string tipoResponsavel, string nome, string cpf, string dataInicio, Torvazo.Formularios.Entidades.DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada) {
            _tipoResponsavel = tipoResponsavel;
            _nome = nome;
            _dataIncio = dataInicio;
            _cpf = cpf;
            _diretorRelacaoInvestidorPessoaEquiparada = diretorRelacaoInvestidorPessoaEquiparada;
        }

        public string TipoResponsavel {
            get { return _tipoResponsavel; }
            set { _tipoResponsavel = value; }
        }
        public string Nome {
            get { return _nome; }
            set { _nome = value; }
        }
        public string CPF {
            get { return _cpf; }
            set { _cpf = value; }
        }

        /// <summary>
        /// Dates are kept as the strings given; no format is checked or parsed.
        /// </summary>
        public string DataInicio {
            get { return _dataIncio; }
            set { _dataIncio = value; }
        }

        public string DataFim {
            get { return _dataFim; }
            set { _dataFim = value; }
        }
        public Entidades.DiretorRelacaoInvestidorPessoaEquiparada DRI {
            get { return _diretorRelacaoInvestidorPessoaEquiparada; }
            set { _diretorRelacaoInvestidorPessoaEquiparada = value; }
        }
    }
}
