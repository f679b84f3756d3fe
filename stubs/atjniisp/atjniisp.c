/*
 * Stand-in for Atmel's AtJniIsp.dll (the ISP library that 004 FlashingApplication calls through
 * Win32/AtmelIsp.cs), built as libAtJniIsp.so, which Mono loads for DllImport("AtJniIsp.dll").
 *
 * It simulates an ATmega32U4 in its USB DFU bootloader: the application flash (32 KB less the 4 KB
 * boot section) and the EEPROM (1 KB) are kept as the files flash.bin and eeprom.bin in the folder
 * named by the environment variable ATJNIISP_DEVICE_DIR (a missing file is a blank memory). Without
 * that folder no USB device is found. Only the entry points that FlashingLib calls are here; error
 * codes are those of 004's Status enum, calls return 1 (PASS) or 0 (FAIL).
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

enum { STATUS_PASS = 0, STATUS_ADDRESS_OUT_OF_RANGE_ERROR = 2, STATUS_FUNCTION_NOT_IMPLEMENTED_ERROR = 3,
       STATUS_DEVICE_DOES_NOT_EXIST = 7, STATUS_CANNOT_EXECUTE_COMMAND = 9, STATUS_HARDWARE_DOES_NOT_EXIST = 13,
       STATUS_CANNOT_OPEN_FILE = 22, STATUS_INVALID_HEX_FILE_SYNTAX = 23, STATUS_INVALID_HEX_FILE_CHECKSUM = 24,
       STATUS_VERIFY_DEVICE_ERROR = 26, STATUS_BLANK_CHECK_ERROR = 28, STATUS_INVALID_MEMORY_CONFIG_ERROR = 33,
       STATUS_INVALID_ARGUMENT = 46, STATUS_NO_USB_DEVICE_FOUND_ERROR = 50 };

#define FLASH_SIZE 0x7000
#define EEPROM_SIZE 0x400
#define HEX_DIGITS "0123456789abcdefABCDEF"
#define BOOTLOADER_VERSION 0x00 /* read back as "00", i.e. version 1.0.0 */

/* One memory of the target: the device content, the library's buffer and the buffer's used range. */
struct memory { const char *file; unsigned size; unsigned char *device, *buffer; long lo, hi; };

static unsigned char flash_device[FLASH_SIZE], flash_buffer[FLASH_SIZE];
static unsigned char eeprom_device[EEPROM_SIZE], eeprom_buffer[EEPROM_SIZE];
static struct memory memories[] = { { "flash.bin", FLASH_SIZE, flash_device, flash_buffer, -1, -1 },
                                    { "eeprom.bin", EEPROM_SIZE, eeprom_device, eeprom_buffer, -1, -1 } };
static struct memory *selected = &memories[0];
static int device_selected, port_open, last_error;
static char last_result[64], last_message[512];

static int fail(int status, const char *format, ...)
{
    va_list args;
    va_start(args, format);
    vsnprintf(last_message, sizeof last_message, format, args);
    va_end(args);
    last_error = status;
    return 0;
}

static int pass(void)
{
    last_error = STATUS_PASS;
    strcpy(last_message, "No error.");
    return 1;
}

/* Loads a memory from its file in the device folder (a missing file is a blank memory) or saves it there. */
static void transfer(struct memory *m, int save)
{
    char path[4096];
    snprintf(path, sizeof path, "%s/%s", getenv("ATJNIISP_DEVICE_DIR"), m->file);
    if (!save) memset(m->device, 0xFF, m->size);
    FILE *f = fopen(path, save ? "wb" : "rb");
    if (f == NULL) return;
    if (save) fwrite(m->device, 1, m->size, f); else fread(m->device, 1, m->size, f);
    fclose(f);
}

static int need_device(void)
{
    return port_open ? 1 : fail(STATUS_CANNOT_EXECUTE_COMMAND, "The USB port is not open.");
}

