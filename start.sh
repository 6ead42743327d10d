#!/usr/bin/env bash
# Builds and starts FreeSky on the current display with what it needs from stubs/: the advapi32
# stand-in, the profile folders (copied only where no such folder exists) and the update-server
# stand-in on port 8150, unless one runs there already, serving the version given as the first
# argument (by default 1.0.0.0, the program's own). The stand-in stops when the program ends.
set -eu
cd "$(dirname "$0")"
version=${1:-1.0.0.0}
mkdir -p stubs/bin
gcc -shared -fPIC -Wall -o stubs/bin/libadvapi32.so stubs/advapi32.c
xbuild /nologo /v:minimal src/FreeSky.csproj
profiles=${XDG_CONFIG_HOME:-$HOME/.config}/Skype
if [ ! -e "$profiles" ]; then
    mkdir -p "$(dirname "$profiles")"
    cp -r stubs/Skype "$profiles"
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/8150) 2>/dev/null; then
    python3 stubs/update_server.py "$version" &
    server=$!
    trap 'kill $server' EXIT
    for attempt in $(seq 50); do
        (exec 3<>/dev/tcp/127.0.0.1/8150) 2>/dev/null && break
        sleep 0.1
    done
fi
MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/bin" mono src/bin/FreeSky.exe
