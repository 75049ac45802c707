#!/usr/bin/env bash
# 停止 start.sh 启动的进程（按其保存的进程号），并等它们退出。
cd "$(dirname "$0")"
RUN="${RUN_DIR:-$(pwd)/run}"
for name in nginx fastcgi gateway; do
  [ -f "$RUN/$name.pid" ] || continue
  pid=$(cat "$RUN/$name.pid")
  kill "$pid" 2>/dev/null
  for i in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
  kill -9 "$pid" 2>/dev/null
  rm -f "$RUN/$name.pid"
done
exit 0
