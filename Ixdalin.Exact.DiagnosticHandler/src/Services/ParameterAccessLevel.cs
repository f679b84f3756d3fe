/*
 * Levels are spaced, not sequential: User 0x10, Admin 0x40.
 */
namespace Ixdalin.Exact.DiagnosticHandler.Services
{
    public enum ParameterAccessLevel
    {
        None  = 0x00,
        User  = 0x10,
        Admin = 0x40
    }
}
