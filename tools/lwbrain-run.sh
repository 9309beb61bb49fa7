#!/usr/bin/env bash
# Starts LWBrain with its stand-ins: the cloud stand-in seeded with <venue.json> (which also selects the POS plug-in),
# then the POS stand-in command given after --, then LWBrain in the foreground (Ctrl+C stops all). Run as root.
# usage: bash tools/lwbrain-run.sh <venue.json> [-- <POS stand-in command…>]
set -euo pipefail
cd "$(dirname "$0")/.."
venue=${1:?usage: tools/lwbrain-run.sh <venue.json> [-- <POS stand-in command…>]}; shift
[ "${1:-}" = "--" ] && shift
export MONO_IOMAP=all
bash tools/setup.sh
dotnet build MiveZo.sln -nologo -v q >/dev/null
bash tools/lwbrain-setup.sh "$venue" >/dev/null
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
dotnet stubs/Cloud/bin/Debug/MiveZo.CloudStandIn.dll --venue "$venue" & pids+=($!)
if [ $# -gt 0 ]; then "$@" & pids+=($!); fi
sleep 3
# LWBrain runs in US English, as on the venue's US-English machine (the Squirrel plug-in reads the POS's dates in its form).
cd bin/MiveZo && LANG=en_US.UTF-8 mono MiveZo.LWBrain.exe
