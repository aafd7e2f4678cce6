#!/usr/bin/env bash
# Starts the "Соната-ИП4" stand-in (sonata_ip4.py, options passed on), then the program under Mono
# with ptyserial.so preloaded (and under xvfb-run where there is no display).
set -e
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/../src/bin/Debug/net48/Kamerton.exe"
[ -f "$here/ptyserial.so" ] || gcc -shared -fPIC -o "$here/ptyserial.so" "$here/ptyserial.c" -ldl
[ -f "$exe" ] || dotnet build "$here/../src/Kamerton.csproj"
link=/dev/ttyUSB0
python3 "$here/sonata_ip4.py" --link "$link" "$@" &
stub=$!
trap 'kill $stub 2>/dev/null' EXIT
while [ ! -e "$link" ]; do sleep 0.1; done
run=(env LD_PRELOAD="$here/ptyserial.so" MONO_IOMAP=all mono "$exe")
if [ -z "$DISPLAY" ]; then run=(xvfb-run -a "${run[@]}"); fi
cd "$(dirname "$exe")"
"${run[@]}"
