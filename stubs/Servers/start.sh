#!/usr/bin/env bash
# Stand-ins for the program's servers: builds (when needed) and starts, in the background, the
# SQL Server stand-in (TDS) and the SOAP services (HTTP) on 127.0.0.1, then waits until both listen.
#   bash stubs/Servers/start.sh [tdsPort=14330] [httpPort=18080]     start
#   bash stubs/Servers/start.sh stop                                  stop the one started here
# Data folder (logs, PDFs): $SERVERS_DATA, default stubs/Servers/bin/data.
set -e
here=$(cd "$(dirname "$0")" && pwd)
data=${SERVERS_DATA:-$here/bin/data}
app=$here/bin/app
mkdir -p "$data"
if [ "$1" = stop ]; then
  [ -f "$data/servers.pid" ] && kill "$(cat "$data/servers.pid")" 2>/dev/null && echo "stopped" || echo "not running"
  rm -f "$data/servers.pid"; exit 0
fi
tds=${1:-14330}; http=${2:-18080}
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
if listening "$tds" || listening "$http"; then echo "port $tds or $http is already in use (already running? 'bash $0 stop')"; exit 1; fi
if [ ! -f "$app/Servers.dll" ] || [ -n "$(find "$here" "$here/../../002_sylaTro/Database" -maxdepth 1 \( -name '*.cs' -o -name '*.sql' -o -name '*.csproj' \) -newer "$app/Servers.dll")" ]; then
  dotnet build "$here/Servers.csproj" -c Release -o "$app" -nologo -v q
fi
nohup dotnet "$app/Servers.dll" "$tds" "$http" "$data" > "$data/console.log" 2>&1 &
echo $! > "$data/servers.pid"
for i in $(seq 1 120); do
  if listening "$tds" && listening "$http"; then
    echo "SQL Server stand-in (TDS): 127.0.0.1,$tds   SOAP services: http://127.0.0.1:$http/   log: $data/servers.log   messages: $data/messages.log"
    exit 0
  fi
  kill -0 "$(cat "$data/servers.pid")" 2>/dev/null || { cat "$data/console.log"; exit 1; }
  sleep 0.5
done
echo "servers did not start listening; see $data/console.log"; exit 1
