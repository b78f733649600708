#!/usr/bin/env bash
# Starts the back end as IIS would host it: Mono's ASP.NET (fastcgi-mono-server4) serving the
# web root EVTAVIA behind nginx on 127.0.0.1, with the SQL Server stand-in (stubs/) when it
# is built. Ctrl-C stops all of them.
# Settings (environment): PORT (8080), FASTCGI_PORT (9000), SQL_PORT (1433), DATA_DIR (./data).
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
PORT="${PORT:-8080}"
FASTCGI_PORT="${FASTCGI_PORT:-9000}"
SQL_PORT="${SQL_PORT:-1433}"
DATA_DIR="${DATA_DIR:-$ROOT/data}"
WEBROOT="$ROOT/EVTAVIA"
RUN="$(mktemp -d /tmp/backend-run.XXXXXX)"
export MONO_IOMAP=all

if [ ! -f "$WEBROOT/bin/EVTAVIA.dll" ] || [ "${BUILD:-0}" = 1 ]; then
  dotnet build "$ROOT/BackEnd.sln" -nologo -v:q
fi

pids=()
stop() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; wait 2>/dev/null || true; rm -rf "$RUN"; }
trap stop EXIT INT TERM

STANDIN="$ROOT/stubs/SqlServerStandIn"
if [ -f "$STANDIN/SqlServerStandIn.csproj" ]; then
  mkdir -p "$DATA_DIR"
  dotnet run --project "$STANDIN" -v:q -- --port "$SQL_PORT" --data "$DATA_DIR" >"$RUN/sql.log" 2>&1 &
  pids+=($!)
fi

fastcgi-mono-server4 /applications=/:"$WEBROOT/" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" \
  /loglevels=Standard /logfile="$RUN/fastcgi.log" >"$RUN/fastcgi.out" 2>&1 &
pids+=($!)

cat >"$RUN/nginx.conf" <<NGINX
worker_processes 1;
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi_temp;
  proxy_temp_path $RUN/proxy;
  uwsgi_temp_path $RUN/uwsgi;
  scgi_temp_path $RUN/scgi;
  client_max_body_size 100m;
  server {
    listen 127.0.0.1:$PORT;
    root $WEBROOT;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
    }
  }
}
NGINX
nginx -c "$RUN/nginx.conf" &
pids+=($!)

echo "Back end: http://127.0.0.1:$PORT/  (web service: http://127.0.0.1:$PORT/AndroidWebSevice.asmx)"
wait -n "${pids[@]}"
