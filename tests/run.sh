#!/bin/bash
# Builds the tests and runs them with xunit's console runner under Mono, on a virtual X display
# (Windows Forms under Mono needs one). Prints "N passed, N failed" and fails when a test fails.
set -o pipefail
cd "$(dirname "$0")/.." || exit 1
dotnet build tests || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a -s "-screen 0 800x600x24" mono "$runner" tests/bin/Debug/net48/Tests.dll | tee /tmp/nrcontrolviewer-tests.log
status=$?
awk '/Tests  Total:/ { gsub(",", ""); print ($3 - $5 - $7 - $9) " passed, " ($5 + $7) " failed" }' /tmp/nrcontrolviewer-tests.log
exit $status
