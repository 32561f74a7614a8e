// Stand-in for MetroFramework (a WinForms control library): the style components. They hold
// what the program sets on them and change nothing; MetroToolTip is a plain WinForms ToolTip.
using System.ComponentModel;
using System.Windows.Forms;

namespace MetroFramework.Components
{
    public class MetroStyleManager : Component, ISupportInitialize
    {
        public MetroStyleManager(IContainer container)
        {
            container.Add(this);
        }

        public Form Owner { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class MetroStyleExtender : Component
    {
        public MetroStyleExtender(IContainer container)
        {
            container.Add(this);
        }

        public void SetApplyMetroTheme(Control control, bool value) { }
    }

    public class MetroToolTip : ToolTip
    {
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public MetroStyleManager StyleManager { get; set; }
    }
}
