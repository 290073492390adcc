#!/bin/sh
# Makes the program's database on the local PostgreSQL 15 and writes /connection.xml for it.
# Usage (as root): db/setup.sh [dbname]. Re-runnable: the database is dropped and made anew.
set -e
db=${1:-garrelix}
role=garrelix
dir=$(cd "$(dirname "$0")" && pwd)
pg() { runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 "$@"; }
# The role logs in from 127.0.0.1 without a password.
hba=$(pg -tAc 'show hba_file')
if ! grep -q "^host all $role 127.0.0.1/32 trust" "$hba"; then
  sed -i "1i host all $role 127.0.0.1/32 trust" "$hba"
  pg -c 'select pg_reload_conf()' >/dev/null
fi
[ -n "$(pg -tAc "select 1 from pg_roles where rolname = '$role'")" ] || pg -c "create role $role login"
pg -c "drop database if exists $db with (force)" -c "create database $db owner $role" -c "alter database $db set datestyle = 'ISO, MDY'"
for f in schema.sql seed.sql; do
  psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U $role -d "$db" -f "$dir/$f"
done
mkdir -p /var/lib/garrelix/reports /var/lib/garrelix/documents
# The report templates that ship under the code's literal names, where PreviewReportFile looks:
# the report path, the report folder text (Global.reportFolder), the name (a folder in it, whole).
for f in "$dir"/../001_garreLix/Reports/*; do cp -rT "$f" "/var/lib/garrelix/reports/reportFolder$(basename "$f")"; done
cat > /connection.xml <<XML
<connection>
  <dbtype>POSTGRES</dbtype>
  <server>127.0.0.1</server>
  <database>$db</database>
  <username>$role</username>
</connection>
XML
echo "database $db ready; /connection.xml written"
