/*
 * Borderless form, centred on screen and hidden from the taskbar, that shows only a
 * "Carregando..." label; its Load handler is empty.
 */
using System;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class splash_carregando : Form
    {
        public splash_carregando()
        {
            InitializeComponent();
        }

        private void splash_carregando_Load(object sender, EventArgs e)
        {

        }
    }
}
