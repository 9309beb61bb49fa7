#!/usr/bin/env bash
# Installs what a new machine lacks to build and run MiveZo on Linux (Mono runs the net48 programs).
set -euo pipefail
cd "$(dirname "$0")/.."
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v signcode >/dev/null || need+=(mono-devel)
command -v gcc >/dev/null || need+=(gcc)
[ -e /usr/include/sqlite3.h ] || need+=(libsqlite3-dev)
command -v openssl >/dev/null || need+=(openssl)
command -v xdg-open >/dev/null || need+=(xdg-utils)
command -v update-ca-certificates >/dev/null || need+=(ca-certificates)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
# The cloud stand-in: its hosts in /etc/hosts, its TLS certificate trusted by Mono (root).
bash stubs/Cloud/setup.sh
