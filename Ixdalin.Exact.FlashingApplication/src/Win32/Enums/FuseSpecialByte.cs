/*
 * Selects the byte for ReadSpecialByte and WriteSpecialByte, sent by position from
 * BOOTLOADER_VERSION as 0 to P4_CONF as 19.
 */
namespace Ixdalin.Exact.FlashingApplication.Win32.Enums
{
	internal enum FuseSpecialByte
	{
		BOOTLOADER_VERSION, SOFTWARE_BOOT_VECTOR, SOFTWARE_SECURITY_BYTE, BOOT_STATUS_BYTE, HARDWARE_BYTE,
		EXTRA_BYTE, DEVICE_BOOT_ID1, DEVICE_BOOT_ID2, DEVICE_MANUF_ID, DEVICE_ID1, DEVICE_ID2, DEVICE_ID3, 
		BTC_1, BTC_2, BTC_3, NNB, CRIS, P1_CONF, P3_CONF, P4_CONF
	}
}
