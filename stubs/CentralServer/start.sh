#!/bin/sh
# Stand-in for the central upload web service: builds the program quietly, starts it in the background on
# http://127.0.0.1:PORT/WPTWebService/UploadService.asmx (PORT = $1, default 18080) and waits until it answers. One
# already running is stopped first. Data, log and pid file in ${SYRARO_STUBS:-/tmp/syraro-stubs}/central.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-18080}
data=${SYRARO_STUBS:-/tmp/syraro-stubs}/central
url=http://127.0.0.1:$port/WPTWebService/UploadService.asmx
mkdir -p "$data"

"$here/stop.sh"

dotnet build "$here/CentralServer.csproj" -nologo -v q -c Release -o "$here/bin/out" \
    -nodeReuse:false -p:UseSharedCompilation=false >"$data/build.log" 2>&1 \
    || { cat "$data/build.log"; exit 1; }

# the sample SYRARO site (stubs/SqlServer/data.sql) was issued its id by the central server
[ -f "$data/sites.txt" ] || printf '1001\t2026-01-01 00:00:00\n' >"$data/sites.txt"

nohup dotnet "$here/bin/out/CentralServer.dll" "$port" >"$data/server.log" 2>&1 &
echo $! >"$data/server.pid"

i=0
until curl -s -o /dev/null -f "$url"; do
    i=$((i + 1))
    if [ $i -ge 100 ] || ! kill -0 "$(cat "$data/server.pid")" 2>/dev/null; then
        echo "central upload service did not start; see $data/server.log" >&2
        cat "$data/server.log" >&2
        exit 1
    fi
    sleep 0.2
done
echo "central upload service on $url (pid $(cat "$data/server.pid"))"
