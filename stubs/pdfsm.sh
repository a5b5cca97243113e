#!/bin/sh
# Start script for pdfsm on Linux: runs the built program (dotnet build src/pdfsm.csproj) under
# Mono with stand-ins for the Windows calls (stubs/winapi) and for iexplore.exe and Shutdown.exe
# (stubs/bin). The Windows-call libraries are built into stubs/winapi/build when missing or older
# than winapi.c. Arguments are passed on to the program.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
repo=$(dirname "$stubs")
build="$stubs/winapi/build"

for lib in user32 advapi32 kernel32
do
    if [ ! -f "$build/lib$lib.so" ] || [ "$stubs/winapi/winapi.c" -nt "$build/lib$lib.so" ]
    then
        mkdir -p "$build"
        gcc -shared -fPIC -Wall -o "$build/lib$lib.so" "$stubs/winapi/winapi.c"
    fi
done

# Paths the program joins with "\" work with MONO_IOMAP=all.
export MONO_IOMAP=all
export PATH="$stubs/bin:$PATH"
# user32.dll and advapi32.dll are looked up as libuser32.so and libadvapi32.so here.
export LD_LIBRARY_PATH="$build${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
# Mono maps kernel32.dll to its own internals, so GetCurrentProcess and CloseHandle are found only
# when preloaded; LD_PRELOAD is set for the mono command alone.
LD_PRELOAD="$build/libkernel32.so${LD_PRELOAD:+ $LD_PRELOAD}" \
    exec mono "$repo/src/bin/Debug/net48/pdfsm.exe" "$@"
