// Stand-in for MetroFramework (a WinForms control library): each Metro control is a plain
// subclass of the matching WinForms control, with the Metro settings the program sets kept as
// plain properties.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroLabel : Label
    {
        public MetroLabelWeight FontWeight { get; set; }
        public bool WrapToLine { get; set; }
    }

    public class MetroButton : Button
    {
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseSelectable { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        private MetroButton _customButton;

        /// <summary>The side button of the box; it is never shown here.</summary>
        public MetroButton CustomButton
        {
            get { return _customButton ?? (_customButton = new MetroButton()); }
        }

        public bool UseSelectable { get; set; }
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public MetroComboBoxSize FontSize { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroRadioButton : RadioButton
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroPanel : Panel
    {
        public bool HorizontalScrollbar { get; set; }
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbar { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroGrid : DataGridView
    {
    }

    public class MetroTabControl : TabControl
    {
        public bool UseSelectable { get; set; }
        public bool UseCustomForeColor { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        /// <summary>A value the program keeps with the tab (the company code of its form).</summary>
        public string Value { get; set; }
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroContextMenu : ContextMenuStrip
    {
        public MetroContextMenu(IContainer container) : base(container)
        {
        }
    }
}
