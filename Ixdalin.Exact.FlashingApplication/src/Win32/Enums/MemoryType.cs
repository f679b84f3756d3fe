/*
 * Memory selector passed to SelectMemory as its explicit number. Values run from 0 to 16, then
 * jump to 20 through 28 and to 30, so 17 to 19 and 29 have no member.
 */
namespace Ixdalin.Exact.FlashingApplication.Win32.Enums
{
	internal enum MemoryType
	{
		FLASH=0,
		EEPROM=1,
		CUSTOM=2,
		BOOT=3,
		XAF=4,
		HSB=5,
		SIGNATURE=6,
		SECURITY=7,
		CONFIGURATION=8,
		LPC_BOOT=9,
		MULTICAST=10,
		USER=11,
		MEM_OCDSFR=12,
		MEM_CODE_R51=13,
		MEM_CODE_C51=14,
		MEM_FLASH=15,
		MEM_TESTSDI=16,
        INT_RAM=20,
        EXT_MEM_CS0=21,
        EXT_MEM_CS1=22,
        EXT_MEM_CS2=23,
        EXT_MEM_CS3=24,
        EXT_MEM_CS4=25,
        EXT_MEM_CS5=26,
        EXT_MEM_CS6=27,
        EXT_MEM_CS7=28,
        EXT_MEM_DF=30
	}
}
