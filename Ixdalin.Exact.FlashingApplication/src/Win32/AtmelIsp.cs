/*
 * Declares managed entry points into the native AtJniIsp.dll library so the rest of the program
 * can call its exported functions through platform invoke. Each method is a bare extern
 * declaration. The class holds no state and adds no checks, so any device, port or buffer state
 * stays inside the native library between calls, and any required call order is decided there.
 * Results come back either as a raw int or, where marked as a 32-bit integer, as ReturnType, where
 * 0 reads as FAIL and 1 as PASS. Enum arguments are sent as their 32-bit numeric values, so the
 * enum declarations define the numbers the library receives.
 */
using System.Runtime.InteropServices;

using Ixdalin.Exact.FlashingApplication.Win32;
using Ixdalin.Exact.FlashingApplication.Win32.Enums;

namespace Ixdalin.Exact.FlashingApplication.Win32
{
    /// <summary>
    /// Being static and internal, these bindings are reachable only inside this assembly. The
    /// runtime loads the DLL on the first call to any member, so a missing DLL or export shows up
    /// at that call as DllNotFoundException or EntryPointNotFoundException, not at startup.
    /// </summary>
    internal static class AtmelIsp
    {
        /// <summary>
        /// EntryPoint names the exported symbol, so the managed name can differ from it, as Init
        /// does for ispInit. The return is read as a plain 32-bit integer into ReturnType, so a
        /// value other than 0 or 1 still arrives as an unnamed ReturnType value; testing for PASS
        /// is stricter than testing for not FAIL.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispInit")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType Init();

        /// <summary>
        /// Unlike Init, the result is left as a raw int with no mapping to ReturnType, so the
        /// caller interprets its value.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispInitNoCheck")]
        internal static extern int InitNoCheck();

        /// <summary>
        /// The flag is passed as a single unsigned byte, not as a bool or int.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispSetLogEnabled")]
        internal static extern int SetLogEnabled(byte ena);

        /// <summary>
        /// The device name is marshalled as a null-terminated ANSI string (LPStr), so characters
        /// outside the current ANSI code page may be replaced in the conversion.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispSelectDevice")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType SelectDevice([MarshalAs(UnmanagedType.LPStr)] string deviceName);

        /// <summary>
        /// The enum is sent as its numeric value, which follows the member order in
        /// CommunicationHardware: NoHwSelected goes out as 0, Rs232 as 1 and UsbPort as 2.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispSelectCommHardware")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType SelectCommHardware([MarshalAs(UnmanagedType.I4)] CommunicationHardware hardware);

        /// <summary>
        /// baudRate is an unsigned 32-bit value passed straight through, with no check on its value
        /// here.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispOpenRs232Port")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType OpenRs232Port([MarshalAs(UnmanagedType.LPStr)] string portName,
                                                        uint baudRate);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispSyncTarget")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType SyncTarget();

