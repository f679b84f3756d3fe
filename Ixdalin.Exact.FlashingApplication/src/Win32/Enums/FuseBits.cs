/*
 * Names four fuse bits, numbered by position from OSC_FUSE as 0 to SELBOOT_FUSE as 3.
 */
namespace Ixdalin.Exact.FlashingApplication.Win32.Enums
{
	internal enum FuseBits
	{
		OSC_FUSE, BLJB_FUSE, X2_FUSE, SELBOOT_FUSE
	}
}
