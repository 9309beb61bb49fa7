#!/usr/bin/env bash
# Sets the registry values LWBrain reads (Mono's file-backed HKLM, so run as root) for the venue the cloud
# stand-in is seeded with: VENUE_ID and VENUE_REFRESH_TOKEN from the venue file, VENUE_POS_TYPE from its
# venue_settings.pos_type ("None" when absent), INSTALL_TYPE 0 (DEV hosts), LOG_LEVEL (default DEBUG); and, as the
# installer does, the Aloha plug-in's folder C:\ProgramData\SolviVan\MiveZo\Aloha: MONO_IOMAP=all opens its file as
# C:/ProgramData/… under LWBrain's folder, so that is linked to Mono's ProgramData (CommonApplicationData, /usr/share).
# usage: bash tools/lwbrain-setup.sh <venue.json> [LOG_LEVEL]
set -euo pipefail
cd "$(dirname "$0")/.."
venue=$(realpath "${1:?usage: tools/lwbrain-setup.sh <venue.json> [LOG_LEVEL]}")
level=${2:-DEBUG}
[ "$(id -u)" -eq 0 ] || { echo "lwbrain-setup.sh: run as root (HKLM)" >&2; exit 1; }
csharp -r:bin/MiveZo/Newtonsoft.Json.dll -e '
var v = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText("'"$venue"'"));
var vs = v["venue_settings"]; // JSON text (as the cloud sends it) or an object
var s = vs == null ? null : vs.Type == Newtonsoft.Json.Linq.JTokenType.String ? Newtonsoft.Json.Linq.JObject.Parse((string)vs) : (Newtonsoft.Json.Linq.JObject)vs;
var path = (Environment.Is64BitOperatingSystem ? @"SOFTWARE\Wow6432Node" : "SOFTWARE") + @"\SolviVan\MiveZo";
var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(path);
k.SetValue("VENUE_ID", (string)v["id"]);
k.SetValue("VENUE_REFRESH_TOKEN", (string)v["refresh_token"]);
k.SetValue("INSTALL_TYPE", "0");
k.SetValue("LOG_LEVEL", "'"$level"'");
k.SetValue("VENUE_POS_TYPE", (string)s?["pos_type"] ?? "None");
foreach (var n in k.GetValueNames()) if (n != "VENUE_REFRESH_TOKEN") Console.WriteLine("HKLM\\" + path + " " + n + " = " + k.GetValue(n));
k.Close();'
mkdir -p /usr/share/SolviVan/MiveZo/Aloha "bin/MiveZo/C:"
ln -sfn /usr/share "bin/MiveZo/C:/ProgramData"
