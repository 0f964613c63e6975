#!/usr/bin/env bash
# Builds and runs the tests: brings up the database and the SQL Server stand-in, runs the xunit tests
# under Mono, then stops both.
set -euo pipefail
cd "$(dirname "$0")/.."
# The program's forms need an X display, even in tests (DataAccessLayer touches the main window). Without one,
# the whole script runs on one Xvfb: a second xvfb-run for the rerun below could take the display number of the
# first one's server while that server was still going down, and the rerun's forms then found no display.
[ -n "${DISPLAY:-}" ] || exec xvfb-run -a "$0" "$@"
export MONO_IOMAP=all
# When libgdiplus crashes the test host, Mono's crash handler would attach gdb (where installed) for a native
# backtrace and can hang there instead of exiting, so the crash rerun below never came.
export MONO_DEBUG=no-gdb-backtrace
# The program's saved settings (Mono keeps them under XDG_DATA_HOME) belong to this checkout's run.
export XDG_DATA_HOME=$PWD/.data/settings
scripts/db-up.sh
trap scripts/db-down.sh EXIT
scripts/printer-up.sh
# A test that waits two minutes (seen now and then in a document's save under Mono, with no dialog on
# the screen) ends the test host as a crash does, so the run below is made again.
hang=(--blame-hang-timeout 2m --blame-hang-dump-type none)
run() { dotnet test tests/ALTENIX.Tests "${hang[@]}" "$@"; }
log=$(mktemp)
rc=0; run "$@" 2>&1 | tee "$log" || rc=$?
# Mono's own libraries (libgdiplus, its WinForms driver) now and then crash the test host outright;
# only then the tests run once more, on a new database.
if [ "$rc" != 0 ] && grep -q "Test host process crashed" "$log"; then
  echo "test.sh: the test host crashed; the tests run again on a new database" >&2
  psql -X -q -h 127.0.0.1 -p "${ALTENIX_PGPORT:-5433}" -U postgres -d postgres \
    -c "DROP DATABASE \"${ALTENIX_DB:-altenix}\" WITH (FORCE)"
  rm -rf "$XDG_DATA_HOME"
  scripts/db-down.sh > /dev/null
  scripts/db-up.sh
  rc=0; run "$@" || rc=$?
fi
rm -f "$log"
exit "$rc"
