/*
 * Result type of the I4-marshalled bindings, where FAIL reads as 0 and PASS as 1.
 */
namespace Ixdalin.Exact.FlashingApplication.Win32.Enums
{
	internal enum ReturnType
	{
		FAIL,
		PASS
	}
}
