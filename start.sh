#!/bin/bash
# Starts the built site on http://127.0.0.1:PORT (default 8080): fastcgi-mono-server4 on PORT+1 behind nginx.
# Usage: ./start.sh [PORT] [SITE_DIR]   (SITE_DIR defaults to src/; its App_Data/BackLogger.sqlite is made from
# App_Data/BackLogger.sql when it is missing). Stops both servers on Ctrl-C or when killed.
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-8080}
site=$(cd "${2:-$here/src}" && pwd)
run=$(mktemp -d)
[ -f "$site/App_Data/BackLogger.sqlite" ] || sqlite3 "$site/App_Data/BackLogger.sqlite" < "$site/App_Data/BackLogger.sql" > /dev/null || exit 1
sed -e "s|@PORT@|$port|; s|@FASTCGI@|$((port + 1))|; s|@SITE@|$site|; s|@RUN@|$run|g" "$here/nginx.conf" > "$run/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1)) > "$run/fastcgi.log" 2>&1 &
nginx -c "$run/nginx.conf" -p "$run" &
echo "BackLogger on http://127.0.0.1:$port/"
wait
