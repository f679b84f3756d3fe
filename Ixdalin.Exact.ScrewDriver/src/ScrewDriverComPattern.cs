namespace Ixdalin.Exact.ScrewDriver
{
    /// <summary>
    /// Step of the communication with the device; tells ScrewDriverLib how to evaluate the next response
    /// </summary>
    internal enum ScrewDriverComPattern
    {
        None,
        EstablishConnection,
        ReadOemCode,
        ReadDeviceType,
        LoginRequestSeed,
        LoginSendKey,
        ReadUISWVersion,
        ReadHardwareError,
        ReadErrorArray2,
        Finished,
        WriteBeforeDisconnect,
        DisconnectFromDevice,
        StartBootloader,
        McuUpdate,
        McuError,
        StartEMCTesting,
        LockToolFromCFG,
        UnLockToolFromCFG,
        OKNOKReading
    }
}
