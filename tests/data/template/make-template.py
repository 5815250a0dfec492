#!/usr/bin/env python3
"""Wraps the profile descriptors (XML) into a template file as MainForm.LoadTemplate reads it:
version byte 0, hash size 256 (uint32), SHA-256 of everything after the hash, the descriptor count,
one header per descriptor (profile number uint16, unused uint32, body length uint32), then each
body as base64 of the UTF-8 XML. Little-endian, as BinaryReader reads.
Usage: make-template.py OUT.bin DESC.xml...   (the profile number is read from <ProfileNumber>)
tests/data/template.bin is made here by: ./make-template.py ../template.bin encoder.xml counter.xml"""
import base64, hashlib, re, struct, sys

out, descs = sys.argv[1], sys.argv[2:]
bodies = [base64.b64encode(open(d, 'rb').read()) for d in descs]
numbers = [int(re.search(rb'<ProfileNumber>(\d+)<', open(d, 'rb').read()).group(1)) for d in descs]
rest = struct.pack('<I', len(bodies))
rest += b''.join(struct.pack('<HII', n, 0, len(b)) for n, b in zip(numbers, bodies))
rest += b''.join(bodies)
open(out, 'wb').write(struct.pack('<BI', 0, 256) + hashlib.sha256(rest).digest() + rest)
