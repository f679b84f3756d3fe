#!/bin/sh
# Stand-in for the firmware packaging script ExtractValidationFiles.bat, which ScrewDriverLib runs in this folder
# before an IFU update. An update file is a 16-byte header (the length of the image after it, then the image's
# checksum, both 4 bytes big-endian; 8 bytes unused) followed by the image. Writes the values the library compares
# with the header: CalculatedLength.bin, the length of UpdateIFU.bin, and CalculatedChecksum.bin, the 32-bit sum
# of the image bytes (both 4 bytes, big-endian).
cd "$(dirname "$0")" || exit 1
be32() { printf "$(printf '\\%03o\\%03o\\%03o\\%03o' $(($1 >> 24 & 255)) $(($1 >> 16 & 255)) $(($1 >> 8 & 255)) $(($1 & 255)))"; }
be32 "$(wc -c < UpdateIFU.bin)" > CalculatedLength.bin
be32 "$(tail -c +17 UpdateIFU.bin | od -An -v -tu1 | awk '{ for (i = 1; i <= NF; i++) s += $i } END { printf "%.0f", s % 4294967296 }')" > CalculatedChecksum.bin
