using System;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Controles;
using Excel = Microsoft.Office.Interop.Excel;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {

        // Flag que indica se a logica de validacao sera executada
        private static Boolean _validarNo = true;
    }
}
