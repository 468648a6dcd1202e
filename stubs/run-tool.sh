#!/usr/bin/env bash
# Starts the SYRARO Admin Tool with its stand-ins: the SQL Server and central server stand-ins, the SYRARO host files in
# the run folder ./run, and the Windows stand-ins (services, WMI, SCHTASKS) through MONO_PATH and PATH. Needs an X
# display (DISPLAY, or run it under xvfb-run -a). The stand-ins are stopped when the tool closes.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
export SYRARO_STUBS=${SYRARO_STUBS:-/tmp/syraro-stubs}
mkdir -p "$SYRARO_STUBS"

dotnet build EvnoTec.slnx -nologo -v q -clp:NoSummary || exit 1
trap 'stubs/SqlServer/stop.sh; stubs/CentralServer/stop.sh' EXIT
stubs/SqlServer/start.sh || exit 1
stubs/CentralServer/start.sh >/dev/null || exit 1
stubs/Host/setup.sh "$root/run"

export MONO_PATH="$root/stubs/Windows/bin"
export PATH="$root/stubs/Windows:$PATH"
export SYRARO_WINDOWS_STATE=${SYRARO_WINDOWS_STATE:-$root/stubs/Windows/state}
cd "$root/run" && mono "$root/src/bin/Debug/net48/EvnoTec.exe"
