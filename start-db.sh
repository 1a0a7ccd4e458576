#!/bin/sh
# Brings up the program's local PostgreSQL server (port 5433, data in $DMKHOA_PGDATA or
# /tmp/dmkhoa-pg) unless it is running, and loads src/schema.sql into the database "his".
set -e
cd "$(dirname "$0")"
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
DATA=${DMKHOA_PGDATA:-/tmp/dmkhoa-pg}
PORT=5433
# initdb refuses root, so root runs the server as the user postgres.
as_server() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if ! "$BIN/pg_isready" -q -h localhost -p $PORT; then
    if [ ! -f "$DATA/PG_VERSION" ]; then
        mkdir -p "$DATA"
        if [ "$(id -u)" = 0 ]; then chown postgres "$DATA"; fi
        as_server "$BIN/initdb" -D "$DATA" -U postgres --auth=trust -E UTF8 --no-locale >/dev/null
    fi
    as_server "$BIN/pg_ctl" -D "$DATA" -o "-p $PORT -k /tmp" -l "$DATA/server.log" -w start >/dev/null
fi
PSQL="env PGOPTIONS=-cclient_min_messages=warning psql -q -h localhost -p $PORT -U postgres"
$PSQL -tAc "select 1 from pg_database where datname = 'his'" | grep -q 1 || $PSQL -c "create database his"
$PSQL -d his -v ON_ERROR_STOP=1 -f src/schema.sql
