#!/usr/bin/env bash
# Builds everything, starts the stand-ins the tests need, runs all tests under Mono and ends with
# the line "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Program.sln -nologo -v q "-clp:ErrorsOnly;NoSummary"
run=tests/bin/Debug
mkdir -p out
scripts/fonts.sh "$run"
scripts/services.sh start
# The runner runs in the tests' own folder and AppDomain, with their configuration: under Mono,
# a second AppDomain loses its appSettings once a SOAP proxy has been created.
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* "$run/"
cp "$run/Tests.dll.config" "$run/xunit.console.exe.config"
set +e
(cd "$run" && mono xunit.console.exe Tests.dll -noshadow -appdomains denied -parallel none -xml "$PWD/results.xml") | tee out/tests.log
set -e
python3 - "$run/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
t = ET.parse(sys.argv[1]).getroot()
total = sum(int(a.get("total")) for a in t.iter("assembly"))
failed = sum(int(a.get("failed")) + int(a.get("errors", 0)) for a in t.iter("assembly"))
skipped = sum(int(a.get("skipped")) for a in t.iter("assembly"))
print(f"{total - failed - skipped} passed, {failed} failed" + (f", {skipped} skipped" if skipped else ""))
sys.exit(1 if failed or not total else 0)
PY
