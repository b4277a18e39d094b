#!/usr/bin/env python3
"""Stand-in for a Quavelor Systems ticket printer (FGL commands); no real printer is here.

Listens on 127.0.0.1 TCP (the raw port, default 9100) and on one pseudo-terminal per --com name
(linked as DIR/NAME). Every byte received is appended to one log file. Answers <S1>, <p>, <S2>,
<SN>, <INV2> and the RFID commands <RFSN..>, <RFW..>, <RFR..>; everything else is only logged.

python3 printer.py [--port 9100] [--log PATH] [--status N] [--serial 12345] [--com NAME ...] [--dir DIR]
"""
import argparse
import os
import re
import signal
import socket
import sys
import termios
import threading
import time
import tty

ESC = 0x1b


class Printer:
    """What the device holds: ticket count, download space, RFID blocks, the log."""

    def __init__(self, status, serial, log_path):
        self.lock = threading.Lock()
        self.status = status
        self.serial = serial
        self.tickets = 0
        self.stored = []   # (kind, id) in download space; kind is LOGO, TTF FONT or SOFT FONT
        self.blocks = {}   # RFID block number -> data
        self.log = open(log_path, 'ab')

    def log_bytes(self, data):
        with self.lock:
            self.log.write(data)
            self.log.flush()

    def store(self, kind, ident):
        group = 'LOGO' if kind == 'LOGO' else 'FONT'
        with self.lock:
            same = [e for e in self.stored if (e[0] == 'LOGO') == (group == 'LOGO')]
            if ident is None:
                ident = 1
                while any(e[1] == ident for e in same):
                    ident += 1
            self.stored = [e for e in self.stored if not (e in same and e[1] == ident)]
            self.stored.append((kind, ident))

    def clear(self):
        with self.lock:
            self.stored = []

    def inventory(self):
        with self.lock:
            if not self.stored:
                lines = ['INVENTORY REPORT', 'DOWNLOAD SPACE EMPTY', 'END']
            else:
                lines = ['INVENTORY REPORT'] + ['%s %d' % e for e in self.stored] + ['END']
        return ''.join(line + '\r\n' for line in lines).encode('ascii')


class Link:
    """Parses the byte stream of one connection or pseudo-terminal; answers on the same link."""

    def __init__(self, printer, send):
        self.p = printer
        self.send = send
        self.buf = b''
        self.skip = 0          # payload bytes still to pass over
        self.trailer = False   # a stored logo ends with ESC
        self.store_logo = False
        self.pending_id = None
        self.rfw = None        # RFID block receiving data

    def feed(self, data):
        self.p.log_bytes(data)
        self.buf += data
        while self.buf and self.step():
            pass

    def step(self):
        b = self.buf
        if self.skip:
            n = min(self.skip, len(b))
            self.skip -= n
            self.buf = b[n:]
            return True
        if self.trailer:
            self.trailer = False
            if b[0] == ESC:
                self.buf = b[1:]
                return True
        if b[0] == ord('<'):
            end = b.find(b'>')
            if end < 0 and len(b) < 80:
                return False  # wait for the rest of the command
            if end < 0 or end > 80:
                return self.plain(1)
            self.buf = b[end + 1:]
            self.command(b[1:end].decode('latin-1'))
            return True
        if b[0] == ESC:
            if len(b) < 2 or (b[1] in b'()' and len(b) < 3):
                return False
            if b[1] == ord('c'):
                self.p.clear()
                self.buf = b[2:]
                return True
            if b[1] == ord('<'):
                self.store_logo = True
            elif b[1] in b'()':
                # PCL soft font: ESC )s<n>W font header, ESC (s<n>W character; n binary bytes follow
                m = re.match(rb'\x1b[()]s(\d*)(W?)', b)
                if m and not m.group(2) and m.end() == len(b):
                    return False  # wait for the rest of the header
                if m and m.group(2):
                    if b[1] == ord(')'):
                        self.take_id('SOFT FONT')
                    self.skip = int(m.group(1) or 0)
                    self.buf = b[m.end():]
                    return True
            self.buf = b[1:]
            return True
        ends = [i for i in (b.find(b'<'), b.find(b'\x1b')) if i > 0]
        return self.plain(min(ends) if ends else len(b))

    def plain(self, n):
        if self.rfw is not None:
            self.p.blocks[self.rfw] += self.buf[:n]
        self.buf = self.buf[n:]
        return True

    def take_id(self, kind):
        self.p.store(kind, self.pending_id)
        self.pending_id = None

    def command(self, cmd):
        self.rfw = None
        p = self.p
        m = re.fullmatch(r'G(\d+)|ttf(\d+)|u[cbf](\d+)', cmd)
        if m:
            if cmd.startswith('G') and self.store_logo:
                self.take_id('LOGO')
                self.trailer = True
            elif cmd.startswith('ttf'):
                self.take_id('TTF FONT')
            self.store_logo = False
            self.skip = int(m.group(m.lastindex))
        elif cmd == 'S1':
            self.send(bytes([p.status]))
        elif cmd == 'p':
            with p.lock:
                p.tickets += 1
            self.send(b'\x06')
        elif cmd == 'S2':
            self.send(('FGL46 REV 1.0 TICKETS %d\r\n' % p.tickets).encode('ascii'))
        elif cmd == 'SN':
            self.send((p.serial + '\r').encode('latin-1'))
        elif cmd == 'INV2':
            self.send(p.inventory())
        elif re.fullmatch(r'ID\d+', cmd):
            self.pending_id = int(cmd[2:])
        elif cmd.startswith('RFSN'):
            self.send(b'04A1B2C3D4\r')
        elif re.match(r'RFW\d+,\d+', cmd):
            self.rfw = int(cmd[3:].split(',')[1])
            p.blocks[self.rfw] = b''
        elif re.match(r'RFR\d+,\d+', cmd):
            self.send(p.blocks.get(int(cmd[3:].split(',')[1]), b''))


