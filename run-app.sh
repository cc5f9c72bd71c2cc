#!/usr/bin/env bash
# Starts the web-service replacement and the app in the text-mode Android host (build first: dotnet build JalteVex.slnx).
# Usage: ./run-app.sh [--port N] [--db FILE] [--data DIR]; then type host commands (README), e.g. "click btnSearch".
set -e
cd "$(dirname "$0")"
port=8099 db=data/jaltevex.db dev=data/device
while [ $# -gt 1 ]; do
  case "$1" in --port) port=$2 ;; --db) db=$2 ;; --data) dev=$2 ;; esac
  shift 2
done
mkdir -p "$(dirname "$db")" "$dev"
log=$db.log   # the service's log, beside its data file
mono stubs/PrinoRiaUpdatesService/bin/Debug/net48/PrinoRiaUpdatesService.exe --port "$port" --db "$db" > "$log" 2>&1 &
svc=$!
trap 'kill $svc 2>/dev/null' EXIT
for i in $(seq 50); do grep -q "replacement on" "$log" 2>/dev/null && break; sleep 0.2; done
http_proxy=http://127.0.0.1:$port mono stubs/AndroidHost/bin/Debug/net48/AndroidHost.exe 003_JalteVex/bin/Debug/net48/JalteVex.dll --data "$dev"
