#!/bin/bash
# Creates (or recreates) the Document Manager database "dm" on the local PostgreSQL 15 cluster and
# loads the schema, the procedures and the configuration rows. Run as root.
# Usage: load.sh [data folder]   (default $DM_DATA or /var/lib/dm): the file store, check-out and
# export folders configured in the database are <data folder>/filestore, /checkout and /export, and the
# intranet documents (the standard letter shipped here) are in <data folder>/intranet.
set -euo pipefail
cd "$(dirname "$0")"
DATA="$(realpath -m "${1:-${DM_DATA:-/var/lib/dm}}")"

pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start

su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
select 'create role dm login password ''dm''' where not exists (select 1 from pg_roles where rolname = 'dm') \gexec
select 'create database dm owner dm' where not exists (select 1 from pg_database where datname = 'dm') \gexec
\c dm
alter schema public owner to dm;
SQL

mkdir -p "$DATA/filestore" "$DATA/checkout" "$DATA/export" "$DATA/intranet"
cp StandardLetter.docx "$DATA/intranet/"

export PGPASSWORD=dm
run() { psql -q -h 127.0.0.1 -U dm -d dm -v ON_ERROR_STOP=1 "$@"; }
run -c "set client_min_messages = warning; drop schema public cascade; create schema public;"
run -f 01_schema.sql
run -f 02_procedures.sql
run -v filestore="$DATA/filestore" -v checkout="$DATA/checkout" -v exportdir="$DATA/export" -v intranet="$DATA/intranet" -f 03_data.sql
echo "dm database loaded (data folder: $DATA)"
