/*
 * Port kinds numbered from 1, so no member has the value 0.
 */
namespace Ixdalin.Exact.FlashingApplication.Win32.Enums
{
	internal enum PortType
	{
		RS232_HW=1,
		USB_HW=2,
		CAN_HW=3
	}
}
