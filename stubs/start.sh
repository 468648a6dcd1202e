# Sourced by the start command (stubs/run-tool.sh) and the test command (tests/run.sh), from the repository's root:
# builds the program, its stand-ins and the tests, starts the SQL Server and central server stand-ins (stopped when
# the sourcing shell exits), and points Mono at the Windows stand-ins (services, WMI, SCHTASKS) through MONO_PATH and
# PATH, with their state in SYRARO_WINDOWS_STATE.
export SYRARO_STUBS=${SYRARO_STUBS:-/tmp/syraro-stubs}
mkdir -p "$SYRARO_STUBS"

dotnet build EvnoTec.slnx -nologo -v q -clp:NoSummary || exit 1
trap "'$PWD/stubs/SqlServer/stop.sh'; '$PWD/stubs/CentralServer/stop.sh'" EXIT
stubs/SqlServer/start.sh || exit 1
stubs/CentralServer/start.sh >/dev/null || exit 1

# Mono loads the Windows stand-ins instead of its own System.ServiceProcess and System.Management
export MONO_PATH="$PWD/stubs/Windows/bin"
export PATH="$PWD/stubs/Windows:$PATH"
export SYRARO_WINDOWS_STATE=${SYRARO_WINDOWS_STATE:-$PWD/stubs/Windows/state}
