using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    class InfoFinSelEspeClassAcaoEspelho
    {
        #region Atributos

        private string _dataExSo;
        private string _especieAcao;
        private string _classeAcao;
        private string _tipoEvento;
        private string _montante;
        private string _pagamentoDividendos;
        private InfoFinSelEspeClasAcao _entidade;

        #endregion

        #region Propriedades

        public string DataExSo
        {
            get { return _dataExSo; }
            set { _dataExSo = value; }
        }

        public string EspecieAcao
        {
            get { return _especieAcao; }
            set { _especieAcao = value; }
        }

        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string TipoEvento
        {
            get { return _tipoEvento; }
            set { _tipoEvento = value; }
        }

        public string Montante
        {
            get { return _montante; }
            set { _montante = value; }
        }

        public string PagamentoDividendos
        {
            get { return _pagamentoDividendos; }
            set { _pagamentoDividendos = value; }
        }

        public InfoFinSelEspeClasAcao Entidade
        {
            get { return _entidade; }
            set { _entidade = value; }
        }

        #endregion
    }
}
