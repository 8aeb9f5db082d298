#!/bin/sh
# The test command: builds and runs tests/DalneVia.Tests under Mono (xvfb-run -a dotnet test),
# extra arguments going to dotnet test (e.g. --filter PrintingTests). The program lists the
# serial ports and the installed printers once, so the printing tests' serial printer (a pty,
# stubs/printers/serial_printer.sh) and driver printer (a CUPS queue writing PDF, started with
# cupsd when it is not running, stubs/printers/driver_printer.sh) are set up here first, and
# the tests run with the ioctl shim preloaded, without which Mono cannot open the pty.
# PrintingTests finds them in DALNEVIA_SERIAL and DALNEVIA_QUEUE, their output in *_OUT. As in
# start.sh, 宋体 is drawn in AR PL UMing CN (fonts.conf). The desktop, where QR codes are saved,
# is a folder that does not exist yet, as on a new account.
cd "$(dirname "$0")/.." || exit 1
export FONTCONFIG_FILE="$PWD/fonts.conf"
out=$(mktemp -d)
chmod 755 "$out"
export DALNEVIA_SERIAL="/dev/ttyUSB9$$" DALNEVIA_SERIAL_OUT="$out/serial"
export DALNEVIA_QUEUE="dalnevia$$" DALNEVIA_QUEUE_OUT="$out/driver"
export XDG_DESKTOP_DIR="$out/desktop"
sh stubs/printers/driver_printer.sh "$DALNEVIA_QUEUE" "$DALNEVIA_QUEUE_OUT" >"$out/driver.log" 2>&1 || cat "$out/driver.log" >&2
sh stubs/printers/serial_printer.sh "$DALNEVIA_SERIAL" "$DALNEVIA_SERIAL_OUT" >"$out/serial.log" 2>&1 &
printer=$!
i=0
while [ ! -e "$DALNEVIA_SERIAL" ] && [ $i -lt 100 ]; do sleep 0.1; i=$((i + 1)); done
[ -e "$DALNEVIA_SERIAL" ] || cat "$out/serial.log" >&2
LD_PRELOAD="$DALNEVIA_SERIAL_OUT/ptyshim.so" xvfb-run -a dotnet test tests/DalneVia.Tests/DalneVia.Tests.csproj "$@"
rc=$?
kill "$printer" 2>/dev/null
lpadmin -x "$DALNEVIA_QUEUE" 2>/dev/null
rm -rf "$out" "/etc/cups/cups-pdf-$DALNEVIA_QUEUE.conf"
exit $rc