        /// <summary>
        /// Both arguments are passed as given; permanent is a plain int rather than a bool.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispSetTimeout")]
        internal static extern int SetTimeout(uint tsec, int permanent);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispParseHexFile")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType ParseHexFile([MarshalAs(UnmanagedType.LPStr)] string filePathName);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispParseElfFile")]
        internal static extern int ParseElfFile([MarshalAs(UnmanagedType.LPStr)] string filePathName);

        /// <summary>
        /// format is taken as a raw int, not as HexFormat, so the managed side accepts any integer.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispWriteHexFile")]
        internal static extern int WriteHexFile(uint addrLo, uint addrHi,
                                                [MarshalAs(UnmanagedType.LPStr)] string hexFile,
                                                int format);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispBlankCheckMemory")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType BlankCheckMemory();

        /// <summary>
        /// addrLo and addrHi are unsigned 32-bit bounds passed unchanged, here and in the other
        /// range methods; nothing here checks that addrLo is not above addrHi.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispBlankCheckAddrRange")]
        internal static extern int BlankCheckAddrRange(uint addrLo, uint addrHi);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispProgramDevice")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType ProgramDevice();

        /// <summary>
        /// HexFormat is sent as its 32-bit value, 0 for Hex386 and 1 for Hex86, and the output path
        /// hexF goes out as an ANSI string.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispReadAddrRange")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType ReadAddrRange(uint addrLo, uint addrHi,
                                                        [MarshalAs(UnmanagedType.LPStr)] string hexF,
                                                        [MarshalAs(UnmanagedType.I4)] HexFormat format);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispReadDevice")]
        internal static extern int ReadDevice(uint addrLo, uint addrHi);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispVerifyDevice")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType VerifyDevice(uint addrLo, uint addrHi);

        /// <summary>
        /// The 32-bit result is read directly into the Status enum with no range check, so a code
        /// with no named member still arrives as that numeric value.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetLastError")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern Status GetLastError();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispExit")]
        internal static extern void Exit();

        /// <summary>
        /// The percentage is returned as a raw int, with no bounds applied on the managed side.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetTaskCompletionPercent")]
        internal static extern int GetTaskCompletionPercent();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispResetTaskCompletionPercent")]
        internal static extern void ResetTaskCompletionPercent();

        /// <summary>
        /// The handle comes back as a raw IntPtr, not wrapped in a SafeHandle, so the managed side
        /// neither closes it nor checks it for zero.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetTaskPeriodicEventHandle")]
        internal static extern System.IntPtr GetTaskPeriodicEventHandle();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispUpdateCmdsIds")]
        internal static extern int UpdateCmdsIds(int cris);

        /// <summary>
        /// All three arguments are plain ints passed unchanged.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispOpenCanPort")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType OpenCanPort(int canBitRate, int cris, int baudRate);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispOpenUsbPort")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType OpenUsbPort();

        /// <summary>
        /// The byte type limits the node number to 0 through 255.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispSelectCanNode")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType SelectCanNode(byte nodeNumber);

        /// <summary>
        /// MemoryType values are not contiguous: EEPROM goes out as 1, but INT_RAM goes out as 20
        /// and EXT_MEM_DF as 30, because those members carry explicit values.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispSelectMemory")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType SelectMemory([MarshalAs(UnmanagedType.I4)] MemoryType memory);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispEraseDevice")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType EraseDevice();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetDeviceIndex")]
        internal static extern int GetDeviceIndex([MarshalAs(UnmanagedType.LPStr)] string name);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispDataLog")]
        internal static extern void DataLog([MarshalAs(UnmanagedType.LPStr)] string data);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispSetDebugMode")]
        internal static extern void SetDebugMode(int dbg);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispOpenLogFile")]
        internal static extern void OpenLogFile([MarshalAs(UnmanagedType.LPStr)] string logFile);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispExecCmd")]
        internal static extern int ExecCmd([MarshalAs(UnmanagedType.LPStr)] string cmd);

        /// <summary>
        /// The marshaller converts the returned ANSI char pointer into a managed string, unlike
        /// GetErrorMssgFromIdx, which hands back the raw pointer.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetLastResult")]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string GetLastResult();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetMemorySize")]
        internal static extern int GetMemorySize();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispReadSignatureBytes")]
        internal static extern int ReadSignatureBytes();

        /// <summary>
        /// FuseSpecialByte is sent by position: BOOTLOADER_VERSION is 0, SOFTWARE_SECURITY_BYTE is
        /// 2 and P4_CONF is 19. Inserting a member into the enum shifts every later value.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispReadSpecialByte")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType ReadSpecialByte([MarshalAs(UnmanagedType.I4)] FuseSpecialByte specialByte);

        /// <summary>
        /// data is sent as an ANSI string alongside the unsigned range bounds.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispFillBufferAddrRange")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType FillBufferAddrRange(uint addrLo, uint addrHi,
                                                              [MarshalAs(UnmanagedType.LPStr)] string data);

        /// <summary>
        /// forceAddRange has no MarshalAs attribute, so it uses the default platform invoke bool
        /// marshalling, a 4-byte Win32 BOOL where true is 1.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispProgramAddrRange")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType ProgramAddrRange(uint addrLo, uint addrHi, bool forceAddRange);

        /// <summary>
        /// These bind to flip-prefixed exports rather than isp-prefixed ones, which EntryPoint
        /// allows while the managed name keeps Flip.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "flipReadDevice")]
        internal static extern int FlipReadDevice(uint addrLo, uint addrHi);

        [DllImport("AtJniIsp.dll", EntryPoint = "flipVerifyDevice")]
        internal static extern int FlipVerifyDevice(uint addrLo, uint addrHi);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispSetSecurityLevel")]
        internal static extern int SetSecurityLevel(int lev);

        /// <summary>
        /// Returns a raw pointer into native memory; reading it needs Marshal methods, and this
        /// class declares no layout for it.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetErrorVecPtr")]
        internal static extern System.IntPtr GetErrorVecPtr();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetBufferAddrHi")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType GetBufferAddrHi();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetBufferAddrLo")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType GetBufferAddrLo();

        /// <summary>
        /// format is the only string parameter here without a MarshalAs attribute. It gets the
        /// DllImport default character set, which is ANSI, so it is marshalled like the LPStr
        /// parameters. serialNumber is a 64-bit long and serialNumberBase a single byte.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispSerialize")]
        internal static extern int Serialize(int memory, uint addr, long serialNumber, byte serialNumberBase,
                                             string format);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispEnableFuseBit")]
        internal static extern int EnableFuseBit(int fuse);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispDisableFuseBit")]
        internal static extern int DisableFuseBit(int fuse);

        /// <summary>
        /// The value is passed as one unsigned byte alongside the 32-bit selector.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispWriteSpecialByte")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType WriteSpecialByte([MarshalAs(UnmanagedType.I4)] FuseSpecialByte specialByte,
                                                           byte value);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetLastErrorMssg")]
        [return: MarshalAs(UnmanagedType.LPStr)]
        internal static extern string GetLastErrorMssg();

        /// <summary>
        /// Returns the raw char pointer instead of a string, so the caller converts it, for example
        /// with Marshal.PtrToStringAnsi.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispGetErrorMssgFromIdx")]
        internal static extern System.IntPtr GetErrorMssgFromIdx(int errIdx);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispSetRtsLow")]
        internal static extern int SetRtsLow();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispSetRtsHigh")]
        internal static extern int SetRtsHigh();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispSetDtrHigh")]
        internal static extern int SetDtrHigh();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispSetDtrLow")]
        internal static extern int SetDtrLow();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispSetAutoIsp")]
        internal static extern int SetAutoIsp(int rstHi, int psenLo);

        /// <summary>
        /// rstPulse uses the default 4-byte BOOL marshalling, like forceAddRange; addr is an
        /// unsigned 32-bit value.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispEnterAppliMode")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType EnterAppliMode(bool rstPulse, uint addr);

        /// <summary>
        /// nodeNumber is a single byte, as in SelectCanNode.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispEnterIspMode")]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern ReturnType EnterIspMode(byte nodeNumber, uint addr);

        /// <summary>
        /// ocdType is passed as an ANSI string, here and in StartOcdProgrammer.
        /// </summary>
        [DllImport("AtJniIsp.dll", EntryPoint = "ispInitOcd")]
        internal static extern int InitOcd([MarshalAs(UnmanagedType.LPStr)] string ocdType);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispExitOcdProgrammer")]
        internal static extern void ExitOcdProgrammer();

        [DllImport("AtJniIsp.dll", EntryPoint = "ispStartOcdProgrammer")]
        internal static extern void StartOcdProgrammer([MarshalAs(UnmanagedType.LPStr)] string ocdType);

        [DllImport("AtJniIsp.dll", EntryPoint = "ispRandomizeBuffer")]
        internal static extern int RandomizeBuffer();
    }
}
