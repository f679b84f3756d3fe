/*
 * Stand-in for the Windows APIs that the suite P/Invokes (setupapi.dll, hid.dll, user32.dll
 * RegisterDeviceNotification, kernel32.dll CreateFile/CloseHandle/Beep), so the programs run
 * under Mono on Linux. It reports no USB device: device enumerations are empty and a device
 * cannot be opened. Beep sleeps for its duration.
 * Built by Ixdalin.UsbLibrary/Ixdalin.UsbLibrary.csproj as libwin32.so; Mono finds it
 * through the dllmap entries of Ixdalin.UsbLibrary.dll.config (and of an exe's .config).
 */
#include <stdint.h>
#include <string.h>
#include <time.h>

typedef int BOOL;
typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;

#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)
#define HIDP_STATUS_INVALID_PREPARSED_DATA ((int)0xC0110001)

/* Any non-null value serves as a handle: nothing is ever looked up through it. */
static int dummy;

/* setupapi.dll: a device information set that holds no device. */

void *SetupDiGetClassDevs(const GUID *classGuid, const void *enumerator, void *hwndParent, uint32_t flags)
{
    return &dummy;
}

BOOL SetupDiEnumDeviceInterfaces(void *deviceInfoSet, void *deviceInfoData, const GUID *interfaceClassGuid,
                                 uint32_t memberIndex, void *deviceInterfaceData)
{
    return 0;
}

BOOL SetupDiGetDeviceInterfaceDetail(void *deviceInfoSet, void *deviceInterfaceData, void *detailData,
                                     uint32_t detailDataSize, uint32_t *requiredSize, void *deviceInfoData)
{
    return 0;
}

BOOL SetupDiDestroyDeviceInfoList(void *deviceInfoSet)
{
    return 1;
}

/* hid.dll */

void HidD_GetHidGuid(GUID *hidGuid)
{
    static const GUID hid = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };
    *hidGuid = hid;
}

BOOL HidD_GetPreparsedData(void *hidDeviceObject, void **preparsedData)
{
    *preparsedData = 0;
    return 0;
}

BOOL HidD_FreePreparsedData(void **preparsedData)
{
    return 1;
}

int HidP_GetCaps(void *preparsedData, void *capabilities)
{
    return HIDP_STATUS_INVALID_PREPARSED_DATA;
}

BOOL HidD_GetSerialNumberString(void *hidDeviceObject, void *buffer, uint32_t bufferLength)
{
    return 0;
}

BOOL HidD_GetManufacturerString(void *hidDeviceObject, void *buffer, uint32_t bufferLength)
{
    return 0;
}

BOOL HidD_GetProductString(void *hidDeviceObject, void *buffer, uint32_t bufferLength)
{
    return 0;
}

/* kernel32.dll */

void *CreateFile(const void *fileName, uint32_t desiredAccess, uint32_t shareMode, void *securityAttributes,
                 uint32_t creationDisposition, uint32_t flagsAndAttributes, void *templateFile)
{
    return INVALID_HANDLE_VALUE;
}

BOOL CloseHandle(void *handle)
{
    return 1;
}

BOOL Beep(uint32_t frequency, uint32_t duration)
{
    struct timespec time = { duration / 1000, (long)(duration % 1000) * 1000000L };
    nanosleep(&time, 0);
    return 1;
}

/* user32.dll */

void *RegisterDeviceNotification(void *recipient, void *notificationFilter, uint32_t flags)
{
    return &dummy;
}
