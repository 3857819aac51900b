#!/usr/bin/env bash
# Builds the program and starts it under Mono (and Xvfb where there is no display).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build src/AlsaTec.csproj -c Release -nologo -v q
exe=src/bin/Release/net48/AlsaTec.exe
[ -f "$exe" ] || { echo "AlsaTec.exe is not built yet: the start form comes with the start issue."; exit 1; }
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then mono "$exe"; else xvfb-run -a mono "$exe"; fi
