#!/usr/bin/env bash
# Builds the client and its tests, starts the stand-in server (stubs/server.py) and runs the
# tests under Mono and Xvfb, with their settings and files in a temporary user folder.
set -euo pipefail
cd "$(dirname "$0")/.."
python3 stubs/server.py 8090 &
server=$!
trap 'kill $server' EXIT
dotnet build tests/HouseClient.Tests -c Release -nologo -v q
runner=$(find "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3" -path '*/net48/xunit.console.exe')
XDG_CONFIG_HOME=$(mktemp -d) MONO_IOMAP=all xvfb-run -a mono "$runner" tests/HouseClient.Tests/bin/Release/net48/HouseClient.Tests.dll -noshadow
