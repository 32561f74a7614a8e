// Stand-in for MetroFramework (a WinForms control library): the program names these namespaces
// in using lines but calls nothing in them; each holds one empty internal marker so the
// namespace exists.
namespace MetroFramework.Drawing { internal static class Marcador { } }

namespace MetroFramework.Fonts { internal static class Marcador { } }

namespace MetroFramework.Native { internal static class Marcador { } }
