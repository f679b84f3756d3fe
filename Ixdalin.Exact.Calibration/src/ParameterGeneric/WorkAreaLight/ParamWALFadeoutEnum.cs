namespace Ixdalin.Exact.Calibration.ParameterGeneric.WorkAreaLight
{
    /// <summary>
    /// Same codes as ParamUnlockToolCFG's first two items: 0x00 is active, 0x01 inactive.
    /// </summary>
    public enum ParamWALFadeoutEnum : byte
    {
        WAL_Active = 0x00,
        WAL_Inactive = 0x01
    }
}
