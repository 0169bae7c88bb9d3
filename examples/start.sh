#!/usr/bin/env bash
# Starts the backend stand-in on 127.0.0.1:${PORT:-8891}, then the console host against it.
# The host keeps its device storage in examples/device-storage.json, so a second run remembers.
set -euo pipefail
cd "$(dirname "$0")/.."
port="${PORT:-8891}"
dotnet build Core.sln -v q -nologo > /dev/null
dotnet stubs/BackendServer/bin/Debug/net10.0/BackendServer.dll "$port" | sed 's/^/[stand-in] /' &
trap 'kill $(jobs -p) 2>/dev/null; pkill -f "BackendServer.dll $port" || true' EXIT
sleep 2
dotnet examples/ConsoleHost/bin/Debug/net10.0/ConsoleHost.dll "http://127.0.0.1:$port/" examples/device-storage.json
