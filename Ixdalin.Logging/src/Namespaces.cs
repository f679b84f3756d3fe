// Namespaces that using lines of the tree name, from which nothing is used. A namespace reaches
// other assemblies only with a type in it, so each holds one internal marker class.
namespace Ixdalin.Logging.Interfaces { internal static class NamespaceMarker { } }
namespace Ixdalin.Logging.Services { internal static class NamespaceMarker { } }
namespace Ixdalin.Logging.Severity { internal static class NamespaceMarker { } }
