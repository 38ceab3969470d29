#!/usr/bin/env bash
# Starts the site: fastcgi-mono-server4 behind nginx on 127.0.0.1.
#   ./start.sh [SITE_FOLDER] [PORT]    (defaults: src/ of this checkout, 8080)
# Creates SITE_FOLDER/App_Data/ScheMe.db from ScheMe.sql when it is missing; stays in the foreground
# and stops both servers when it ends.
set -eu
site=$(readlink -f "${1:-$(dirname "$0")/src}")
port=${2:-8080}
db="$site/App_Data/ScheMe.db"
[ -f "$db" ] || sqlite3 "$db" < "$site/App_Data/ScheMe.sql"
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
user root;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $run/body;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass unix:$run/mono.sock;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=unix:"$run/mono.sock" > "$run/mono.log" 2>&1 &
mono_pid=$!
nginx -c "$run/nginx.conf" -g 'daemon off;' &
nginx_pid=$!
trap 'kill $nginx_pid $mono_pid 2>/dev/null; wait; rm -rf "$run"' EXIT INT TERM
echo "ScheMe on http://127.0.0.1:$port/ (site $site)"
wait
