#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono and Xvfb, then prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
# unixODBC finds the Access driver stand-in (stubs/odbc) through the odbcinst.ini the build writes.
export ODBCSYSINI="$PWD/bin/Debug/net48"
export DOTNET_CLI_HOME="${DOTNET_CLI_HOME:-$HOME}" NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
# Mono keeps the registry under HOME: each run starts from a fresh one.
export HOME="$(mktemp -d)"
rm -rf tests/TestResults
xvfb-run -a dotnet test SingleChannelECG.slnx --logger "trx;LogFileName=results.trx" --results-directory tests/TestResults
rc=$?
counters=$(grep -o '<Counters [^>]*>' tests/TestResults/results.trx 2>/dev/null)
passed=$(echo "$counters" | grep -o ' passed="[0-9]*"' | tr -dc 0-9)
failed=$(echo "$counters" | grep -o ' failed="[0-9]*"' | tr -dc 0-9)
echo "${passed:-0} passed, ${failed:-0} failed"
exit $rc
