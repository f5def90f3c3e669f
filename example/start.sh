#!/usr/bin/env bash
# Starts the ad-config server stand-in on this machine, then runs the example level for the seconds
# given (10 by default) with http_proxy pointed at that server.
set -e
cd "$(dirname "$0")/.."
port=${AD_CONFIG_PORT:-8089}
dotnet build stubs/AdConfigServer/AdConfigServer.csproj -nologo -v q >/dev/null
dotnet build example/Example.csproj -nologo -v q >/dev/null
dotnet stubs/AdConfigServer/bin/Debug/net10.0/AdConfigServer.dll "$port" &
server=$!
trap 'kill $server' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; do sleep 0.2; done
http_proxy=http://127.0.0.1:$port dotnet example/bin/Debug/net10.0/Example.dll "${1:-10}"
