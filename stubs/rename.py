#!/usr/bin/env python3
"""Gives the functions of a stand-in built from this folder the entry points that Module1 imports.

A function whose entry point (an EntryPoint in src/Module1.cs) is a C++-decorated name, or the name
of the libc function that it calls, is written under that name with each character outside
[A-Za-z0-9_] made '_' and a '_' added. This rewrites the name in place in the library's .dynstr,
padded with NULs, and rebuilds the SysV .hash as one bucket that chains every symbol, so that a
lookup needs no hash of the new name.

Usage: rename.py LIBRARY MODULE1_CS
"""
import re
import struct
import sys

library, module = sys.argv[1:]
renamed = {re.sub(r'\W', '_', e) + '_': e for e in re.findall(r'EntryPoint = "([^"]+)"', open(module).read())}
data = bytearray(open(library, 'rb').read())
shoff, = struct.unpack_from('<Q', data, 0x28)
shentsize, shnum = struct.unpack_from('<HH', data, 0x3A)
sections = [struct.unpack_from('<IIQQQQIIQQ', data, shoff + i * shentsize) for i in range(shnum)]
by_type = {s[1]: s for s in sections}
dynsym, hashtab = by_type[11], by_type[5]  # SHT_DYNSYM, SHT_HASH
dynstr = sections[dynsym[6]][4]
count = dynsym[5] // 24
offsets = [struct.unpack_from('<I', data, dynsym[4] + 24 * i)[0] for i in range(count)]


def names():
    return [data[dynstr + o:data.index(0, dynstr + o)].decode() for o in offsets]


before = names()
for offset, name in zip(offsets, before):
    if name in renamed:
        data[dynstr + offset:dynstr + offset + len(name)] = renamed[name].encode().ljust(len(name), b'\0')
if names() != [renamed.get(n, n) for n in before]:
    sys.exit(f'{library}: a renamed name shares its bytes with another symbol')
struct.pack_into(f'<{count + 3}I', data, hashtab[4], 1, count, count - 1, 0, *range(count - 1))
open(library, 'wb').write(data)
