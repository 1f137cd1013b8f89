#!/usr/bin/env bash
# Starts WellaVio App Manager (after `dotnet build WellaVio.slnx`) with the update service stand-in
# on 127.0.0.1. Arguments (/background, /debug) are handed to the program.
set -u
cd "$(dirname "$0")"
port="${WELLAVIO_SERVICE_PORT:-18090}"
build=bin/Debug/net48
export TEMP="${TEMP:-/tmp}" MONO_IOMAP=all

mono "stubs/UpdateService/$build/WellaVio.UpdateService.exe" "$port" > "$TEMP/wellavio-updateservice.log" 2>&1 &
service=$!
trap 'kill $service 2>/dev/null' EXIT

# As the installer writes it: where the update service is.
csharp -e "Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"Software\WellaVio\AppManager\").SetValue(\"WebServiceUrl\", \"http://127.0.0.1:$port\");"

app="src/$build/WellaVio.AppManager.exe"
if [ -n "${DISPLAY:-}" ]; then
  mono "$app" "$@"
else
  xvfb-run -a -s "-screen 0 1280x900x24 -noreset" mono "$app" "$@"
fi
