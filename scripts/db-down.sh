#!/usr/bin/env bash
# Stops what scripts/db-up.sh started: the SQL Server stand-in (by its pid file) and the private PostgreSQL cluster.
set -uo pipefail
cd "$(dirname "$0")/.."
DATA=$PWD/.data BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
# As root the cluster runs as postgres; where that user cannot reach the checkout, the cluster lives in /var/tmp.
PGD=$DATA; [ "$(id -u)" = 0 ] && ! runuser -u postgres -- test -x "$PWD" && PGD=/var/tmp/altenix-pg-$(echo "$PWD" | md5sum | cut -c1-8)
if [ -f "$DATA/tdsbridge.pid" ]; then
  pid=$(cat "$DATA/tdsbridge.pid")
  grep -q TdsBridge "/proc/$pid/cmdline" 2>/dev/null && kill "$pid"
  rm -f "$DATA/tdsbridge.pid"
fi
if [ -f "$PGD/pg/postmaster.pid" ]; then
  if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$BIN/pg_ctl" -D "$PGD/pg" -m fast -w stop; else "$BIN/pg_ctl" -D "$PGD/pg" -m fast -w stop; fi
fi
