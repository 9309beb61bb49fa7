#!/usr/bin/env bash
# Stand-in setup for the MiveZo cloud: points the cloud hosts the code names at 127.0.0.1 and makes a
# local CA plus a server certificate for them, trusted by the system and by Mono. Idempotent; needs root.
set -euo pipefail

HOSTS=(
    uapi-dev.solvivan.example auth-dev.solvivan.example portal-dev.solvivan.example
    uapi-preprod.solvivan.example auth-preprod.solvivan.example portal-preprod.solvivan.example
    uapi-refactor.solvivan.example auth-refactor.solvivan.example portal-refactor.solvivan.example
    x-uapi.solvivan.example x-auth.solvivan.example x-portal.solvivan.example
    x-update.solvivan.example
)
TLS=/var/lib/mivezo-cloud            # the stand-in reads server.crt/server.key from here
CA_NAME=mivezo-cloud-ca

[ "$(id -u)" -eq 0 ] || { echo "setup.sh: run as root" >&2; exit 1; }

# 1. hosts
for h in "${HOSTS[@]}"; do
    awk -v h="$h" '$1 == "127.0.0.1" { for (i = 2; i <= NF; i++) if ($i == h) found = 1 } END { exit !found }' /etc/hosts \
        || echo "127.0.0.1 $h" >> /etc/hosts
done

# 2. CA (made once) and server certificate (remade when the host list changes)
mkdir -p "$TLS"
if [ ! -f "$TLS/ca.crt" ] || [ ! -f "$TLS/ca.key" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=MiveZo Cloud Stand-in CA" \
        -keyout "$TLS/ca.key" -out "$TLS/ca.crt" \
        -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
    rm -f "$TLS/server.crt"
fi
SAN=$(printf 'DNS:%s,' "${HOSTS[@]}")"IP:127.0.0.1"
if [ ! -f "$TLS/server.crt" ] || [ "$(cat "$TLS/server.san" 2>/dev/null)" != "$SAN" ]; then
    openssl req -newkey rsa:2048 -nodes -subj "/CN=uapi-dev.solvivan.example" \
        -keyout "$TLS/server.key" -out "$TLS/server.csr" 2>/dev/null
    printf 'subjectAltName=%s\nbasicConstraints=CA:FALSE\nkeyUsage=digitalSignature,keyEncipherment\nextendedKeyUsage=serverAuth\n' "$SAN" > "$TLS/server.ext"
    openssl x509 -req -in "$TLS/server.csr" -CA "$TLS/ca.crt" -CAkey "$TLS/ca.key" -CAcreateserial \
        -days 825 -extfile "$TLS/server.ext" -out "$TLS/server.crt" 2>/dev/null
    echo "$SAN" > "$TLS/server.san"
    rm -f "$TLS/server.csr"
fi
chmod 600 "$TLS/ca.key" "$TLS/server.key"

# 3. trust: system store, then Mono's store from it
if ! cmp -s "$TLS/ca.crt" "/usr/local/share/ca-certificates/$CA_NAME.crt"; then
    cp "$TLS/ca.crt" "/usr/local/share/ca-certificates/$CA_NAME.crt"
    update-ca-certificates >/dev/null
fi
if command -v cert-sync >/dev/null; then
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
fi
echo "MiveZo cloud stand-in: hosts -> 127.0.0.1, certificate in $TLS"
