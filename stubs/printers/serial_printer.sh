#!/bin/sh
# Stand-in for the serial receipt printer (P2): a pty that Mono opens as a serial port.
#   serial_printer.sh DEVICE OUTDIR [SHIM]
# socat makes a pty, links it as DEVICE (e.g. /dev/ttyUSB90, a name Mono lists as a serial
# port) and hands the bytes written to it to escpos_printer.py, which writes the receipts into
# OUTDIR as the network printer stand-in does. Builds the ioctl shim to SHIM (default
# OUTDIR/ptyshim.so); run the client with LD_PRELOAD=SHIM and PRINT_NAME=DEVICE.
# Runs in the foreground until killed; socat removes DEVICE on exit.
set -e
DEV=${1:?usage: serial_printer.sh DEVICE OUTDIR [SHIM]}
OUT=${2:?usage: serial_printer.sh DEVICE OUTDIR [SHIM]}
SHIM=${3:-$OUT/ptyshim.so}
HERE=$(cd "$(dirname "$0")" && pwd)
command -v socat >/dev/null || { apt-get update && apt-get install -y socat; } >&2
mkdir -p "$OUT"
gcc -shared -fPIC -o "$SHIM" "$HERE/ptyshim.c" -ldl
echo "serial printer on $DEV -> $OUT; run the client with LD_PRELOAD=$SHIM"
exec socat PTY,link="$DEV",raw,echo=0 EXEC:"python3 $HERE/escpos_printer.py - $OUT"
