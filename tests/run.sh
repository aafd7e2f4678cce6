#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb with the serial-line
# preload of the device stand-in. Ends with "N passed, N failed" and the runner's exit code.
set -uo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl || exit 1
dotnet build tests/Kamerton.Tests -nologo -v q || exit 1
runner=$(find ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 -name xunit.console.exe | head -1)
log=$(mktemp)
LD_PRELOAD="$root/stubs/ptyserial.so" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1400x1000x24" \
    mono "$runner" tests/Kamerton.Tests/bin/Debug/net48/Kamerton.Tests.dll -noshadow "$@" 2>&1 | tee "$log"
code=${PIPESTATUS[0]}
read -r total errors failed skipped < <(grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" \
    | tail -1 | tr -dc '0-9 ' | awk '{print $1, $2, $3, $4}')
echo "$(( ${total:-0} - ${errors:-0} - ${failed:-0} - ${skipped:-0} )) passed, $(( ${errors:-0} + ${failed:-0} )) failed"
exit "$code"
