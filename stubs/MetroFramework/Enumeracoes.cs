// Stand-in for MetroFramework (a WinForms control library): the style enums that the program's
// forms and controls set. They only carry the value; nothing draws with them.
namespace MetroFramework
{
    public enum MetroColorStyle { Default, Black, White, Blue, Yellow, Custom }

    public enum MetroThemeStyle { Default, Light }

    public enum MetroComboBoxSize { Small, Medium, Tall }

    public enum MetroLabelWeight { Light, Regular, Bold }
}

namespace MetroFramework.Forms
{
    public enum MetroFormBorderStyle { None, FixedSingle }

    public enum MetroFormShadowType { None, AeroShadow }
}
