#!/usr/bin/env python3
# Stands in for the gateway device (serial link and protocol answers) that E Master configures.
# It opens its end of a pty pair (made by socat, see start.sh) and answers, one reply per request,
# the frames the program sends:
#   - configuration files, functions 0x15 (write a part) and 0x14 (read a part), as framed by
#     src/Comm/SEConfComm.cs, for file types 0x01 (data), 0x02 (parameters) and 0x12 (DTU);
#   - Modbus registers, functions 0x03 (read holding registers) and 0x10 (write multiple), as
#     framed by src/Comm/RegisterStatus.cs, on a register map seeded from registers.txt.
# Anything it does not understand (other station, bad CRC, unknown function or file type) gets
# no answer; the program then times out. Bytes that cannot be framed are dropped one by one.
# With a STATE_DIR, each file written in full is kept there as the device keeps it across restarts.
# Usage: gateway.py DEVICE REGISTERS_FILE [STATE_DIR]   (Python 3 stdlib only; runs until killed)
import os
import re
import select
import sys
import termios
import time
import tty

STATION = 0x01                     # RegisterStatus.SlaveID and SEConfComm.s_byDevID
FN_READ_REGS, FN_WRITE_REGS = 0x03, 0x10
FN_FILE_READ, FN_FILE_WRITE = 0x14, 0x15
FILE_TYPES = (0x01, 0x02, 0x12)    # DataConfig, SEParamConfig, DTUParamConfig
BLOCK = 230                        # SEConfComm.s_iBlockSize
MAX_READ, MAX_WRITE = 125, 123     # Modbus limits on register counts
STALE = 0.1                        # seconds of silence after which an unfinished frame is garbage


def crc16(data):
    """CRC-16/Modbus as ConfBase.CRC16Modbus; the frames carry it low byte first."""
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def with_crc(body):
    c = crc16(body)
    return bytes(body) + bytes((c & 0xFF, c >> 8))


def le16(b, i):
    return b[i] | (b[i + 1] << 8)


def be16(b, i):
    return (b[i] << 8) | b[i + 1]


def text_words(text):
    """Two characters per register, the first in the low byte (RegisterStatus.ParseString takes
    the low byte first), ending with a zero byte."""
    raw = text.encode('utf-8') + b'\0'
    if len(raw) % 2:
        raw += b'\0'
    return [raw[i] | (raw[i + 1] << 8) for i in range(0, len(raw), 2)]


def load_registers(path):
    """Lines 'ADDRESS VALUE [VALUE ...]': values fill consecutive registers from ADDRESS.
    A value is a number (decimal or 0x hex) or a "text" in double quotes; '#' starts a comment."""
    regs = {}
    with open(path, encoding='utf-8') as f:
        for n, line in enumerate(f, 1):
            tokens = []
            for tok in re.findall(r'"[^"]*"|#.*|\S+', line):
                if tok.startswith('#'):
                    break
                tokens.append(tok)
            if not tokens:
                continue
            try:
                addr = int(tokens[0], 0)
                words = []
                for tok in tokens[1:]:
                    if tok.startswith('"'):
                        words += text_words(tok[1:-1])
                    else:
                        words.append(int(tok, 0))
                if not words or not all(0 <= w <= 0xFFFF for w in words + [addr + len(words) - 1]):
                    raise ValueError('value or address out of range')
            except ValueError as e:
                sys.exit('%s:%d: %s' % (path, n, e))
            for i, w in enumerate(words):
                regs[addr + i] = w
    return regs


def frame_length(buf):
    """Length of the frame at the start of buf, 0 if more bytes are needed, -1 if garbage."""
    if len(buf) < 2:
        return 0
    if buf[0] != STATION:
        return -1
    fn = buf[1]
    if fn == FN_READ_REGS:
        return 8                   # station, fn, addr BE, count BE, CRC
    if fn == FN_WRITE_REGS:
        if len(buf) < 7:
            return 0
        count = be16(buf, 4)
        if not 1 <= count <= MAX_WRITE or buf[6] != count * 2:
            return -1
        return 9 + buf[6]          # station, fn, addr, count, byte count, values, CRC
    if fn == FN_FILE_READ:
        return 9                   # station, fn, type, total LE, part LE, CRC
    if fn == FN_FILE_WRITE:
        if len(buf) < 9:
            return 0
        length = le16(buf, 7)
        return 11 + length if length <= BLOCK else -1   # header(9), payload, CRC
    return -1


