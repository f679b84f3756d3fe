namespace Ixdalin.UsbLibrary.Devices.Mock
{
    /// <summary>
    /// Protocol state of a simulated tool. Disconnected comes first, because a new mock starts in
    /// the default state.
    /// </summary>
    internal enum MockState
    {
        Disconnected,
        Connected,
        OemCodeReadAfterConnect,
        DeviceTypeReadAfterConnect,
        RequestedSeedUser,
        RequestedSeedAdmin,
        RequestedSeedDevelopment,
        RequestedSeedService,
        LoggedInUser,
        LoggedInAdmin,
        LoggedInDevelopment,
        LoggedInService
    }
}
