#!/usr/bin/env bash
# Starts the program: brings up the database and the SQL Server stand-in (scripts/db-up.sh) and the
# PDF printer (scripts/printer-up.sh), builds, and runs it under Mono (on Xvfb when there is no display).
# Log in as admin / admin.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/db-up.sh
scripts/printer-up.sh
dotnet build src/ALTENIX.csproj -v:q -nologo
export MONO_IOMAP=all
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then exec mono ALTENIX.exe; else exec xvfb-run -a -s "-screen 0 1920x1080x24" mono ALTENIX.exe; fi
