#!/usr/bin/env python3
# Stands in for a HART field device on the far end of a serial line (HartbusComm): reads frames
# from the given tty and answers commands 0, 1, 2, 3, 40, 45 and 46 from its own state; any other
# command gets command status 64 (not implemented).
import os, struct, sys, termios, tty

DEVTYPE, UID = 0x2612, 0x00A1B2   # expanded device type, unique id
state = {'pv': 21.5, 'pv_unit': 32, 'sv': 1013.25, 'sv_unit': 12, 'tv': 3.75, 'tv_unit': 57,
         'qv': 0.5, 'qv_unit': 57, 'lo': 0.0, 'hi': 100.0, 'fixed': 0.0, 'zero': 0.0, 'gain': 1.0}

def f32(v): return struct.pack('>f', v)

def current():
    s = state
    ma = s['fixed'] or 4.0 + 16.0 * (s['pv'] - s['lo']) / (s['hi'] - s['lo'])
    return s['zero'] + s['gain'] * ma

def answer(cmd, data):
    s = state
    if cmd == 0:
        return bytes([0xFE]) + struct.pack('>H', DEVTYPE) + bytes([5, 7, 1, 3, 0x08, 0]) \
            + UID.to_bytes(3, 'big') + bytes([5, 4, 0, 1, 0]) + struct.pack('>HH', 0x6012, 0x6012) + bytes([1])
    if cmd == 1: return bytes([s['pv_unit']]) + f32(s['pv'])
    if cmd == 2: return f32(current()) + f32(100.0 * (s['pv'] - s['lo']) / (s['hi'] - s['lo']))
    if cmd == 3:
        return f32(current()) + b''.join(bytes([s[k + '_unit']]) + f32(s[k]) for k in ('pv', 'sv', 'tv', 'qv'))
    if cmd in (40, 45, 46):
        if len(data) < 4: return 5
        ma = struct.unpack('>f', data[:4])[0]
        if cmd == 40: s['fixed'] = ma
        elif not s['fixed']: return 9
        elif cmd == 45: s['zero'] += s['fixed'] - ma
        else: s['gain'] *= s['fixed'] / ma
        return f32(ma)
    return 64

def serve(fd):
    buf = b''
    while True:
        chunk = os.read(fd, 256)
        if not chunk: return
        buf += chunk
        while True:
            i = 0
            while i < len(buf) and buf[i] == 0xFF: i += 1
            if i == len(buf) or len(buf) < i + 2: break
            delim = buf[i]
            alen = 5 if delim & 0x80 else 1
            at = i + 1 + alen + ((delim >> 5) & 3)        # command byte
            if len(buf) < at + 2 or len(buf) < at + 3 + buf[at + 1]: break
            end = at + 3 + buf[at + 1]
            frame, buf = buf[i:end], buf[end:]
            chk = 0
            for b in frame[:-1]: chk ^= b
            addr, cmd, data = frame[1:1 + alen], frame[at - i], frame[at - i + 2:-1]
            if chk != frame[-1] or delim & 7 != 2: continue
            if alen == 1 and (addr[0] & 0x3F != 0 or cmd != 0): continue
            if alen == 5 and (((addr[0] & 0x3F) << 8 | addr[1]) != DEVTYPE & 0x3FFF or int.from_bytes(addr[2:], 'big') != UID): continue
            r = answer(cmd, data)
            body = bytes([r if isinstance(r, int) else 0, 0]) + (b'' if isinstance(r, int) else r)
            reply = bytes([delim & 0xE0 | 6]) + addr + frame[1 + alen:at - i] + bytes([cmd, len(body)]) + body
            chk = 0
            for b in reply: chk ^= b
            os.write(fd, b'\xff' * 5 + reply + bytes([chk]))

if __name__ == '__main__':
    fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    print('ready', flush=True)
    serve(fd)