static int check_range(unsigned lo, unsigned hi)
{
    return lo <= hi && hi < selected->size ? 1
        : fail(STATUS_ADDRESS_OUT_OF_RANGE_ERROR, "Address range 0x%X-0x%X is out of range.", lo, hi);
}

/* Puts one byte into the buffer of the selected memory and widens the buffer's used range. */
static void put(unsigned address, unsigned char value)
{
    selected->buffer[address] = value;
    if (selected->lo < 0 || address < selected->lo) selected->lo = address;
    if ((long)address > selected->hi) selected->hi = address;
}

int ispInit(void)
{
    for (int i = 0; i < 2; i++) { memset(memories[i].buffer, 0xFF, memories[i].size); memories[i].lo = memories[i].hi = -1; }
    selected = &memories[0];
    device_selected = port_open = 0;
    return pass();
}

int ispSelectDevice(const char *name)
{
    if (name == NULL || strcasecmp(name, "ATmega32U4") != 0)
        return fail(STATUS_DEVICE_DOES_NOT_EXIST, "Device %s does not exist.", name ? name : "");
    device_selected = 1;
    return pass();
}

int ispSelectCommHardware(int hardware)
{
    return hardware == 2 ? pass() : fail(STATUS_HARDWARE_DOES_NOT_EXIST, "Hardware %d does not exist.", hardware);
}

int ispOpenUsbPort(void)
{
    const char *dir = getenv("ATJNIISP_DEVICE_DIR");
    struct stat st;
    if (!device_selected) return fail(STATUS_DEVICE_DOES_NOT_EXIST, "No device selected.");
    if (dir == NULL || stat(dir, &st) != 0 || !S_ISDIR(st.st_mode))
        return fail(STATUS_NO_USB_DEVICE_FOUND_ERROR, "No USB device found.");
    transfer(&memories[0], 0);
    transfer(&memories[1], 0);
    port_open = 1;
    return pass();
}

int ispReadSpecialByte(int special)
{
    if (!need_device()) return 0;
    if (special != 0) return fail(STATUS_FUNCTION_NOT_IMPLEMENTED_ERROR, "Special byte %d cannot be read.", special);
    snprintf(last_result, sizeof last_result, "%02X", BOOTLOADER_VERSION);
    return pass();
}

int ispSelectMemory(int type)
{
    if (type != 0 && type != 1) return fail(STATUS_INVALID_MEMORY_CONFIG_ERROR, "Memory %d does not exist.", type);
    selected = &memories[type];
    return pass();
}

/* Fills the buffer range with one byte given as two hex digits ("FF"). */
int ispFillBufferAddrRange(unsigned lo, unsigned hi, const char *data)
{
    if (data == NULL || strlen(data) != 2 || strspn(data, HEX_DIGITS) != 2)
        return fail(STATUS_INVALID_ARGUMENT, "Invalid fill data \"%s\".", data ? data : "");
    if (!check_range(lo, hi)) return 0;
    for (unsigned a = lo; a <= hi; a++) put(a, (unsigned char)strtoul(data, NULL, 16));
    return pass();
}

/* Programming flash can only clear bits (erase sets them); EEPROM bytes are erased while written. */
int ispProgramAddrRange(unsigned lo, unsigned hi, int force)
{
    if (!need_device() || !check_range(lo, hi)) return 0;
    for (unsigned a = lo; a <= hi; a++)
        selected->device[a] = selected == &memories[0] ? selected->device[a] & selected->buffer[a] : selected->buffer[a];
    transfer(selected, 1);
    return pass();
}

int ispProgramDevice(void)
{
    if (selected->lo < 0) return fail(STATUS_CANNOT_EXECUTE_COMMAND, "The buffer is empty.");
    return ispProgramAddrRange(selected->lo, selected->hi, 1);
}

int ispVerifyDevice(unsigned lo, unsigned hi)
{
    if (!need_device() || !check_range(lo, hi)) return 0;
    for (unsigned a = lo; a <= hi; a++)
        if (selected->device[a] != selected->buffer[a])
        {
            snprintf(last_result, sizeof last_result, "%04X", a);
            return fail(STATUS_VERIFY_DEVICE_ERROR, "Verify failed at address 0x%04X.", a);
        }
    return pass();
}

