#!/usr/bin/env bash
# Builds all parts, starts the back end (start.sh), runs the tests against it and stops it.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build BackEnd.slnx -nologo -v q || exit 1
dotnet build tests/TelteRex.Tests -nologo -v q || exit 1
bash stop.sh
bash start.sh || { bash stop.sh; exit 1; }
dotnet test tests/TelteRex.Tests --no-build -nologo "$@" | tee .run/test.log; rc=${PIPESTATUS[0]}
# The summary as a plain "N passed, N failed" line.
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+), Skipped: +([0-9]+).*/\2 passed, \1 failed, \3 skipped/p' .run/test.log
bash stop.sh
exit $rc
