#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (inside Xvfb when no display is set).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
# The tests' registry (the seeded settings and the stick stand-in's keys) stays out of the machine's.
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$(mktemp -d)}"
dotnet build tests/ServiceTool.Tests/ServiceTool.Tests.csproj -nologo -v q -clp:ErrorsOnly
out=tests/ServiceTool.Tests/bin/Debug/net48
# The runner runs from the tests' folder without an extra AppDomain, so the program finds its
# DataIn folder beside it as it does beside its exe.
packages="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: //')"
cp -n "${packages%/}"/xunit.runner.console/2.9.3/tools/net48/* "$out/"
# The pty shim lets Mono open the stick stand-in's pseudo-terminal as a serial port.
shim=stubs/ptyshim/ptyshim.so
[ -f "$shim" ] || gcc -shared -fPIC -O2 -o "$shim" stubs/ptyshim/ptyshim.c -ldl
x=()
[ -n "${DISPLAY:-}" ] || x=(xvfb-run -a)
"${x[@]}" env LD_PRELOAD="$PWD/$shim" mono "$out/xunit.console.exe" "$out/ServiceTool.Tests.dll" -noappdomain -parallel none "$@"
