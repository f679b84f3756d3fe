/*
 * Output format that ReadAddrRange sends as a 32-bit value: Hex386 is 0, Hex86 is 1.
 */
namespace Ixdalin.Exact.FlashingApplication.Win32.Enums
{
	internal enum HexFormat
		{
			Hex386=0,
			Hex86=1
		}
}
