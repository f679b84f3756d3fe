// Namespaces imported by the parts that use this library, from which no type is used. A namespace
// without any type is not visible to other assemblies, so each holds an internal NamespaceDoc.
namespace Ixdalin.Exact.DiagnosticHandler.ConnectionInstance { internal static class NamespaceDoc { } }
namespace Ixdalin.Exact.DiagnosticHandler.Interface { internal static class NamespaceDoc { } }
namespace Ixdalin.Exact.DiagnosticHandler.Exceptions { internal static class NamespaceDoc { } }
namespace Ixdalin.Exact.DiagnosticHandler.Services.Keywords { internal static class NamespaceDoc { } }
namespace Ixdalin.Exact.DiagnosticHandler.Services.Variants { internal static class NamespaceDoc { } }
namespace Ixdalin.Exact.DiagnosticHandler.Services.DidInfo { internal static class NamespaceDoc { } }
namespace Ixdalin.Exact.DiagnosticHandler.Services.ParameterRepository.EEPROM { internal static class NamespaceDoc { } }
namespace Ixdalin.Exact.DiagnosticHandler.Services.ParameterRepository.Group { internal static class NamespaceDoc { } }
namespace Ixdalin.Exact.DiagnosticHandler.Services.ParameterRepository.MemoryBlock { internal static class NamespaceDoc { } }
namespace Ixdalin.Exact.DiagnosticHandler.Services.Responses.RDBI { internal static class NamespaceDoc { } }
