#!/usr/bin/env bash
# Stand-in for SQL Server holding the SYRARO database: stops the TDS endpoint and the private PostgreSQL cluster
# that start.sh started (both by pid).
state=${SYRARO_STUBS:-/tmp/syraro-stubs}/sql
if [ -f "$state/endpoint.pid" ]; then
  pid=$(cat "$state/endpoint.pid")
  kill "$pid" 2>/dev/null && for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
  rm -f "$state/endpoint.pid"
fi
if [ -f "$state/data/postmaster.pid" ]; then
  pid=$(head -n 1 "$state/data/postmaster.pid")
  kill -INT "$pid" 2>/dev/null && for _ in $(seq 100); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
fi
exit 0
