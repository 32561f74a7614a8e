/*
 * Extends the Jornal entity with a state abbreviation string, which is stored and returned
 * unchanged and is null until set.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
   internal class ViewRelatorioJornal : Jornal
   {
       private string _siglaEstado;

       public string SiglaEstado
       {
           get { return _siglaEstado; }
           set { _siglaEstado = value; }
       }
    }
}
