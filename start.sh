#!/usr/bin/env bash
# 启动修图助手：安装缺少的软件包并编译，后台启动服务端替身（127.0.0.1:8090），
# 在 Mono 下运行程序（没有 DISPLAY 时用 xvfb-run），程序结束时停止服务端替身。
set -e
cd "$(dirname "$0")"
missing=""
for p in mono-devel libmono-system-windows-forms4.0-cil xvfb xauth procps; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
dotnet build src/RetouchHelper.csproj
dotnet build stubs/RetouchServer/RetouchServer.csproj

# 程序通过改名为 RetouchHelper 的 mono 运行时启动，这样“已经运行中”的检查能看到第二个实例
out="$PWD/src/bin/Debug/net48"
# 运行中的副本不能覆盖（Text file busy），所以只在没有时复制
[ -e "$out/RetouchHelper" ] || cp "$(readlink -f "$(command -v mono)")" "$out/RetouchHelper"

mono stubs/RetouchServer/bin/Debug/net48/RetouchServer.exe 8090 stubs/RetouchServer/data &
server=$!
trap 'kill $server' EXIT
sleep 1

export MONO_IOMAP=all
export ALSA_CONFIG_PATH="$PWD/stubs/asound.conf"
export PATH="$PWD/stubs:$PATH"
run=""
[ -n "${DISPLAY:-}" ] || run="xvfb-run -a"
$run "$out/RetouchHelper" "$out/RetouchHelper.exe"
# 升级时程序先退出，升级程序下载升级包后再重新启动程序，所以等它们都结束后再停止服务端替身
if pgrep -f "$out/Upgrade/Upgrade.exe" >/dev/null; then
    while pgrep -f "$out/RetouchHelper" >/dev/null; do sleep 1; done
fi
