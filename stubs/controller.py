# Stand-in for the GreenBox controller (a device, not rebuilt): a pseudo-terminal whose slave is linked
# at the path given first, answering every line it receives with all lines of the data file given second
# but for its comment lines, which start with "#".
# Usage: python3 stubs/controller.py /dev/ttyUSB0 stubs/controller.txt
import os, signal, sys, tty

link, data = sys.argv[1], sys.argv[2]
master, slave = os.openpty()
tty.setraw(slave)
if os.path.lexists(link):
    os.remove(link)
os.symlink(os.ttyname(slave), link)
signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
print("controller on " + link, flush=True)
try:
    received = b""
    while True:
        received += os.read(master, 4096)
        while b"\n" in received:
            line, received = received.split(b"\n", 1)
            with open(data) as f:
                answer = "".join(l.rstrip("\r\n") + "\r\n" for l in f if l.strip() and not l.startswith("#"))
            os.write(master, answer.encode())
finally:
    os.remove(link)
