#!/bin/bash
# Builds 004, assembles its site, starts a private MariaDB, fastcgi-mono-server4 and nginx on 127.0.0.1 and prints the URL.
# ./start.sh stop   stops all three.
set -e
cd "$(dirname "$0")"
ROOT="$PWD"; RUN="$ROOT/.run/web"; PORT="${PORT:-8080}"; FCGI_PORT="${FCGI_PORT:-9091}"
export DB_PORT="${DB_PORT:-33061}"
stop() {
  for p in nginx fastcgi; do [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true; rm -f "$RUN/$p.pid"; done
  scripts/db.sh stop
}
if [ "$1" = stop ]; then stop; exit 0; fi
stop >/dev/null 2>&1 || true
dotnet build 004_InfoPath/InfoPath.csproj -nologo -v q
scripts/db.sh start
mkdir -p "$RUN/tmp"
fastcgi-mono-server4 /applications=/:"$ROOT/site" /socket=tcp:127.0.0.1:$FCGI_PORT >"$RUN/fastcgi.log" 2>&1 &
echo $! >"$RUN/fastcgi.pid"
cat >"$RUN/nginx.conf" <<CONF
user $(id -un);
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN/tmp/body; fastcgi_temp_path $RUN/tmp/fastcgi; proxy_temp_path $RUN/tmp/proxy;
  uwsgi_temp_path $RUN/tmp/uwsgi; scgi_temp_path $RUN/tmp/scgi;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT/site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_index Default.aspx;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_read_timeout 600s;   # the first request to a folder compiles its pages
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
nginx -c "$RUN/nginx.conf" -p "$RUN"
echo "InfoPath: http://127.0.0.1:$PORT/Default.aspx  (stop with ./start.sh stop)"
