#!/bin/bash
# Builds the site, serves a copy of it with a fresh database on a free local port, runs the tests against it, then stops it.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/src"
site=$(mktemp -d)
cp -r "$here/src/." "$site"
rm -f "$site"/App_Data/BackLogger.sqlite*
port=18080
while (echo > /dev/tcp/127.0.0.1/$port) 2>/dev/null || (echo > /dev/tcp/127.0.0.1/$((port + 1))) 2>/dev/null; do port=$((port + 2)); done
"$here/start.sh" $port "$site" > "$site/start.log" 2>&1 &
pid=$!
trap 'kill $pid; wait $pid; rm -rf "$site"' EXIT
for i in $(seq 120); do curl -s -o /dev/null "http://127.0.0.1:$port/Home/About" && break; sleep 1; done
BACKLOGGER_URL=http://127.0.0.1:$port dotnet test "$here/tests"
