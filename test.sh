#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (inside Xvfb when no display is set).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build tests/ServiceTool.Tests/ServiceTool.Tests.csproj -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
x=()
[ -n "${DISPLAY:-}" ] || x=(xvfb-run -a)
"${x[@]}" mono "$runner" tests/ServiceTool.Tests/bin/Debug/net48/ServiceTool.Tests.dll -noshadow -parallel none "$@"
