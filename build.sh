#!/usr/bin/env bash
# 构建与运行：bash build.sh [build|test|run]
#   build  构建全部（dotnet build 与 gcc），输出到 out/
#   test   构建后在 Mono 与 Xvfb 下运行全部 xunit 测试
#   run    构建后启动：SQL Server 替身、Web 替身与 NTP，然后以 out/ 为工作目录运行 POS 主程序示例
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
OUT=$ROOT/out

build() {
  dotnet build "$ROOT/log.slnx" -nologo -v q -m:1
  mkdir -p "$OUT"
  for c in "$ROOT"/stubs/native/*.c; do
    [ -e "$c" ] || continue
    gcc -shared -fPIC -O2 -o "$OUT/lib$(basename "${c%.c}").so" "$c"
  done
}

# 本机需要的准备：代码所访问的主机名指向本机（只补缺少的），Windows 目录结构的替身（工作目录下按字面名创建）
setup() {
  for h in ntp1.aliyun.com whois.pconline.com.cn ngl.pos-backend.example etl.pos-backend.example \
           mq.pos-backend.example eis.pos-backend.example api.pos-backend.example; do
    grep -qE "^127\.0\.0\.1[[:space:]].*\b$h\b" /etc/hosts || echo "127.0.0.1 $h" >> /etc/hosts
  done
  mkdir -p "$OUT/D:\\BridaVik" "$OUT/D:/ZyPos/img/Print"
  # 目录操作按字面名，文件写入按 '/' 映射：字面名的图片目录链接到映射后的目录，两者是同一个目录
  [ -L "$OUT/D:\\ZyPos\\img\\Print" ] || { rm -rf "$OUT/D:\\ZyPos\\img\\Print"; ln -s "D:/ZyPos/img/Print" "$OUT/D:\\ZyPos\\img\\Print"; }
}

# 有显示时用当前显示，没有时用 Xvfb
gui() {
  if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1024x768x24" "$@"; fi
}

case "${1:-build}" in
  build) build ;;
  test)
    build
    setup
    cd "$OUT"
    set +e
    MONO_IOMAP=all gui mono xunit.console.exe tests.dll -noshadow -parallel none | tee "$OUT/test-output.txt"
    rc=${PIPESTATUS[0]}
    set -e
    summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$OUT/test-output.txt" | tail -n 1 || true)
    if [ -n "$summary" ]; then
      total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
      failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
      errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
      skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
      echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
    fi
    exit "$rc"
    ;;
  run)
    build
    setup
    cd "$OUT"
    mono SqlServer.exe 14330 pos.db &
    sql=$!
    # 更新服务器、图片服务器与 IP 查询的替身：127.0.0.1:8080 提供 UpdateServer 目录，whois.pconline.com.cn:80 应答 /ip.jsp
    mono WebServer.exe UpdateServer 8080 &
    web=$!
    # NTP：chrony 在 127.0.0.1 上提供本机时间（-x：从不设置时钟）
    printf 'port 123\nbindaddress 127.0.0.1\nallow 127.0.0.1\nlocal stratum 10\ncmdport 0\npidfile %s\n' "$OUT/chronyd.pid" > "$OUT/chrony.conf"
    chronyd -x -f "$OUT/chrony.conf" || true
    trap 'kill $sql $web 2>/dev/null; [ -f "$OUT/chronyd.pid" ] && kill "$(cat "$OUT/chronyd.pid")" 2>/dev/null' EXIT
    for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
    MONO_IOMAP=all gui mono PosHost.exe
    ;;
  *) echo "usage: bash build.sh [build|test|run]"; exit 2 ;;
esac
