#!/usr/bin/env bash
# ./site.sh start : build, start MariaDB (var/db), fastcgi-mono-server4 and nginx on 127.0.0.1:8080
# ./site.sh test  : the same on a fresh database (var/testdb), run the tests in tests/, stop everything
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
mode=${1:-start}
data=$root/var/db
[ "$mode" = test ] && data=$root/var/testdb && rm -rf "$data"
mkdir -p "$root/var/log" "$root/var/nginx"
pids=()
stop() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; wait 2>/dev/null || true; }
trap stop EXIT

dotnet build "$root/TalteLix.csproj" -nologo -v q

fresh=no
if [ ! -d "$data/mysql" ]; then
  mariadb-install-db --no-defaults --datadir="$data" --auth-root-authentication-method=normal --skip-test-db >"$root/var/log/install-db.log"
  fresh=yes
fi
mariadbd --no-defaults --datadir="$data" --socket="$root/var/mysql.sock" --port=3307 --bind-address=127.0.0.1 \
  --user=root --pid-file="$root/var/mysql.pid" >"$root/var/log/mariadb.log" 2>&1 &
pids+=($!)
for _ in $(seq 60); do mariadb-admin --no-defaults --socket="$root/var/mysql.sock" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
[ $fresh = yes ] && mariadb --no-defaults --socket="$root/var/mysql.sock" -uroot <"$root/db/schema.sql"

fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 >"$root/var/log/fastcgi.log" 2>&1 &
pids+=($!)
cat >"$root/var/nginx/nginx.conf" <<CONF
daemon off;
pid $root/var/nginx/nginx.pid;
error_log $root/var/log/nginx-error.log;
events {}
http {
  access_log off;
  charset utf-8;
  client_body_temp_path $root/var/nginx/body;
  fastcgi_temp_path $root/var/nginx/fastcgi;
  proxy_temp_path $root/var/nginx/proxy;
  uwsgi_temp_path $root/var/nginx/uwsgi;
  scgi_temp_path $root/var/nginx/scgi;
  server {
    listen 127.0.0.1:8080;
    location / {
      root $root/src;
      index Default.aspx;
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$root/var/nginx/nginx.conf" &
pids+=($!)
for _ in $(seq 120); do curl -s -o /dev/null http://127.0.0.1:8080/Default.aspx && break; sleep 1; done

if [ "$mode" = test ]; then
  dotnet test "$root/tests" -nologo
else
  echo "TalteLix is running at http://127.0.0.1:8080/ (Ctrl-C stops it)"
  wait
fi
