#!/usr/bin/env python3
"""Stand-in for an ESC/POS receipt printer (P3 network printer; also the far end of P2).

Reads the bytes the client sends, splits them into receipts at each cut command (GS V) and
writes each receipt into OUTDIR as:
  receipt-NNNN.bin        the raw bytes of the receipt
  receipt-NNNN-K.png      each bit image (ESC *) of the receipt, black on white
  receipt-NNNN.txt        the text, GBK decoded, one printed line a line, with a line
                          "[image receipt-NNNN-K.png WxH]" where an image was printed
The .txt is written last, so a receipt is complete once its .txt exists.

  python3 escpos_printer.py PORT OUTDIR     listen on 127.0.0.1:PORT (network printer)
  python3 escpos_printer.py - OUTDIR        read stdin (serial printer, see serial_printer.sh)
"""
import os
import re
import socket
import struct
import sys
import zlib

ESC, GS, FS, LF = 0x1B, 0x1D, 0x1C, 0x0A
# Commands followed by a fixed number of parameter bytes.
ESC_ARGS = {0x40: 0, 0x32: 0, 0x53: 0, 0x4C: 0, 0x33: 1, 0x61: 1, 0x45: 1, 0x21: 1, 0x2D: 1,
            0x4D: 1, 0x7B: 1, 0x56: 1, 0x20: 1, 0x4A: 1, 0x64: 1, 0x47: 1, 0x74: 1, 0x52: 1,
            0x55: 1, 0x72: 1, 0x24: 2, 0x5C: 2, 0x70: 3}
GS_ARGS = {0x21: 1, 0x42: 1, 0x48: 1, 0x66: 1, 0x68: 1, 0x77: 1, 0x50: 2, 0x4C: 2, 0x57: 2}
FS_ARGS = {0x26: 0, 0x2E: 0, 0x2D: 1, 0x53: 2}


def write_png(path, width, rows):
    """rows: list of lists of 0/1 (1 = black); writes an 8-bit greyscale PNG."""
    raw = b"".join(b"\x00" + bytes(0 if p else 255 for p in row) for row in rows)

    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))

    with open(path, "wb") as f:
        f.write(b"\x89PNG\r\n\x1a\n")
        f.write(chunk(b"IHDR", struct.pack(">IIBBBBB", width, len(rows), 8, 0, 0, 0, 0)))
        f.write(chunk(b"IDAT", zlib.compress(raw)))
        f.write(chunk(b"IEND", b""))


class Printer:
    def __init__(self, outdir):
        self.outdir = outdir
        self.buf = bytearray()
        self.reset()

    def reset(self):
        self.raw = bytearray()
        self.lines = []
        self.line = bytearray()
        self.images = []
        self.image = None
        self.after_band = False
        self.is_cut = False

    def feed(self, data):
        self.buf += data
        while self.buf:
            used = self.step()
            if used == 0:
                return
            self.raw += self.buf[:used]
            del self.buf[:used]
            if self.is_cut:
                self.cut()

    def step(self):
        """Handles one byte or command at the front of buf; returns bytes used, 0 if incomplete."""
        b = self.buf
        c = b[0]
        if c in (ESC, GS, FS):
            if len(b) < 2:
                return 0
            op = b[1]
            if c == ESC and op == 0x2A:
                if len(b) < 5:
                    return 0
                m, n = b[2], b[3] + 256 * b[4]
                dots = 24 if m in (32, 33) else 8
                size = 5 + n * dots // 8
                if len(b) < size:
                    return 0
                self.band(n, dots, b[5:size])
                return size
            if c == GS and op == 0x56:
                if len(b) < 3:
                    return 0
                size = 4 if b[2] in (65, 66, 97, 98, 103, 104) else 3
                if len(b) < size:
                    return 0
                self.is_cut = True
                return size
            table = {ESC: ESC_ARGS, GS: GS_ARGS, FS: FS_ARGS}[c]
            size = 2 + table.get(op, 0)
            return size if len(b) >= size else 0
        self.after_band_check(c)
        return 1

    def after_band_check(self, c):
        if c == LF:
            if self.after_band and not self.line:
                self.after_band = False
                return
            self.close_image()
            self.lines.append(self.text(self.line))
            self.line = bytearray()
        elif c >= 0x20 or c == 0x09:
            self.close_image()
            self.line.append(c)
        self.after_band = False

    def text(self, data):
        return bytes(data).decode("gb18030", errors="replace").rstrip()

    def band(self, width, dots, data):
        if self.line:
            self.lines.append(self.text(self.line))
            self.line = bytearray()
        if self.image is None:
            self.image = {"width": width, "rows": []}
        per = dots // 8
        rows = [[0] * width for _ in range(dots)]
        for x in range(width):
            for k in range(per):
                byte = data[x * per + k]
                for bit in range(8):
                    if byte & (0x80 >> bit):
                        rows[k * 8 + bit][x] = 1
        w = self.image["width"]
        for row in rows:
            self.image["rows"].append((row + [0] * w)[:w])
        self.after_band = True

    def close_image(self):
        if self.image is not None:
            self.images.append(self.image)
            self.lines.append(("image", len(self.images) - 1))
            self.image = None

    def cut(self):
        if self.line:
            self.lines.append(self.text(self.line))
            self.line = bytearray()
        self.close_image()
        if self.images or any(isinstance(l, str) and l.strip() for l in self.lines):
            self.save()
        self.reset()

    def finish(self):
        self.raw += self.buf
        self.buf = bytearray()
        self.cut()

    def save(self):
        os.makedirs(self.outdir, exist_ok=True)
        nums = [int(m.group(1)) for m in (re.match(r"receipt-(\d+)\.bin$", f) for f in os.listdir(self.outdir)) if m]
        base = os.path.join(self.outdir, "receipt-%04d" % (max(nums, default=0) + 1))
        with open(base + ".bin", "wb") as f:
            f.write(self.raw)
        out = []
        for line in self.lines:
            if isinstance(line, tuple):
                img = self.images[line[1]]
                name = "%s-%d.png" % (base, line[1] + 1)
                write_png(name, img["width"], img["rows"])
                out.append("[image %s %dx%d]" % (os.path.basename(name), img["width"], len(img["rows"])))
            else:
                out.append(line)
        with open(base + ".tmp", "w", encoding="utf-8") as f:
            f.write("\n".join(out).rstrip("\n") + "\n")
        os.replace(base + ".tmp", base + ".txt")
        print("printed " + base + ".txt", flush=True)


def serve(port, outdir):
    srv = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind(("127.0.0.1", port))
    srv.listen(5)
    print("escpos printer on 127.0.0.1:%d -> %s" % (port, outdir), flush=True)
    while True:
        # One connection at a time, as a printer takes one job after another.
        conn, _ = srv.accept()
        handle(conn, outdir)


def handle(conn, outdir):
    printer = Printer(outdir)
    with conn:
        while True:
            data = conn.recv(65536)
            if not data:
                break
            printer.feed(data)
    printer.finish()


def main():
    if len(sys.argv) != 3:
        sys.exit(__doc__)
    outdir = sys.argv[2]
    os.makedirs(outdir, exist_ok=True)
    if sys.argv[1] == "-":
        printer = Printer(outdir)
        while True:
            data = os.read(0, 65536)
            if not data:
                break
            printer.feed(data)
        printer.finish()
    else:
        serve(int(sys.argv[1]), outdir)


if __name__ == "__main__":
    main()
