#!/bin/sh
# Printer stand-in: the program prints to a real printer, which this machine does not have.
# This starts CUPS (Debian's cups) and adds the default queue "tekito" with CUPS's Generic
# PostScript driver, whose device is a file: a print job ends as a PostScript file.
# Running it again is harmless. It prints where the file goes ($TEKITO_PRINT_FILE, else
# /tmp/tekito-print.ps).
set -e
out=${TEKITO_PRINT_FILE:-/tmp/tekito-print.ps}
grep -qx 'FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
if ! lpstat -r 2>/dev/null | grep -q 'is running'; then
    cupsd
    for i in 1 2 3 4 5 6 7 8 9 10; do
        lpstat -r 2>/dev/null | grep -q 'is running' && break
        sleep 1
    done
fi
lpadmin -p tekito -E -v "file://$out" -m drv:///sample.drv/generic.ppd
lpadmin -d tekito
echo "$out"
