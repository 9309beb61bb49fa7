#!/usr/bin/env bash
# Builds every MiveZo project and runs all tests: bash tools/test.sh
set -euo pipefail
cd "$(dirname "$0")/.."
bash tools/setup.sh
export MONO_IOMAP=all
dotnet build MiveZo.sln -nologo -v q
status=0
dotnet test MiveZo.sln --no-build -nologo -m:1 2>&1 | tee /tmp/mivezo-test.log || status=$?
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+).*/\1 \2/p' /tmp/mivezo-test.log | awk '{ f += $1; p += $2 } END { print p " passed, " f " failed"; exit (f > 0) }'
exit "$status"
