#!/usr/bin/env bash
# Builds and runs the tests: brings up the database and the SQL Server stand-in, runs the xunit tests
# under Mono, then stops both.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
# The program's saved settings (Mono keeps them under XDG_DATA_HOME) belong to this checkout's run.
export XDG_DATA_HOME=$PWD/.data/settings
scripts/db-up.sh
trap scripts/db-down.sh EXIT
# The program's forms need an X display, even in tests (DataAccessLayer touches the main window).
if [ -n "${DISPLAY:-}" ]; then dotnet test tests/ALTENIX.Tests "$@"; else xvfb-run -a dotnet test tests/ALTENIX.Tests "$@"; fi
