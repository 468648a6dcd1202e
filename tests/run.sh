#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, starts the stand-ins the tests need, runs every test under Mono
# inside Xvfb, prints "N passed, N failed" and stops the stand-ins. Exits non-zero when a test fails.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
. stubs/start.sh
# The runner starts from the tests' folder, so that Application.StartupPath holds the report sheets as beside the tool
bin=tests/EvnoTec.Tests/bin/Debug/net48
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
cp "$(dirname "$(find "$packages/xunit.runner.console" -path '*tools/net48/xunit.console.exe' | head -n 1)")"/* "$bin"/
runner="$bin/xunit.console.exe"
results="$SYRARO_STUBS/test-results.xml"
rm -f "$results"
xvfb-run -a mono "$runner" "$bin/EvnoTec.Tests.dll" -nologo -noColor -parallel none -xml "$results"
status=$?
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    print('%s passed, %d failed, %s skipped' % (a.get('passed'), int(a.get('failed')) + int(a.get('errors')), a.get('skipped')))
except Exception:
    print('0 passed, 1 failed')
PY
exit $status
