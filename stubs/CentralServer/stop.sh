#!/bin/sh
# Stand-in for the central upload web service: stops the program started by start.sh, by its pid file.
data=${SYRARO_STUBS:-/tmp/syraro-stubs}/central
[ -f "$data/server.pid" ] || exit 0
pid=$(cat "$data/server.pid")
kill "$pid" 2>/dev/null && while kill -0 "$pid" 2>/dev/null; do sleep 0.1; done
rm -f "$data/server.pid"
