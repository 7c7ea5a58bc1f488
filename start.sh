#!/bin/bash
# Starts Genesis.exe the way the installer leaves it: its paths registered with CYTEVO (install
# folder, core and user database folders, a game folder written by stubs/gamefiles), the service
# stand-in running beside it, Path set as Windows has it; under xvfb-run when there is no display.
set -e
cd "$(dirname "$0")"
home="${GENESIS_HOME:-$HOME/Genesis}"
bin=Genesis/bin/Release/net48
[ -f "$bin/Genesis.exe" ] || dotnet build Genesis.sln -c Release -nologo -v q
[ -d "$home/Game" ] || mono stubs/gamefiles/bin/Release/net48/GameFiles.exe "$home/Game" >/dev/null
export Path="$PATH" MONO_IOMAP=all
mono CYTEVO/bin/Release/net48/CYTEVO.exe -i 0x2006 "$PWD/$bin/Genesis.exe" "$home" "$home/Database" "$home/UserData" "$home/Game" >/dev/null
mono stubs/GenesisService/bin/Release/net48/GenesisService.exe >/dev/null &
trap "kill $! 2>/dev/null" EXIT
if [ -n "$DISPLAY" ]; then mono "$bin/Genesis.exe"; else xvfb-run -a mono "$bin/Genesis.exe"; fi
