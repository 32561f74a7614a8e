using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Linha exibida no grid de contatos do departamento de acionistas; as datas ficam como texto
    /// (vazias quando não informadas) e Entidade guarda o registro para a coluna oculta.
    /// </summary>
    public class EntidadeEspelhoDepartamentoAcionista
    {
        private string _nome;
        private string _dataInicio;
        private string _dataFim;
        private DepartamentoAcionista_v2 _entidade;

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public string DataInicio
        {
            get { return _dataInicio; }
            set { _dataInicio = value; }
        }

        public string DataFim
        {
            get { return _dataFim; }
            set { _dataFim = value; }
        }

        public DepartamentoAcionista_v2 Entidade
        {
            get { return _entidade; }
            set { _entidade = value; }
        }
    }
}
