/*
 * Lists the hardware choices sent to SelectCommHardware by 0-based position, from NoHwSelected as
 * 0 to IxxatCan2 as 13.
 */
namespace Ixdalin.Exact.FlashingApplication.Win32.Enums
{
    internal enum CommunicationHardware
    {
        NoHwSelected,
        Rs232,
        UsbPort,
        AtmelRs232Can,
        Janz,
        Vector,
        Ixxat,
        Peak,
        SystecUsbCan,
        UsbLpc,
        UsbUart,
        UsbSpi,
        Kvaser,
        IxxatCan2
    }
}
