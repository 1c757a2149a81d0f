#!/usr/bin/env bash
# Starts the machine's PostgreSQL 15 for the Oracle stand-in (stubs/Oracle.ManagedDataAccess)
# and readies database tangram: role and database tangram (password tangram), the tables of
# TangramLib/db/schema.sql (applied once, when table FAV is missing) and the
# stand-in's setup.sql. Run as root; safe to run again.
set -euo pipefail

here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
root="$(cd "$here/../.." && pwd)"
schema_sql="$root/TangramLib/db/schema.sql"
setup_sql="$root/stubs/Oracle.ManagedDataAccess/setup.sql"

# Start the cluster; "already running" is fine.
if ! pg_ctlcluster 15 main status >/dev/null 2>&1; then
  pg_ctlcluster 15 main start
fi
for _ in $(seq 1 60); do
  pg_isready -q -h localhost -p 5432 && break
  sleep 0.5
done
pg_isready -q -h localhost -p 5432 || { echo "start.sh: PostgreSQL does not accept connections" >&2; exit 1; }

# Role and database, as the superuser over the local socket.
admin() { runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 "$@"; }
admin -c "DO \$\$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'tangram') THEN CREATE ROLE tangram; END IF;
  ALTER ROLE tangram LOGIN PASSWORD 'tangram';
END \$\$;"
if [ -z "$(admin -tAc "SELECT 1 FROM pg_database WHERE datname = 'tangram'")" ]; then
  runuser -u postgres -- createdb -O tangram -E UTF8 -T template0 tangram
fi

# Tables and helpers, as the application connects: user tangram over TCP with the password.
app() { PGPASSWORD=tangram PGOPTIONS='-c client_min_messages=warning' psql -X -q -v ON_ERROR_STOP=1 -h localhost -p 5432 -U tangram -d tangram "$@"; }
if [ -z "$(app -tAc "SELECT to_regclass('public.fav')")" ]; then
  app -1 -f "$schema_sql"
  echo "start.sh: schema applied"
fi
app -f "$setup_sql"
echo "start.sh: PostgreSQL ready, database tangram on localhost:5432"
