#!/bin/sh
# Stand-in for the firmware packaging script BinToHexUpdatefile.bat, which ScrewDriverLib runs in this folder once
# UpdateIFU.bin has passed its check: writes the image (the bytes after the 16-byte header) as the Intel HEX file
# UpdateIFU.hex for the IFU's STM32 flash at 0x08000000; the library hands it to the DFU program as Sample.hex.
cd "$(dirname "$0")" || exit 1
tail -c +17 UpdateIFU.bin | od -An -v -tu1 | awk '
function record(type, address, data,    count, bytes, sum, line, k) {
    count = split(data, bytes, " ")
    sum = count + int(address / 256) + address % 256 + type
    line = sprintf(":%02X%04X%02X", count, address, type)
    for (k = 1; k <= count; k++) {
        sum += bytes[k]
        line = line sprintf("%02X", bytes[k])
    }
    printf "%s%02X\n", line, (256 - sum % 256) % 256
}
{ for (i = 1; i <= NF; i++) image[size++] = $i }
END {
    upper = -1
    for (offset = 0; offset < size; offset += 16) {
        address = 134217728 + offset
        if (int(address / 65536) != upper) {
            upper = int(address / 65536)
            record(4, 0, int(upper / 256) " " upper % 256)
        }
        data = ""
        for (i = offset; i < offset + 16 && i < size; i++) data = data " " image[i]
        record(0, address % 65536, data)
    }
    record(1, 0, "")
}' > UpdateIFU.hex
