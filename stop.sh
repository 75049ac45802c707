#!/usr/bin/env bash
# 停止 start.sh 启动的进程（按其保存的进程号）。
cd "$(dirname "$0")"
RUN="${RUN_DIR:-$(pwd)/run}"
for name in nginx fastcgi gateway; do
  if [ -f "$RUN/$name.pid" ]; then
    kill "$(cat "$RUN/$name.pid")" 2>/dev/null
    rm -f "$RUN/$name.pid"
  fi
done
exit 0
