using System;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Util;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Enum;
using Torvazo.Formularios.Apresentacao.Constantes;
using Torvazo.Formularios.Apresentacao.Controles;
using Excel = Microsoft.Office.Interop.Excel;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        // Flag que indica que a medicao esta tentando salvar no nivel do pai
        private static Boolean _noPai = false;

        // Flag que indica se a logica de validacao sera executada
        private static Boolean _validarNo = true;
    }
}
