/*
 * Two members numbered by position: Read is 0 and Verify is 1.
 */
namespace Ixdalin.Exact.FlashingApplication.Win32.Enums
{
	internal enum ReadOperation
	{
		Read,
		Verify
	}
}
