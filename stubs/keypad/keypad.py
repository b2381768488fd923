#!/usr/bin/env python3
"""Stand-in for the keypad and the parts of its Windows driver that Mono lacks, not part of the program.

The keypad (24 or 128 keys) itself: it opens a pseudo-terminal, links COMn in the current
folder to its slave end (Mono's SerialPort opens the port name COM5 as the file ./COM5) and
answers the commands of shared/keypad-protocol.md: echo, D6, D3, D5, B2, B8, BF, e0 and bc,
over 4096 bytes of memory that start with the factory settings.

Usage: keypad.py PRODUCT_ID PORT   (PRODUCT_ID 042F, 0430 or 0431; PORT such as COM5)
"""
import os
import select
import signal
import sys
import tty

MEMORY_SIZE = 4096
FACTORY = bytes([0x00, 0x03, 0x00, 0x00, 0x01, 0x00, 0x11, 0x13])
LINE_DATA = 32


class Keypad:
    def __init__(self, product_id):
        self.product_id = int(product_id, 16)
        self.memory = bytearray(MEMORY_SIZE)
        self.memory[0:len(FACTORY)] = FACTORY
        self.echo = self.memory[4] != 0
        self.mode = 0x11
        self.layer = 0
        self.backlight = 1
        self.writable = False
        self.command = ""

    def receive(self, text):
        """Takes the characters the program sent and gives back what the keypad sends."""
        out = []
        for ch in text:
            if self.echo:
                out.append(ch)
            if ch == ";":
                out.append(self.run(self.command.upper()))
                self.command = ""
            elif ch not in " \r\n":
                self.command += ch
        return "".join(out)

    def run(self, command):
        name = command[:2]
        try:
            args = bytes.fromhex(command[2:])
        except ValueError:
            args = b""
        if name == "D6":
            report = bytes([self.memory[0], 0x01]) + bytes(self.memory[1:8]) + bytes(
                [self.mode, self.layer, self.product_id & 0xFF, self.product_id >> 8])
            return "D6" + report.hex().upper() + "\n\r"
        if name == "D3" and args:
            self.mode = args[0]
        elif name == "D5" and args:
            self.layer = args[0]
        elif name == "B2" and args:
            self.echo = args[0] != 0
        elif name == "B8":
            self.backlight ^= 1
        elif name == "E0":
            self.writable = True
        elif name == "BC" and self.writable and len(args) >= 2:
            address = args[0] | args[1] << 8
            data = args[2:][:max(0, MEMORY_SIZE - address)]
            self.memory[address:address + len(data)] = data
        elif name == "BF" and len(args) >= 4:
            return self.read(args[0] | args[1] << 8, args[2] | args[3] << 8)
        return ""

    def read(self, address, count):
        lines = []
        end = min(address + count, MEMORY_SIZE)
        while address < end:
            data = bytes(self.memory[address:min(address + LINE_DATA, end)])
            line = bytes([0xBF, 0x00, len(data), address & 0xFF, address >> 8]) + data
            lines.append(line.hex().upper() + "\n\r")
            address += len(data)
        return "".join(lines)


def main():
    product_id, port = sys.argv[1], sys.argv[2]
    keypad = Keypad(product_id)
    master, slave = os.openpty()
    # The slave end stays open here, so the master never reads EIO while the program has the
    # port closed.
    tty.setraw(slave)
    os.set_blocking(master, False)
    if os.path.lexists(port):
        os.remove(port)
    os.symlink(os.ttyname(slave), port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    pending = b""
    parent = os.getppid()
    try:
        # Ends with the process that started it.
        while os.getppid() == parent:
            readable, writable, _ = select.select([master], [master] if pending else [], [], 1)
            if readable:
                try:
                    data = os.read(master, 4096)
                except (BlockingIOError, OSError):
                    data = b""
                pending += keypad.receive(data.decode("latin-1")).encode("latin-1")
            if writable and pending:
                try:
                    pending = pending[os.write(master, pending):]
                except BlockingIOError:
                    pass
    finally:
        if os.path.islink(port):
            os.remove(port)


if __name__ == "__main__":
    main()
