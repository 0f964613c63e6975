#!/usr/bin/env bash
# Brings up the database side for the program and its tests: a private PostgreSQL cluster in .data/pg
# (database $ALTENIX_DB loaded from db/*.sql when missing) and the SQL Server stand-in (stubs/TdsBridge)
# on 127.0.0.1:$ALTENIX_TDSPORT. Idempotent: whatever is already up is left alone. Stop with scripts/db-down.sh.
set -euo pipefail
cd "$(dirname "$0")/.."
PGPORT=${ALTENIX_PGPORT:-5433} DB=${ALTENIX_DB:-altenix} TDSPORT=${ALTENIX_TDSPORT:-1433}
DATA=$PWD/.data BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
# As root the cluster runs as postgres; where that user cannot reach the checkout, the cluster lives in /var/tmp.
PGD=$DATA; [ "$(id -u)" = 0 ] && ! runuser -u postgres -- test -x "$PWD" && PGD=/var/tmp/altenix-pg-$(echo "$PWD" | md5sum | cut -c1-8)
DLL=stubs/TdsBridge/bin/Release/net10.0/TdsBridge.dll
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
psql_() { psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$PGPORT" -U postgres "$@"; }
up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

mkdir -p "$DATA" "$PGD/pg" "$PGD/run"
[ "$(id -u)" = 0 ] && chown postgres: "$PGD" "$PGD/pg" "$PGD/run"
chmod 700 "$PGD/pg"
[ -f "$PGD/pg/PG_VERSION" ] ||
  as_pg "$BIN/initdb" -D "$PGD/pg" -E UTF8 --locale=C.UTF-8 -A trust -U postgres > "$PGD/initdb.log"
as_pg "$BIN/pg_ctl" -D "$PGD/pg" status > /dev/null ||
  as_pg "$BIN/pg_ctl" -D "$PGD/pg" -l "$PGD/postgres.log" -w -t 60 \
    -o "-p $PGPORT -k $PGD/run -c listen_addresses=127.0.0.1" start > /dev/null

if [ -z "$(psql_ -d postgres -v db="$DB" -tA <<< "SELECT 1 FROM pg_database WHERE datname = :'db'")" ]; then
  psql_ -d postgres -v db="$DB" <<< "CREATE DATABASE :\"db\" ENCODING 'UTF8' TEMPLATE template0"
  for f in db/*.sql; do
    [ -e "$f" ] || continue
    psql_ -d "$DB" -f "$f" > /dev/null ||
      { psql_ -d postgres -v db="$DB" <<< "DROP DATABASE :\"db\""; echo "db-up: loading $f failed" >&2; exit 1; }
  done
  rm -rf "$DATA/Trees"
fi
[ -f "$DATA/Trees/Empty.bak" ] || scripts/make-trees.sh

if ! up "$TDSPORT"; then
  [ -f "$DLL" ] && [ -z "$(find stubs/TdsBridge -name '*.cs' -newer "$DLL")" ] ||
    dotnet build -c Release stubs/TdsBridge > "$DATA/tdsbridge-build.log" || { cat "$DATA/tdsbridge-build.log"; exit 1; }
  PGHOST=127.0.0.1 PGPORT=$PGPORT PGUSER=postgres setsid nohup dotnet "$DLL" "$TDSPORT" >> "$DATA/tdsbridge.log" 2>&1 < /dev/null &
  echo $! > "$DATA/tdsbridge.pid"
  for _ in $(seq 120); do up "$TDSPORT" && break; sleep 0.5; done
  up "$TDSPORT" || { echo "db-up: the stand-in did not come up, see $DATA/tdsbridge.log" >&2; exit 1; }
fi
echo "db-up: PostgreSQL 127.0.0.1:$PGPORT (database $DB), SQL Server stand-in 127.0.0.1:$TDSPORT"
