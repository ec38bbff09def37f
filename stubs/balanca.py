# Stand-in for the CS scale (a device): answers ENQ with STX, 6 digits of grams, ETX.
import os, pty, sys
mestre, escravo = pty.openpty()
link = 'COM' + sys.argv[1]
if os.path.islink(link):
    os.remove(link)
os.symlink(os.ttyname(escravo), link)
print(os.ttyname(escravo), flush=True)
while True:
    if b'\5' in os.read(mestre, 64):
        os.write(mestre, b'\2%06d\3' % int(sys.argv[2]))
