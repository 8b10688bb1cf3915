#!/usr/bin/env bash
# Makes the stand-ins for the maker's service checklists, which are not to be had:
# DataIn/Service Form/Checklist.EN.pdf and Checklist.DE.pdf, the PDFs the Service button opens
# (English, or German for language 1). Plain one-page forms, made with Debian's groff and
# ghostscript (ps2pdf).
set -euo pipefail
cd "$(dirname "$0")/../.."
out="DataIn/Service Form"
mkdir -p "$out"
make() { # title, then the form's lines
    { printf '.nf\n.sp 0.5i\n.ps 16\n%s\n.ps 11\n.sp\n' "$1"; shift; printf '%s\n.sp 0.5\n' "$@"; } |
        groff -Kutf8 -Tps -P-pa4 | ps2pdf - "$out/$name"
}
name=Checklist.EN.pdf make "Service checklist" \
    "Pump: ____________________   Equipment number: ______________   Date: __________" \
    "[  ] Pump found and connected with the service tool" \
    "[  ] Pump data read and saved (Save data)" \
    "[  ] Error messages read and noted" \
    "[  ] Set values and operating mode checked" \
    "[  ] Settings changed during the service set back" \
    "Technician: ____________________   Signature: ____________________"
name=Checklist.DE.pdf make "Service-Checkliste" \
    "Pumpe: ____________________   Equipment-Nummer: ______________   Datum: __________" \
    "[  ] Pumpe mit dem Service Tool gefunden und verbunden" \
    "[  ] Pumpendaten ausgelesen und gespeichert (Daten speichern)" \
    "[  ] Fehlermeldungen ausgelesen und notiert" \
    "[  ] Sollwerte und Betriebsart geprüft" \
    "[  ] Während des Service geänderte Einstellungen zurückgesetzt" \
    "Techniker: ____________________   Unterschrift: ____________________"
