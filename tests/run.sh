#!/usr/bin/env bash
# Builds PeldaVan and runs its tests, with the SQL Server stand-in on a free loopback port and a
# temporary data folder; the stand-in is stopped afterwards.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build PeldaVan.sln -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -c Release -nologo -v q
dotnet build stubs/BookService/BookService.csproj -c Release -nologo -v q
port=$(/usr/bin/python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
data=$(mktemp -d)
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --port "$port" --data "$data" &
server=$!
trap 'kill $server 2>/dev/null; rm -rf "$data"' EXIT
for i in $(seq 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
  sleep 0.2
done
export PELDAVAN_SQL="127.0.0.1,$port"
xvfb-run -a dotnet test tests/PeldaVan.Tests/PeldaVan.Tests.csproj --no-build
