#!/usr/bin/env bash
# Brings up the printer that the program's grid and report printing reaches through Mono: CUPS (cupsd
# started here where it does not run as a service) with a PDF queue of cups-pdf (Debian's
# printer-driver-cups-pdf), the default when CUPS has none. Each printed job lands as a PDF file in the
# printing user's ~/PDF. Idempotent: a running cupsd, an existing queue and a default are left alone.
set -euo pipefail
export LC_ALL=C
running() { lpstat -r 2> /dev/null | grep -qx "scheduler is running"; }
if ! running; then
  cupsd
  for _ in $(seq 40); do running && break; sleep 0.25; done
  running || { echo "printer-up: cupsd did not come up, see /var/log/cups/error_log" >&2; exit 1; }
fi
lpstat -p PDF > /dev/null 2>&1 ||
  lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2> /dev/null
lpstat -d 2> /dev/null | grep -q "^system default destination:" || lpadmin -d PDF
