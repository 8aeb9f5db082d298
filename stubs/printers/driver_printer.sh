#!/bin/sh
# Stand-in for the driver printer (P1): a CUPS queue whose "printer" writes each job as a PDF.
#   driver_printer.sh QUEUE OUTDIR
# Installs Debian's cups, printer-driver-cups-pdf, fonts-arphic-uming (AR PL UMing CN,
# which fonts.conf draws "宋体" in)
# and poppler-utils (pdftoppm, to look at a page) when missing, starts cupsd when it is not
# running, and sets up QUEUE on the cups-pdf backend writing into OUTDIR. Set the client's
# PRINT_NAME to QUEUE (it is listed among the installed printers). Returns once the queue is
# ready; remove it with: lpadmin -x QUEUE
set -e
QUEUE=${1:?usage: driver_printer.sh QUEUE OUTDIR}
OUT=${2:?usage: driver_printer.sh QUEUE OUTDIR}
missing=
for p in cups printer-driver-cups-pdf fonts-arphic-uming poppler-utils; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $missing; } >&2
fi
mkdir -p "$OUT"
chmod 0777 "$OUT"
OUT=$(cd "$OUT" && pwd)
# cups-pdf reads cups-pdf-NAME.conf for the device cups-pdf:/NAME
cat > "/etc/cups/cups-pdf-$QUEUE.conf" <<CONF
Out $OUT
AnonDirName $OUT
UserUMask 0000
Grp lpadmin
DecodeHexStrings 1
CONF
if ! lpstat -r 2>/dev/null | grep -q "scheduler is running"; then
    cupsd
    i=0
    until lpstat -r 2>/dev/null | grep -q "scheduler is running"; do
        i=$((i + 1)); [ $i -lt 50 ] || { echo "cupsd did not start" >&2; exit 1; }
        sleep 0.2
    done
fi
lpadmin -p "$QUEUE" -E -v "cups-pdf:/$QUEUE" -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
cupsenable "$QUEUE"
cupsaccept "$QUEUE"
echo "driver printer $QUEUE -> $OUT"
