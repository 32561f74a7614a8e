/*
 * Holds the list heading and the column labels for country and admission date in the foreign
 * countries list. There is no constructor, so all three are null until assigned.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    internal class ViewRelatorioPaisesExtrangeirosValorMobiliarioLiterais
    {
        private string _tituloLista;
        private string _pais;
        private string _dataAdmissao;

        public string TituloLista
        {
            get { return _tituloLista; }
            set { _tituloLista = value; }
        }
        

        public string Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        public string DataAdmissao
        {
            get { return _dataAdmissao; }
            set { _dataAdmissao = value; }
        }


    }
}
