#!/usr/bin/env bash
# Builds the program, lays out the CorelDRAW stand-in install (stubs/) and starts the program
# under Mono (and Xvfb where there is no display). Usage: bash start.sh
set -eo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb xauth >/dev/null
fi
dotnet build src/AlsaTec.csproj -c Release -nologo -v q
dotnet build stubs/Corel.Interop.CorelDRAW/Corel.Interop.CorelDRAW.csproj -c Release -nologo -v q
# The CorelDRAW stand-in "install": the interop DLLs in <install>/Programs64/Assemblies/.
install="${CORELDRAW_STANDIN:-$HOME/.local/share/CorelDRAW-standin}"
mkdir -p "$install/Programs64/Assemblies"
cp stubs/Corel.Interop.VGCore/bin/Release/net48/Corel.Interop.VGCore.dll stubs/Corel.Interop.CorelDRAW/bin/Release/net48/Corel.Interop.CorelDRAW.dll "$install/Programs64/Assemblies/"
# An empty CorelFolderPath in settings.json is set to the stand-in install.
settings="${XDG_CONFIG_HOME:-$HOME/.config}/AI-Sublimation/settings.json"
python3 - "$settings" "$install/Programs64" <<'PY'
import json, os, re, sys
path, folder = sys.argv[1:3]
dll = open(os.path.join(folder, "Assemblies", "Corel.Interop.CorelDRAW.dll"), "rb").read()
version = re.search("FileVersion".encode("utf-16-le") + rb"(?:\x00\x00)+((?:[0-9.]\x00)+)", dll).group(1).decode("utf-16-le")
try:
    s = json.load(open(path)) if os.path.exists(path) else {}
except ValueError:
    sys.exit()  # a file that isn't JSON is left to the program, which keeps it as settings.json.bak
if not s.get("CorelFolderPath"):
    s["CorelFolderPath"], s["CorelDrawVersion"] = folder, version
    os.makedirs(os.path.dirname(path), exist_ok=True)
    json.dump(s, open(path, "w"), indent=2)
PY
export MONO_IOMAP=all PATH="$PWD/stubs/explorer:$PATH"
exe=src/bin/Release/net48/AlsaTec.exe
# Run through a copy of the Mono runtime named AlsaTec (as AlsaTec.exe on Windows): a running copy
# is then seen under the program's name, and a second copy is refused.
runtime=src/bin/Release/net48/AlsaTec
cmp -s "$(command -v mono)" "$runtime" || cp -L "$(command -v mono)" "$runtime"
if [ -n "$DISPLAY" ]; then exec "$runtime" "$exe"; else exec xvfb-run -a "$runtime" "$exe"; fi
