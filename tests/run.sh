#!/usr/bin/env bash
# Builds everything and runs all tests under Mono (and Xvfb), with a registry (HOME) and TEMP of their own.
set -e
cd "$(dirname "$0")/.."
dotnet build WellaVio.slnx -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export HOME="$(mktemp -d)" TEMP="$(mktemp -d)" MONO_IOMAP=all
# -noreset: Mono's Windows Forms opens and closes a first X connection, then opens the one it
# keeps; without it Xvfb resets when that first client leaves and now and then drops the second.
# -appdomains denied: unloading a test domain under Mono now and then aborts its timer thread
# mid-sort, and the runner then hangs in Environment.Exit.
xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" mono "$runner" tests/WellaVio.AppManager.Tests/bin/Debug/net48/WellaVio.AppManager.Tests.dll -noshadow -appdomains denied "$@"
