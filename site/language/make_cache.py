#!/usr/bin/env python3
"""Build english.Cache from english.txt (both in this directory).

english.txt: one string per line, SECTION<TAB>key<TAB>English text.
Blank lines and lines starting with '#' are ignored. The text is kept
exactly as written (including leading spaces); only the line ending is removed.

english.Cache is the binary file read by ResourceManager.loadCache
(Globalization/src/Lg/ResourceManager.cs):
  - a 25-byte header (ignored by the reader; 25 spaces here),
  - one record of column names (read and discarded),
  - then records up to the end of the file.
A record is 1 byte field count, then per field a 2-byte little-endian
length and that many UTF-8 bytes. A 1-field record names the section for
the records after it; a 3-field record is (key, English, translation) and is
stored as "SECTION.key". loadCache uses Hashtable.Add, so a duplicate
SECTION.key would abort loading: it is rejected here.
"""
import os
import struct
import sys

HERE = os.path.dirname(os.path.abspath(__file__))
SRC = os.path.join(HERE, "english.txt")
DST = os.path.join(HERE, "english.Cache")


def record(*fields):
    out = bytearray([len(fields)])
    for field in fields:
        data = field.encode("utf-8")
        if len(data) > 0xFFFF:
            raise ValueError("field too long: %r" % field[:40])
        out += struct.pack("<H", len(data)) + data
    return bytes(out)


def main():
    out = bytearray(b" " * 25)
    out += record("Code", "English", "Translation")
    seen = set()
    section = None
    count = 0
    with open(SRC, encoding="utf-8-sig") as f:
        for lineno, line in enumerate(f, 1):
            line = line.rstrip("\r\n")
            if not line.strip() or line.startswith("#"):
                continue
            parts = line.split("\t")
            if len(parts) != 3 or not parts[0] or not parts[1]:
                sys.exit("%s:%d: expected SECTION<TAB>key<TAB>text" % (SRC, lineno))
            sec, key, text = parts
            full = sec + "." + key
            if full in seen:
                sys.exit("%s:%d: duplicate key %s" % (SRC, lineno, full))
            seen.add(full)
            if sec != section:
                out += record(sec)
                section = sec
            out += record(key, text, text)
            count += 1
    if count == 0:
        sys.exit("no strings in %s" % SRC)  # the reader needs at least one record
    with open(DST, "wb") as f:
        f.write(out)
    print("wrote %s: %d strings, %d bytes" % (DST, count, len(out)))


if __name__ == "__main__":
    main()
