// Stand-in for OVT.CustomControls (an outside WinForms control library): the program names these
// namespaces in using lines but calls nothing in them; each holds one empty internal marker so
// the namespace exists.
namespace OVT.CustomControls.Controles { internal static class Marcador { } }

namespace OVT.Windows.Forms.CustomControls { internal static class Marcador { } }

namespace OVT.ControlExtensions { internal static class Marcador { } }
