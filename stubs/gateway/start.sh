#!/usr/bin/env bash
# Starts E Master against the gateway stand-in (serial link and protocol answers):
# a socat pty pair, gateway.py on one end, the program on the other under mono with ptyshim.so
# preloaded (Mono's SerialPort.Open fails on a pty without it). When the program exits, the
# stand-in and socat are stopped. Headless: xvfb-run -a bash stubs/gateway/start.sh
#   start.sh [EXE]                 EXE defaults to src/bin/Debug/net48/ElroTia.exe of the repo
#   start.sh --gateway-only LINK   socat and stand-in only; prints LINK (the program-side
#                                  port) once ready and runs until killed
# Environment: GW_PORT (program-side port; default COM1 beside the exe), GW_REGISTERS (seed file;
# default registers.txt here), GW_STATE (where downloaded files are kept; default gateway-files
# beside the exe), GW_LOG (stand-in log).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
tmp=$(mktemp -d /tmp/egw.XXXXXX)
pids=()

cleanup() {
    local i
    for ((i = ${#pids[@]} - 1; i >= 0; i--)); do
        kill "${pids[i]}" 2>/dev/null || true
        wait "${pids[i]}" 2>/dev/null || true
    done
    rm -rf "$tmp"
}
trap cleanup EXIT
trap 'exit 143' TERM
trap 'exit 130' INT
trap 'exit 129' HUP

start_gateway() {   # $1: program-side port path
    local port=$1 log=${GW_LOG:-$tmp/gateway.log} i
    : >"$log"
    socat -d -d pty,raw,echo=0,link="$tmp/gw" pty,raw,echo=0,link="$port" 2>"$tmp/socat.log" &
    pids+=($!)
    for i in $(seq 50); do [[ -e $tmp/gw && -e $port ]] && break; sleep 0.1; done
    [[ -e $port ]] || { cat "$tmp/socat.log" >&2; echo "start.sh: socat made no $port" >&2; exit 1; }
    python3 "$here/gateway.py" "$tmp/gw" "${GW_REGISTERS:-$here/registers.txt}" ${GW_STATE:+"$GW_STATE"} 2>>"$log" &
    pids+=($!)
    for i in $(seq 50); do grep -q seeded "$log" && break; sleep 0.1; done
    grep -q seeded "$log" || { cat "$log" >&2; echo "start.sh: the stand-in did not start" >&2; exit 1; }
}

if [[ ${1:-} == --gateway-only ]]; then
    [[ -n ${2:-} ]] || { echo "usage: start.sh --gateway-only LINK" >&2; exit 2; }
    start_gateway "$2"
    echo "$2"
    wait
    exit 0
fi

exe=$(realpath "${1:-$root/src/bin/Debug/net48/ElroTia.exe}")
[[ -f $exe ]] || { echo "start.sh: no program at $exe (build it first)" >&2; exit 1; }
# The program's port settings take COM names only; Mono opens a relative port name from the
# working directory, so the link COM1 beside the exe is the port of a first start.
port=${GW_PORT:-$(dirname "$exe")/COM1}
# The files the program downloads are kept beside the exe, so they are there after a restart.
GW_STATE=${GW_STATE:-$(dirname "$exe")/gateway-files}
gcc -shared -fPIC -o "$tmp/ptyshim.so" "$here/ptyshim.c" -ldl
start_gateway "$port"
echo "gateway stand-in on $port"
rc=0
(cd "$(dirname "$exe")" && LD_PRELOAD="$tmp/ptyshim.so" MONO_IOMAP=all exec mono "$exe") || rc=$?
exit "$rc"
