#!/usr/bin/env bash
# Runs a .NET program under the project's 32-bit Mono (scripts/setup.sh installs it), with the
# stand-in natives of stubs/, a display (Xvfb) and the registry in a temporary folder, unless
# MONO_REGISTRY_PATH is set already.
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
rt="$top/.runtime"
if [ -z "${MONO_REGISTRY_PATH:-}" ]; then
	reg=$(mktemp -d)
	trap 'rm -rf "$reg"' EXIT
	export MONO_REGISTRY_PATH="$reg/machine" HOME="$reg/home"
	mkdir -p "$MONO_REGISTRY_PATH" "$HOME"
fi
if [ -z "${DISPLAY:-}" ]; then
	export DISPLAY=:$((90 + $$ % 900))
	Xvfb "$DISPLAY" -screen 0 1024x768x24 >/dev/null 2>&1 &
	xvfb=$!
	trap 'kill $xvfb 2>/dev/null; rm -rf "${reg:-/nonexistent}"' EXIT
	sleep 1
fi
FONTCONFIG_FILE="$rt/fonts.conf" MONO_CONFIG="$rt/config" "$rt/usr/bin/mono-sgen" --debug "$@"
