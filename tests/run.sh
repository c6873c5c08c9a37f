#!/usr/bin/env bash
# Builds everything and runs the tests under Mono, on a virtual display for the forms.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build HomingBeacon.sln -c Debug
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/HomingBeacon.Tests.dll -noshadow
