#!/usr/bin/env bash
# Starts the Workstation tray program (MiveZo.Workstation.exe) under xvfb-run with what it needs: the cloud stand-in
# serving an update folder made from the build by tools/update/make-update.sh (signed manifest for <version>,
# default one newer than the build's, so "Check for Software Updates" finds an update; give the build's version to be
# told it is the latest) and ECServices (console mode) for its settings and updates. Sets the installer's registry flags
# WEBPORTAL_INSTALLED and LWBRAIN_INSTALLED, so the portal and LWBrain menu items show and the portal starts with it.
# Exiting the Workstation (or Ctrl+C) stops all of them. Run as root (HKLM, ECServices' settings file).
# usage: bash tools/workstation-run.sh [version]
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
bash tools/setup.sh
dotnet build MiveZo.sln -nologo -v q >/dev/null
update=$(mktemp -d /tmp/mivezo-update.XXXXXX)
bash tools/update/make-update.sh "$update" ${1:-}
csharp -e '
var path = (Environment.Is64BitOperatingSystem ? @"SOFTWARE\Wow6432Node" : "SOFTWARE") + @"\SolviVan\MiveZo";
var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(path);
k.SetValue("WEBPORTAL_INSTALLED", "1");
k.SetValue("LWBRAIN_INSTALLED", "1");
k.Close();'
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; rm -rf "$update"' EXIT INT TERM
dotnet stubs/Cloud/bin/Debug/MiveZo.CloudStandIn.dll --venue stubs/Cloud/venue.json --update "$update" & pids+=($!)
sleep 3
(cd bin/MiveZo && exec mono MiveZo.Services.exe) & pids+=($!)
cd bin/MiveZo && xvfb-run -a -s "-screen 0 1280x800x24" mono MiveZo.Workstation.exe
