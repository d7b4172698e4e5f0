#!/usr/bin/env bash
# Builds and runs one part's example under the 32-bit runtime: scripts/example.sh PART [arguments...]
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
part=$1
shift
bash "$top/scripts/setup.sh" >/dev/null
dotnet build "$top/examples/$part" -nologo -v q -clp:ErrorsOnly >/dev/null
exec bash "$top/scripts/mono.sh" "$top/examples/$part/bin/Debug/net48/$part.Example.exe" "$@"
