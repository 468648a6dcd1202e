#!/usr/bin/env bash
# Stand-in for SQL Server holding the SYRARO database: starts a private PostgreSQL 15 cluster loaded with the SYRARO
# schema, the T-SQL compatibility objects and sample data, then the TDS endpoint on 127.0.0.1:1433 (login
# syraro/syraro, database SYRARO). Restarts cleanly when already running. Backup files named by a relative path
# land relative to the folder this script is run from.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
state=${SYRARO_STUBS:-/tmp/syraro-stubs}/sql
pgbin=/usr/lib/postgresql/15/bin
port=${SYRARO_SQL_PGPORT:-54315}
as_pg() { su postgres -s /bin/sh -c "$*"; }

"$here/stop.sh"
rm -rf "$state"
mkdir -p "$state"
chown postgres "$state"
as_pg "$pgbin/initdb -D '$state/data' -U postgres -A trust -E UTF8 --locale=C.UTF-8 --locale-provider=icu --icu-locale=en-US" >"$state/initdb.log"
as_pg "$pgbin/pg_ctl -D '$state/data' -l '$state/postgres.log' -w -o \"-c listen_addresses= -c port=$port -c unix_socket_directories=$state\" start" >/dev/null
psql="$pgbin/psql -X -q -v ON_ERROR_STOP=1 -h $state -p $port -U postgres"
$psql -d postgres -c "CREATE DATABASE syraro"
$psql -d syraro -f "$here/schema.sql" -f "$here/data.sql"

dotnet build "$here/SqlServer.csproj" -c Release -nologo -v q -clp:NoSummary >"$state/build.log" || { cat "$state/build.log"; exit 1; }
nohup dotnet "$here/bin/Release/net10.0/SqlServer.dll" --listen 127.0.0.1:1433 --login syraro --password syraro \
  --database SYRARO --pg "Host=$state;Port=$port;Username=postgres;Database=syraro" --pgbin "$pgbin" \
  >"$state/endpoint.log" 2>&1 </dev/null &
echo $! >"$state/endpoint.pid"
for _ in $(seq 300); do
  kill -0 "$(cat "$state/endpoint.pid")" 2>/dev/null || break
  if grep -q listening "$state/endpoint.log" && (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then exit 0; fi
  sleep 0.1
done
echo "SQL Server stand-in did not start; see $state/endpoint.log" >&2
cat "$state/endpoint.log" >&2
exit 1
