// Stand-in for MetroFramework (a WinForms control library): MetroMessageBox shows a plain
// WinForms MessageBox and returns its answer.
using System.Windows.Forms;

namespace MetroFramework
{
    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, message, title, buttons, icon);
        }
    }
}
