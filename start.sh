#!/usr/bin/env bash
# 启动整个站点：构建、按需建库、短信网关替身、fastcgi-mono-server4 与 nginx，全部只在 127.0.0.1 上。
# 端口：PORT（网站，默认 8080）、FCGI_PORT（默认 9000）、GATEWAY_PORT（默认 8091）。停止：./stop.sh
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
SITE="$ROOT/Archives.Website"
RUN="${RUN_DIR:-$ROOT/run}"
PORT="${PORT:-8080}"; FCGI_PORT="${FCGI_PORT:-9000}"; GATEWAY_PORT="${GATEWAY_PORT:-8091}"
mkdir -p "$RUN/nginx"
[ -n "${SKIP_BUILD:-}" ] || dotnet build "$ROOT/Archives.slnx" -nologo -v q
[ -f "$SITE/App_Data/Archives.db" ] || sqlite3 "$SITE/App_Data/Archives.db" < "$SITE/App_Data/Archives.sql"

python3 "$ROOT/stubs/sms_gateway/gateway.py" "$GATEWAY_PORT" "$RUN/sms.log" > "$RUN/gateway.out" 2>&1 &
echo $! > "$RUN/gateway.pid"

MONO_IOMAP=all http_proxy="http://127.0.0.1:$GATEWAY_PORT" \
  fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN/fastcgi.out" 2>&1 &
echo $! > "$RUN/fastcgi.pid"

cat > "$RUN/nginx.conf" <<CONF
$( [ "$(id -u)" = 0 ] && echo "user root;" )
daemon off;
pid $RUN/nginx/nginx.pid;
error_log $RUN/nginx/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN/nginx/body;
  proxy_temp_path $RUN/nginx/proxy;
  fastcgi_temp_path $RUN/nginx/fastcgi;
  uwsgi_temp_path $RUN/nginx/uwsgi;
  scgi_temp_path $RUN/nginx/scgi;
  server {
    listen 127.0.0.1:$PORT;
    location / {
      root $SITE;
      rewrite ^(.*)/\$ \$1/Default.aspx;
      # 代码跳转到 /admin/、/manage/、/search/，目录却是 Admin、Manage、Search
      rewrite (?i)^/admin/(.*)\$ /Admin/\$1 break;
      rewrite (?i)^/manage/(.*)\$ /Manage/\$1 break;
      rewrite (?i)^/search/(.*)\$ /Search/\$1 break;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
nginx -c "$RUN/nginx.conf" > "$RUN/nginx.out" 2>&1 &
echo $! > "$RUN/nginx.pid"

for i in $(seq 1 120); do
  if curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/Apply.aspx" | grep -q 200; then
    echo "网站已启动：http://127.0.0.1:$PORT/"
    exit 0
  fi
  sleep 1
done
echo "网站未能启动，见 $RUN/*.out" >&2
exit 1
