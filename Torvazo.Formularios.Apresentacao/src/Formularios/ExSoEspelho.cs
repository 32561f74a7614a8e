/*
 * Holds three values behind plain get/set properties with no logic: an integer
 * NumeroExercicioSocial, a Periodo string and a DatasExerciciosSociais object. Each setter stores
 * what it is given unchanged, null included, and nothing is validated or derived.
 */
using System.Windows.Forms;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
   public class ExSoEspelho
    {
       /// <summary>
       /// Starts at 0 until set, and no range is enforced.
       /// </summary>
       private int _numeroExercicioSocial;
       private string _periodo;
       private DatasExerciciosSociais _datasExerciciosSociais;

       public DatasExerciciosSociais DatasExerciciosSociais
       {
           get { return _datasExerciciosSociais; }
           set { _datasExerciciosSociais = value; }
       }

       public string Periodo
       {
           get { return _periodo; }
           set { _periodo = value; }
       }

       public int NumeroExercicioSocial
       {
           get { return _numeroExercicioSocial; }
           set { _numeroExercicioSocial = value; }
       }
    }
}
