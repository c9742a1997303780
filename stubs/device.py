#!/usr/bin/env python3
"""Stand-in for the RenvoVio LTE door-intercom interface on its USB COM port.

Opens a pseudo-terminal, links it as COM<n> in the working directory (Mono opens the port name as
a path there), keeps its own slave end open, and answers as the device does: OK to the wake-up
(AT) and to each program line "NN*value#", whose value it keeps in memory; after READ it sends the
stored value of code 00, then one code per OK up to code 74 (a code never written as erased
memory, byte FFh), then ESC alone. An ESC from the program cancels. Each line it receives is
logged on standard output. Given a code NN, it leaves the first program line of that code
unanswered and unstored, as when a reply is lost.

Usage: python3 stubs/device.py <n> [NN]     (links COM<n>)
"""
import os
import sys
import tty

ESC = b'\x1b'
LAST_CODE = 74

port = 'COM' + sys.argv[1]
master, slave = os.openpty()
tty.setraw(slave)
if os.path.lexists(port):
    os.unlink(port)
os.symlink(os.ttyname(slave), port)
print('ready on ' + port, flush=True)

memory = {}          # code -> value as written
reading = None       # the code last sent during a read-back
unanswered = sys.argv[2].encode() if len(sys.argv) > 2 else None


def send_code(code):
    os.write(master, memory.get(code, b'\xff') + b'\r')


received = b''
while True:
    received += os.read(master, 1024)
    while b'\r' in received or ESC in received:
        end = min(i for i in (received.find(b'\r'), received.find(ESC)) if i >= 0)
        line, received = received[:end + 1], received[end + 1:]
        text = line.rstrip(b'\r')
        print(text.replace(ESC, b'<ESC>').decode('latin-1'), flush=True)
        if line.endswith(ESC):
            reading = None
        elif text == b'AT':
            os.write(master, b'OK\r')
        elif text == b'READ':
            reading = 0
            send_code(reading)
        elif text == b'OK' and reading is not None:
            reading += 1
            if reading <= LAST_CODE:
                send_code(reading)
            else:
                os.write(master, ESC)
                reading = None
        elif unanswered and text.startswith(unanswered + b'*'):
            unanswered = None
        elif len(text) >= 4 and text[:2].isdigit() and text[2:3] == b'*' and text.endswith(b'#'):
            memory[int(text[:2])] = text[3:-1]
            os.write(master, b'OK\r')
