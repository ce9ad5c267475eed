#!/usr/bin/env bash
# Builds everything and runs all tests under Mono, headless (xvfb-run), with the pty shim preloaded
# so the gateway stand-in's serial link opens. Ends with a line "N passed, N failed".
set -uo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
dotnet build ElroTia.slnx -nologo -v q 2>&1 | grep -E " error |rror\(s\)" ; [ "${PIPESTATUS[0]}" -eq 0 ] || exit 1
tmp=$(mktemp -d /tmp/etest.XXXXXX)
trap 'rm -rf "$tmp"' EXIT
gcc -shared -fPIC -o "$tmp/ptyshim.so" stubs/gateway/ptyshim.c -ldl || exit 1
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
cd tests/ElroTia.Tests/bin/Debug/net48
LD_PRELOAD="$tmp/ptyshim.so" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x900x24" \
    mono "$runner" ElroTia.Tests.dll -noshadow -parallel none -xml "$tmp/result.xml" 2>&1 | tee "$tmp/out.txt"
rc=${PIPESTATUS[0]}
python3 - "$tmp/result.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    t, f, e, s = (int(a.get(k, 0)) for k in ('total', 'failed', 'errors', 'skipped'))
    print('%d passed, %d failed, %d skipped' % (t - f - s, f + e, s))
except Exception as ex:
    print('0 passed, 1 failed (no result: %s)' % ex)
PY
exit $rc
