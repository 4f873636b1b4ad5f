#!/usr/bin/env bash
# Builds VelvaTra and starts it with Mono (under xvfb-run where there is no display).
set -e
cd "$(dirname "$0")"
dotnet build VelvaTra/VelvaTra.csproj -c Release -nologo -v q
EXE=VelvaTra/bin/Release/net48/VelvaTra.exe
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a mono "$EXE" "$@"
fi
exec mono "$EXE" "$@"
