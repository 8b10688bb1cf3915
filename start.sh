#!/usr/bin/env bash
# Starts the service tool under Mono with the IR stick stand-in in front of the pumps of a table
# (default stubs/irstick/pumps.json; another table: ./start.sh my-pumps.json). Inside Xvfb when
# no display is set. Closing the program unplugs the stand-in stick.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
# iexplore.exe, which the program starts for web addresses: the stand-in hands them to xdg-open.
export PATH="$PWD/stubs/iexplore:$PATH"
dotnet build ServiceTool.csproj -nologo -v q -clp:ErrorsOnly
# Windows settings the program reads from the registry, as an installed machine has them:
# the documents folder (its data is saved below it) and the installer's brand.
mkdir -p "$HOME/Documents"
csharp -e 'var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders"); k.SetValue("Personal", System.Environment.GetEnvironmentVariable("HOME") + "/Documents"); k.Close();
k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\LORROBEX\LORROBEX Service Tool"); k.SetValue("BrandType", 1, Microsoft.Win32.RegistryValueKind.DWord); k.Close();'
eval "$(stubs/start-stick.sh "${1:-stubs/irstick/pumps.json}" "${@:2}")"
trap 'kill -TERM "$IRSTICK_PID" 2>/dev/null || true' EXIT
x=()
[ -n "${DISPLAY:-}" ] || x=(xvfb-run -a -s "-screen 0 1280x1024x24")
"${x[@]}" env LD_PRELOAD="$IRSTICK_SHIM" mono bin/Debug/net48/ServiceTool.exe
