#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb), builds the program and its tests, and runs the tests under
# Mono and Xvfb with a temporary settings folder. Usage: bash tests/run-tests.sh
set -eo pipefail
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb xauth >/dev/null
fi
dotnet build tests/AlsaTec.Tests/AlsaTec.Tests.csproj -c Release -nologo -v q
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export XDG_CONFIG_HOME=$(mktemp -d) MONO_IOMAP=all PATH="$PWD/stubs/explorer:$PATH"
xvfb-run -a -s "-screen 0 1600x1000x24" mono "$runner" tests/AlsaTec.Tests/bin/Release/net48/AlsaTec.Tests.dll -parallel none -noshadow
