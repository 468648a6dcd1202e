#!/usr/bin/env bash
# Starts the SYRARO Admin Tool with its stand-ins: the SQL Server and central server stand-ins, the SYRARO host files in
# the run folder ./run, and the Windows stand-ins (services, WMI, SCHTASKS) through MONO_PATH and PATH. Needs an X
# display (DISPLAY, or run it under xvfb-run -a). The stand-ins are stopped when the tool closes.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
. stubs/start.sh
stubs/Host/setup.sh "$root/run"
cd "$root/run" && mono "$root/src/bin/Debug/net48/EvnoTec.exe"
