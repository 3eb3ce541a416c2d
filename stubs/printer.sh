#!/bin/bash
# Stand-in for a printer: starts CUPS and adds the default cups-pdf queue PDF, which prints to PDF files.
set -e
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd 2>/dev/null || /usr/sbin/cupsd
fi
for i in $(seq 1 50); do
    lpstat -r 2>/dev/null | grep -q "is running" && break
    sleep 0.2
done
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
