#!/usr/bin/env bash
# Builds the whole solution and runs every test under Mono (screens under Xvfb).
# Prints the totals as "N passed, N failed" and exits non-zero on any build or test failure.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Workforce.sln -c Debug -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
result=$(mktemp)
status=0
xvfb-run -a mono "$runner" bin/Workforce.Tests/Workforce.Tests.dll -noshadow -parallel none -xml "$result" || status=$?
python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
total, failed, errors, skipped = (int(a.get(k)) for k in ("total", "failed", "errors", "skipped"))
print(f"{total - failed - skipped} passed, {failed + errors} failed, {skipped} skipped")
PY
exit $status
