/*
 * Extends OutroPaisEstrangeiroValorMobiliarioNegociado with a readable Pais string for display,
 * which is null until set.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    internal class ViewRelatorioPaisesExtrangeirosValorMobiliario : OutroPaisEstrangeiroValorMobiliarioNegociado
    {
        private string _pais;

        public string Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }
        
        private string _dataAdmissao;
    }
}
