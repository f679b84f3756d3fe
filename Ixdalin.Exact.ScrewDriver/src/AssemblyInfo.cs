using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Ixdalin.Exact.ScrewDriver")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Ixdalin.FX")]
[assembly: AssemblyProduct("Ixdalin.Exact.ScrewDriver")]
[assembly: AssemblyCopyright("Copyright ©  2018")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]

// ScrewDriverLib looks up its CFG/IFU compatibility table (Exact12LookUpTableForVersions) by this
// version, so it must match the key added there.
[assembly: AssemblyVersion("5.2.6.0")]
[assembly: AssemblyFileVersion("5.2.6.0")]
[assembly: AssemblyInformationalVersion("5.2.6.0")]
