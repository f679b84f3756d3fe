#!/bin/sh
# Stand-in for the firmware packaging script ExtractToolFirmwareFiles.bat, which ScrewDriverLib runs in this folder
# for the combined MCU + IFU update. Exact12Firmware.bin is a 16-byte header (the length of the content after it,
# then the content's checksum, both 4 bytes big-endian; 8 bytes unused) followed by the MCU update file and then the
# IFU update file, each with its own header as in ExtractValidationFiles.bat. Writes the values the library compares
# with the header, CalculatedToolLength.bin (length of the content) and CalculatedToolChecksum.bin (32-bit sum of its
# bytes), both 4 bytes big-endian, and the two update files UpdateMCUOriginal.bin and UpdateIFUOriginal.bin.
cd "$(dirname "$0")" || exit 1
be32() { printf "$(printf '\\%03o\\%03o\\%03o\\%03o' $(($1 >> 24 & 255)) $(($1 >> 16 & 255)) $(($1 >> 8 & 255)) $(($1 & 255)))"; }
be32 "$(($(wc -c < Exact12Firmware.bin) - 16))" > CalculatedToolLength.bin
be32 "$(tail -c +17 Exact12Firmware.bin | od -An -v -tu1 | awk '{ for (i = 1; i <= NF; i++) s += $i } END { printf "%.0f", s % 4294967296 }')" > CalculatedToolChecksum.bin
mcu=$(od -An -v -tu1 -j16 -N4 Exact12Firmware.bin | awk '{ printf "%.0f", 16 + (($1 * 256 + $2) * 256 + $3) * 256 + $4 }')
tail -c +17 Exact12Firmware.bin | head -c "$mcu" > UpdateMCUOriginal.bin
tail -c +$((17 + mcu)) Exact12Firmware.bin > UpdateIFUOriginal.bin
