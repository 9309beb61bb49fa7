#!/usr/bin/env bash
# Starts ECServices (MiveZo.Services.exe, console mode) with its stand-in: the cloud stand-in serving an update folder
# made from the build by tools/update/make-update.sh (signed manifest for <version>, default one newer than the
# build's; signed bundle stand-in; signed local manifest in bin/MiveZo). Ctrl+C stops both. Run as root.
# usage: bash tools/services-run.sh [version]
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
bash tools/setup.sh
dotnet build MiveZo.sln -nologo -v q >/dev/null
update=$(mktemp -d /tmp/mivezo-update.XXXXXX)
bash tools/update/make-update.sh "$update" ${1:-}
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; rm -rf "$update"' EXIT INT TERM
dotnet stubs/Cloud/bin/Debug/MiveZo.CloudStandIn.dll --venue stubs/Cloud/venue.json --update "$update" & pids+=($!)
sleep 3
cd bin/MiveZo && mono MiveZo.Services.exe