class Gateway:
    def __init__(self, regs, state=None):
        self.regs = regs
        self.files = {}            # file type -> {'total': n, 'parts': {index: payload}}
        self.state = state
        for ftype in FILE_TYPES:
            path = state and os.path.join(state, 'file-%02x.bin' % ftype)
            if path and os.path.exists(path):
                with open(path, 'rb') as fh:
                    data = fh.read()
                parts = [data[i:i + BLOCK] for i in range(0, len(data), BLOCK)]
                self.files[ftype] = {'total': len(parts), 'parts': dict(enumerate(parts, 1))}

    def keep(self, ftype):
        stored = self.files[ftype]
        if self.state and len(stored['parts']) == stored['total']:
            os.makedirs(self.state, exist_ok=True)
            with open(os.path.join(self.state, 'file-%02x.bin' % ftype), 'wb') as fh:
                fh.write(b''.join(stored['parts'][i] for i in range(1, stored['total'] + 1)))

    def answer(self, f):
        """Reply (bytes) for one CRC-checked frame, or None for no answer."""
        fn = f[1]
        if fn == FN_READ_REGS:
            addr, count = be16(f, 2), be16(f, 4)
            if count > MAX_READ or addr + count > 0x10000:
                return None
            data = b''.join(self.regs.get(a, 0).to_bytes(2, 'big') for a in range(addr, addr + count))
            return with_crc(bytes((STATION, fn, len(data))) + data)
        if fn == FN_WRITE_REGS:
            addr, count = be16(f, 2), be16(f, 4)
            if addr + count > 0x10000:
                return None
            for i in range(count):
                self.regs[addr + i] = be16(f, 7 + 2 * i)
            return with_crc(f[:6])     # station, fn, address, count
        ftype = f[2]
        if ftype not in FILE_TYPES:
            return None
        total, part = le16(f, 3), le16(f, 5)
        if fn == FN_FILE_WRITE:
            if part == 1:
                self.files[ftype] = {'total': total, 'parts': {}}
            stored = self.files.get(ftype)
            if not stored or stored['total'] != total or not 1 <= part <= total:
                return None
            stored['parts'][part] = bytes(f[9:-2])
            self.keep(ftype)
            return with_crc(f[:9])     # the request's first 9 bytes, fresh CRC
        stored = self.files.get(ftype)              # FN_FILE_READ: the total sent is ignored
        if not stored or part not in stored['parts']:
            return None
        payload = stored['parts'][part]
        head = bytes((STATION, fn, ftype)) + stored['total'].to_bytes(2, 'little') \
            + part.to_bytes(2, 'little') + len(payload).to_bytes(2, 'little')
        return with_crc(head + payload)


def log(msg):
    sys.stderr.write(time.strftime('%H:%M:%S ') + msg + '\n')
    sys.stderr.flush()


def serve(fd, gw):
    buf = bytearray()
    last = time.monotonic()
    while True:
        ready = select.select([fd], [], [], STALE)[0]
        if ready:
            try:
                data = os.read(fd, 4096)
            except OSError:
                data = b''
            if not data:               # other side gone for now: wait, do not spin
                time.sleep(0.2)
                continue
            buf += data
            last = time.monotonic()
        stale = time.monotonic() - last >= STALE
        while buf:
            n = frame_length(buf)
            if n == 0 or n > len(buf):
                if not stale:
                    break              # wait for the rest of the frame
                n = -1                 # unfinished and silent: garbage
            if n < 0:
                log('drop %02x' % buf[0])
                del buf[0]
                continue
            frame = bytes(buf[:n])
            if le16(frame, n - 2) != crc16(frame[:-2]):
                log('bad crc, drop %02x' % buf[0])
                del buf[0]
                continue
            del buf[:n]
            reply = gw.answer(frame)
            log('req %s -> %s' % (frame[:9].hex(), reply[:9].hex() if reply else 'no answer'))
            if reply:
                os.write(fd, reply)


def main():
    if len(sys.argv) not in (3, 4):
        sys.exit('usage: gateway.py DEVICE REGISTERS_FILE [STATE_DIR]')
    gw = Gateway(load_registers(sys.argv[2]), sys.argv[3] if len(sys.argv) == 4 else None)
    fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd, termios.TCSANOW)      # TCSANOW: keep bytes already waiting
    log('gateway stand-in on %s, %d registers seeded' % (sys.argv[1], len(gw.regs)))
    serve(fd, gw)


if __name__ == '__main__':
    main()
