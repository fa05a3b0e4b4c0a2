#!/usr/bin/env bash
# Makes a PostgreSQL data folder DATA (initdb, as the postgres user) that listens on 127.0.0.1:PORT
# and holds role ROLE with password PASS and database DB loaded from SCHEMA; the server is stopped
# at the end.
# Usage: make-cluster.sh DATA PORT ROLE PASS DB SCHEMA
set -euo pipefail
data=$1 port=$2 role=$3 pass=$4 db=$5 schema=$6
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
rm -rf "$data"; mkdir -p "$data"
[ "$(id -u)" = 0 ] && chown postgres: "$data"
as_pg "$pgbin/initdb" -D "$data" -U postgres --auth-local=trust --auth-host=scram-sha-256 -E UTF8 >/dev/null
printf "port = %s\nlisten_addresses = '127.0.0.1'\nunix_socket_directories = '/tmp'\n" "$port" >> "$data/postgresql.conf"
as_pg "$pgbin/pg_ctl" -D "$data" -l "$data/server.log" -w start >/dev/null
as_pg "$pgbin/psql" -q -h /tmp -p "$port" -U postgres -v ON_ERROR_STOP=1 \
  -c "create role \"$role\" login password '$pass'" -c "create database \"$db\" owner \"$role\""
PGPASSWORD=$pass "$pgbin/psql" -q -h 127.0.0.1 -p "$port" -U "$role" -d "$db" -v ON_ERROR_STOP=1 -f "$schema" >/dev/null
as_pg "$pgbin/pg_ctl" -D "$data" -m fast -w stop >/dev/null
