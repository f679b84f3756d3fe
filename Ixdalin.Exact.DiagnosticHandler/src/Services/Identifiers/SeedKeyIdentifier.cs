/*
 * Seeds take 0x00 to 0x03 and keys 0x04 to 0x07. Development and Service swap order between the
 * halves.
 */
namespace Ixdalin.Exact.DiagnosticHandler.Services.Identifiers
{
    public enum SeedKeyIdentifier
    {
        SeedUser = 0x00,
        SeedAdmin = 0x01,
        SeedDevelopment = 0x02,
        SeedService = 0x03,

        KeyUser = 0x04,
        KeyAdmin = 0x05,
        KeyService = 0x06,
        KeyDevelopment = 0x07
    }
}
