#!/usr/bin/env bash
# Builds the program and its tests, runs the tests with the xunit console runner under Mono inside
# Xvfb, with a fresh HOME and the feed stand-in behind http_proxy, and ends with "N passed, N failed".
cd "$(dirname "$0")/.."
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
dotnet build tests/tests.csproj -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
work=$(mktemp -d)
mkdir -p "$work/home" "$work/feeds"
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 stubs/feedserver.py "$work/feeds" "$port" &
server=$!
trap 'kill $server' EXIT
cd tests/bin/Debug/net48
HOME="$work/home" FEEDS="$work/feeds" MONO_IOMAP=all http_proxy="http://127.0.0.1:$port" \
  xvfb-run -a -s "-screen 0 1024x768x24" mono "$runner" tests.dll -parallel none -noshadow -xml "$work/results.xml"
python3 - "$work/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    runs = ET.parse(sys.argv[1]).getroot().iter("assembly")
    passed, failed = map(sum, zip(*[(int(a.get("passed")), int(a.get("failed")) + int(a.get("errors", 0))) for a in runs]))
except Exception:
    passed, failed = 0, 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
