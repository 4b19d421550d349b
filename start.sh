#!/bin/sh
# Starts the settings tool in a game folder (the first argument, else game/ beside this file), on
# the display in DISPLAY, or else on an Xvfb that it starts on :99. A new game folder gets the
# stand-ins of stubs/ (RefRain.exe, Data/sstwitter.exe, Updater/Updater.exe); Data/ and Updater/
# go on PATH, where Mono looks for the programs that the tool starts.
set -e
here=$(cd "$(dirname "$0")" && pwd)
game=${1:-$here/game}
if [ ! -d "$game" ]; then
	mkdir -p "$game/Data" "$game/Updater"
	cp "$here/stubs/RefRain.exe" "$game/"
	cp "$here/stubs/sstwitter.exe" "$game/Data/"
	cp "$here/stubs/Updater.exe" "$game/Updater/"
fi
game=$(cd "$game" && pwd)
exe="$here/src/bin/Debug/net48/RefRainConfig.exe"
[ -f "$exe" ] || dotnet build "$here/src" >/dev/null
if [ -z "$DISPLAY" ]; then
	export DISPLAY=:99
	Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
	sleep 1
fi
cd "$game"
PATH="$game/Data:$game/Updater:$PATH" exec mono "$exe"
