#!/usr/bin/env bash
# Starts the IR stick stand-in (stubs/irstick/irstick.py) in the background with a pump table
# (default stubs/irstick/pumps.json), after building the pty shim (stubs/ptyshim) with gcc if
# needed. It prints shell assignments, so that   eval "$(stubs/start-stick.sh [table] [options])"
# sets IRSTICK_PORT (the port the stick registered), IRSTICK_PID (kill -TERM it to unplug the
# stick; kill -USR1 it to unplug and plug it in again), IRSTICK_SHIM (LD_PRELOAD this into
# mono) and IRSTICK_LOG (the stand-in's log; options are irstick.py's, e.g. -v, --link PATH).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
shim=$here/ptyshim/ptyshim.so
if [ ! -f "$shim" ] || [ "$here/ptyshim/ptyshim.c" -nt "$shim" ]; then
  gcc -shared -fPIC -O2 -o "$shim" "$here/ptyshim/ptyshim.c" -ldl
fi
log=${IRSTICK_LOG:-/tmp/irstick.log}
out=$(mktemp)
python3 "$here/irstick/irstick.py" "$@" >"$out" 2>"$log" </dev/null &
pid=$!
for _ in $(seq 50); do
  [ -s "$out" ] && break
  kill -0 "$pid" 2>/dev/null || { cat "$log" >&2; exit 1; }
  sleep 0.1
done
port=$(head -n 1 "$out")
rm -f "$out"
[ -n "$port" ] || { echo "irstick did not start, see $log" >&2; exit 1; }
echo "IRSTICK_PORT=$port"
echo "IRSTICK_PID=$pid"
echo "IRSTICK_SHIM=$shim"
echo "IRSTICK_LOG=$log"
