#!/usr/bin/env bash
# Makes the cloud stand-in's update folder from the build: a signed update manifest MiveZo.xml for package version
# <version> (default: one patch above the build's) and a signed update bundle MiveZo.exe (a stand-in program). It also
# writes the signed local manifest that the installer puts beside ECServices: bin/MiveZo/MiveZo.xml (the build's version).
# Signing uses the build's test certificate (.cert/, made by tools/sign/sign.sh). Needs mono-devel (mcs).
# usage: bash tools/update/make-update.sh <folder> [version]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
mkdir -p "${1:?usage: make-update.sh <folder> [version]}"
out=$(cd "$1" && pwd)
# CoreConstants.ProgramVersion: the first three parts of the InformationalVersion
current=$(sed -n 's:.*<InformationalVersion>\([0-9]*\.[0-9]*\.[0-9]*\).*</InformationalVersion>.*:\1:p' "$root/Directory.Build.props")
version=${2:-${current%.*}.$(( ${current##*.} + 1 ))}
url=https://x-update.solvivan.example/update/
cert=$root/.cert
[ -f "$cert/signer.pvk" ] || { echo "make-update.sh: no build certificate in $cert (build first)" >&2; exit 1; }
tmp=$(mktemp -d); trap 'rm -rf "$tmp"' EXIT
mcs -nologo -out:"$tmp/SignManifest.exe" -r:Mono.Security -r:System.Security "$here/SignManifest.cs"
mcs -nologo -out:"$out/MiveZo.exe" "$here/Bundle.cs"
sh "$root/tools/sign/sign.sh" "$cert" "$out/MiveZo.exe"
mono "$tmp/SignManifest.exe" "$out/MiveZo.xml" "$version" "$url" "$cert/signer.cer" "$cert/signer.pvk"
mono "$tmp/SignManifest.exe" "$root/bin/MiveZo/MiveZo.xml" "$current" "$url" "$cert/signer.cer" "$cert/signer.pvk"
echo "update folder $out: MiveZo.xml (version $version), MiveZo.exe; local manifest bin/MiveZo/MiveZo.xml (version $current)"