/* The chip erase of the DFU bootloader erases the application flash, whatever memory is selected. */
int ispEraseDevice(void)
{
    if (!need_device()) return 0;
    memset(memories[0].device, 0xFF, memories[0].size);
    transfer(&memories[0], 1);
    return pass();
}

int ispBlankCheckMemory(void)
{
    if (!need_device()) return 0;
    for (unsigned a = 0; a < selected->size; a++)
        if (selected->device[a] != 0xFF)
        {
            snprintf(last_result, sizeof last_result, "%04X", a);
            return fail(STATUS_BLANK_CHECK_ERROR, "Memory is not blank at address 0x%04X.", a);
        }
    return pass();
}

/* Reads Intel HEX records 00 (data), 01 (end), 02 and 04 (segment and linear base); 03 and 05 are ignored. */
int ispParseHexFile(const char *path)
{
    char line[600];
    unsigned char record[256 + 5];
    unsigned base = 0, number = 0, status = STATUS_PASS;
    FILE *f = path ? fopen(path, "r") : NULL;
    if (f == NULL) return fail(STATUS_CANNOT_OPEN_FILE, "Cannot open file %s.", path ? path : "");
    while (status == STATUS_PASS && fgets(line, sizeof line, f))
    {
        size_t length = strcspn(line, "\r\n"), count = length / 2;
        unsigned value, sum = 0, type, address;
        number++;
        if (length == 0) continue;
        status = STATUS_INVALID_HEX_FILE_SYNTAX;
        if (line[0] != ':' || length < 11 || length % 2 == 0 || count > sizeof record
            || strspn(line + 1, HEX_DIGITS) < length - 1) break;
        for (size_t i = 0; i < count && sscanf(line + 1 + 2 * i, "%2x", &value) == 1; i++) { record[i] = value; sum += value; }
        type = record[3];
        address = base + (record[1] << 8 | record[2]);
        if (count != record[0] + 5u || type > 5 || ((type == 2 || type == 4) && record[0] != 2)) break;
        status = (sum & 0xFF) != 0 ? STATUS_INVALID_HEX_FILE_CHECKSUM
            : type == 0 && address + record[0] > selected->size ? STATUS_ADDRESS_OUT_OF_RANGE_ERROR : STATUS_PASS;
        if (status != STATUS_PASS || type == 1) break;
        if (type == 0) for (unsigned i = 0; i < record[0]; i++) put(address + i, record[4 + i]);
        if (type == 2 || type == 4) base = (record[4] << 8 | record[5]) << (type == 2 ? 4 : 16);
    }
    fclose(f);
    return status == STATUS_PASS ? pass() : fail(status, "%s in line %u of %s.", status == STATUS_INVALID_HEX_FILE_SYNTAX
        ? "Invalid HEX syntax" : status == STATUS_INVALID_HEX_FILE_CHECKSUM ? "Invalid checksum" : "Address out of range", number, path);
}

static int buffer_address(long address)
{
    if (address < 0) return fail(STATUS_CANNOT_EXECUTE_COMMAND, "The buffer is empty.");
    snprintf(last_result, sizeof last_result, "%04lX", address);
    return pass();
}

int ispGetBufferAddrLo(void) { return buffer_address(selected->lo); }

int ispGetBufferAddrHi(void) { return buffer_address(selected->hi); }

/* The target leaves its bootloader and starts the application. */
int ispEnterAppliMode(int resetPulse, unsigned address)
{
    if (!need_device()) return 0;
    port_open = 0;
    return pass();
}

void ispExit(void) { port_open = 0; }

int ispGetLastError(void) { return last_error; }

/* The marshaller frees returned strings, so each call hands out a fresh copy. */
char *ispGetLastResult(void) { return strdup(last_result); }

char *ispGetLastErrorMssg(void) { return strdup(last_message); }