def serve_tcp(printer, server):
    while True:
        conn, _ = server.accept()
        threading.Thread(target=serve_conn, args=(printer, conn), daemon=True).start()


def serve_conn(printer, conn):
    link = Link(printer, conn.sendall)
    try:
        while True:
            data = conn.recv(65536)
            if not data:
                break
            link.feed(data)
    except OSError:
        pass
    conn.close()


def serve_pty(printer, master, slave_name):
    def send(data):
        os.write(master, data)
    link = Link(printer, send)
    flushed = False
    while True:
        try:
            data = os.read(master, 65536)
        except OSError:
            # EIO: no one has the port open. Drop answers left unread, as a closed serial port
            # would, then wait for the program to open it again.
            if not flushed:
                fd = os.open(slave_name, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
                termios.tcflush(fd, termios.TCIFLUSH)
                os.close(fd)
                flushed = True
            time.sleep(0.01)
            continue
        flushed = False
        if data:
            link.feed(data)


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    ap = argparse.ArgumentParser(description='Quavelor printer stand-in')
    ap.add_argument('--port', type=int, default=9100)
    ap.add_argument('--log', default=os.path.join(here, 'received.log'))
    ap.add_argument('--status', type=int, default=17)
    ap.add_argument('--serial', default='12345')
    ap.add_argument('--com', action='append', default=[])
    ap.add_argument('--dir', default=os.getcwd())
    args = ap.parse_args()

    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(('127.0.0.1', args.port))
    server.listen(16)
    printer = Printer(args.status, args.serial, args.log)
    threading.Thread(target=serve_tcp, args=(printer, server), daemon=True).start()

    links = []
    for name in args.com:
        master, slave = os.openpty()
        tty.setraw(slave)
        path = os.path.join(args.dir, name)
        if os.path.lexists(path):
            os.unlink(path)
        slave_name = os.ttyname(slave)
        os.symlink(slave_name, path)
        # Only the master end stays open, so the program can close and open the port again.
        os.close(slave)
        links.append(path)
        threading.Thread(target=serve_pty, args=(printer, master, slave_name), daemon=True).start()

    stop = threading.Event()
    signal.signal(signal.SIGTERM, lambda *a: stop.set())
    signal.signal(signal.SIGINT, lambda *a: stop.set())
    print('ready', flush=True)
    while not stop.wait(0.5):
        pass
    for path in links:
        if os.path.islink(path):
            os.unlink(path)
    sys.exit(0)


if __name__ == '__main__':
    main()
