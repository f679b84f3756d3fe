/*
 * Implicit values 0, 1 and 2, so a default field is None.
 */
namespace Ixdalin.Exact.DiagnosticHandler.Services
{
    public enum ParameterAccessType
    {
        None,
        ReadOnly,
        ReadWrite
    }
}
