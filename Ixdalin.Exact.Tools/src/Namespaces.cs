// Namespaces that using lines of the tree name, from which nothing is used. A namespace reaches
// other assemblies only with a type in it, so each holds one internal marker class.
namespace Ixdalin.Exact.Tools.Base { internal static class NamespaceMarker { } }
namespace Ixdalin.Exact.Tools.Enum { internal static class NamespaceMarker { } }
namespace Ixdalin.Exact.Tools.Migration { internal static class NamespaceMarker { } }
namespace Ixdalin.Exact.Tools.ToolSettings { internal static class NamespaceMarker { } }
namespace Ixdalin.Exact.Tools.UIHelper { internal static class NamespaceMarker { } }
namespace Ixdalin.Misc.Generics { internal static class NamespaceMarker { } }
