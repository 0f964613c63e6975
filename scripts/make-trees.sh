#!/usr/bin/env bash
# Makes the chart-of-accounts templates the new-file wizard restores (Trees\*.bak beside the program):
# backups in the SQL Server stand-in's form (pg_dump archives) of a fresh database made from db/*.sql,
# with a plain chart of main accounts (Empty.bak: none). Called by scripts/db-up.sh; the project
# copies .data/Trees/*.bak to the program's Trees folder.
set -euo pipefail
cd "$(dirname "$0")/.."
PGPORT=${ALTENIX_PGPORT:-5433} DB=${ALTENIX_DB:-altenix} OUT=$PWD/.data/Trees T=${ALTENIX_DB:-altenix}_tree
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
psql_() { psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$PGPORT" -U postgres "$@"; }
mkdir -p "$OUT"
psql_ -d postgres -v t="$T" -v db="$DB" <<< 'DROP DATABASE IF EXISTS :"t"; CREATE DATABASE :"t" TEMPLATE :"db"'
"$BIN/pg_dump" -h 127.0.0.1 -p "$PGPORT" -U postgres -Fc -f "$OUT/Empty.bak" "$T"
psql_ -d "$T" <<'SQL'
INSERT INTO AccountTree_tb (AccID, AccName, Type, AccRoot, Nature) VALUES
  ('1', 'الموجودات', 'حساب عام رئيسي', '0', 'مدين'), ('2', 'المطلوبات', 'حساب عام رئيسي', '0', 'دائن'),
  ('3', 'حقوق الملكية', 'حساب عام رئيسي', '0', 'دائن'), ('4', 'الايرادات', 'حساب عام رئيسي', '0', 'دائن'),
  ('5', 'المصروفات', 'حساب عام رئيسي', '0', 'مدين');
SQL
"$BIN/pg_dump" -h 127.0.0.1 -p "$PGPORT" -U postgres -Fc -f "$OUT/GeneralTrading.bak" "$T"
for n in Construction Consulting UsedGoods School ConstructionRealEstates TradingRealEstates Prodection-Cont; do
  cp "$OUT/GeneralTrading.bak" "$OUT/$n.bak"
done
psql_ -d postgres -v t="$T" <<< 'DROP DATABASE :"t"'
