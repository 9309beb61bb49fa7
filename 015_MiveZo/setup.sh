#!/usr/bin/env bash
# Setup for ECServices' tests (tests/Services.Tests): libfaketime starts the service's clock just before its daily
# update time. Idempotent; needs root.
set -euo pipefail
if ! ls /usr/lib/*-linux-gnu/faketime/libfaketimeMT.so.1 >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq faketime >/dev/null
fi
