#!/bin/sh
# Authenticode-signs PE files with the build's own test certificate.
# Usage: sign.sh CERT_DIR FILE...
# On first use it makes, under CERT_DIR (git-ignored, never committed), a root certificate and a
# code-signing certificate issued by it (Mono's makecert and cert2spc), then deletes the root's
# private key, so nothing else can ever be issued under that root. Every run makes sure the root is
# in the current user's Mono trust store (certmgr -add -c Trust), which X509Chain reads when
# MiveZo.Core.Security.SignatureVerification checks a file. Parallel builds share one certificate:
# its creation is serialised with flock. Re-signing an already signed file replaces the signature.
set -eu
dir=${1%/}; shift
for tool in makecert cert2spc certmgr signcode flock cmp; do
    command -v $tool >/dev/null || { echo "sign.sh: error: '$tool' not found (apt-get install mono-devel util-linux diffutils)" >&2; exit 1; }
done
mkdir -p "$dir"
(
    flock 9
    if [ ! -f "$dir/signer.spc" ]; then
        rm -f "$dir/root.cer" "$dir/root.pvk" "$dir/signer.cer" "$dir/signer.pvk"
        # Mono finds an issuer by its name: each root gets its own, so that roots of other checkouts in the store don't shadow it.
        root="CN=MiveZo Build Test Root $(od -An -N6 -tx1 /dev/urandom | tr -d ' ')"
        makecert -r -a sha256 -cy authority -n "$root" \
            -sv "$dir/root.pvk" "$dir/root.cer" >/dev/null
        makecert -a sha256 -cy end -eku 1.3.6.1.5.5.7.3.3 -n "CN=MiveZo Build Test Signer" \
            -iv "$dir/root.pvk" -ic "$dir/root.cer" -sv "$dir/signer.pvk" "$dir/signer.cer" >/dev/null
        rm -f "$dir/root.pvk"
        cert2spc "$dir/signer.cer" "$dir/signer.spc.tmp" >/dev/null
        mv "$dir/signer.spc.tmp" "$dir/signer.spc"
    fi
    trusted=no
    for c in "${XDG_CONFIG_HOME:-$HOME/.config}"/.mono/certs/Trust/* /usr/share/.mono/certs/Trust/*; do
        if cmp -s "$c" "$dir/root.cer"; then trusted=yes; break; fi
    done
    if [ $trusted = no ]; then
        certmgr -add -c Trust "$dir/root.cer" >/dev/null
    fi
) 9>"$dir/.lock"
for f in "$@"; do
    signcode -spc "$dir/signer.spc" -v "$dir/signer.pvk" -a sha256 -\$ commercial -n MiveZo "$f" >/dev/null \
        || { echo "sign.sh: error: could not sign '$f'" >&2; exit 1; }
    rm -f "$f.bak"
done
