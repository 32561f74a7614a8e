// Stand-in for MetroFramework (a WinForms control library): MetroForm is a plain WinForms Form
// holding the Metro settings the program's forms set.
using System.Windows.Forms;
using MetroFramework.Components;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        public MetroFormBorderStyle BorderStyle { get; set; }
        public MetroFormShadowType ShadowType { get; set; }
        public bool DisplayHeader { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroStyleManager StyleManager { get; set; }
    }
}
