#!/usr/bin/env bash
# Builds the site and serves it on http://127.0.0.1:$PORT (default 8080): nginx in front of
# fastcgi-mono-server4 (on $FASTCGI_PORT, default PORT + 1).
#   ./run.sh        serves until stopped
#   ./run.sh test   serves in the background and runs the tests against it
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-$((PORT + 1))}
RUN=$(pwd)/.run
mkdir -p "$RUN"
dotnet build src -nologo -v q
sed -e "s|@RUN@|$RUN|g; s|@SRC@|$(pwd)/src|; s|@PORT@|$PORT|; s|@FASTCGI_PORT@|$FASTCGI_PORT|" nginx.conf > "$RUN/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 /applications=/:"$(pwd)/src" /socket=tcp:127.0.0.1:$FASTCGI_PORT > "$RUN/fastcgi.log" 2>&1 &
nginx -c "$RUN/nginx.conf" &
echo "serving http://127.0.0.1:$PORT/Funcionario/Index"
if [ "$1" != test ]; then wait; exit; fi
for i in $(seq 60); do curl -sf -o /dev/null "http://127.0.0.1:$PORT/Funcionario/Index" && break; sleep 2; done
SITE=http://127.0.0.1:$PORT dotnet test tests -nologo
