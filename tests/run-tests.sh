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
# A fresh home: Mono keeps its file dialog's last folder in ~/.mono, and the dialog first opens on
# the desktop, telling in a message box of its own when that folder is missing.
# The start command's build (StartTests) keeps the NuGet packages of the real home.
export NUGET_PACKAGES=${NUGET_PACKAGES:-~/.nuget/packages}
export HOME=$(mktemp -d) MONO_IOMAP=all PATH="$PWD/stubs/explorer:$PATH"
export XDG_CONFIG_HOME="$HOME/.config"
mkdir -p "$HOME/Desktop" "$XDG_CONFIG_HOME"
# A run takes about two minutes. Should Mono's WinForms hang, SIGQUIT after 10 minutes makes Mono print
# every thread's stack, the run is killed and tried once more; each test's start is printed.
run() {
  xvfb-run -a -s "-screen 0 1600x1000x24" timeout -s QUIT -k 30 600 \
    mono "$runner" tests/AlsaTec.Tests/bin/Release/net48/AlsaTec.Tests.dll -parallel none -noshadow -verbose
}
run || { status=$?; [ $status -eq 124 ] || [ $status -eq 137 ] || exit $status; echo "The test run hung; running it again."; run; }
