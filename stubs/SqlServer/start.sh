#!/usr/bin/env bash
# Stand-in for Microsoft SQL Server (see README.md "Stand-ins"): initialises and starts a PostgreSQL 15
# cluster of its own, then the TDS listener of stubs/SqlServer in front of it, in the background.
# Usage: stubs/SqlServer/start.sh [port]        (default 14330; log in /tmp/jalrabex-sqlserver.log)
# Programs connect with: Server=127.0.0.1,14330;Database=<db>;User ID=sa;Password=<any>
# SQLSERVER_STANDIN_TRACE=1 in its environment logs each PostgreSQL error with the translated SQL.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-14330}
pgport=${JALRABEX_PGPORT:-54330}
bin=/usr/lib/postgresql/15/bin
if [ "$(id -u)" = 0 ]; then
  pgdata=${JALRABEX_PGDATA:-/var/lib/postgresql/jalrabex-15}
  as_pg() { runuser -u postgres -- "$@"; }
else
  pgdata=${JALRABEX_PGDATA:-$HOME/.jalrabex-pg15}
  as_pg() { "$@"; }
fi
if [ ! -f "$pgdata/PG_VERSION" ]; then
  mkdir -p "$pgdata"
  [ "$(id -u)" = 0 ] && chown postgres: "$pgdata"
  as_pg "$bin/initdb" -D "$pgdata" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! as_pg "$bin/pg_ctl" -D "$pgdata" status >/dev/null 2>&1; then
  as_pg "$bin/pg_ctl" -D "$pgdata" -w -l "$pgdata/server.log" \
    -o "-p $pgport -k /tmp -c listen_addresses=''" start >/dev/null
fi
up() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
# a listener left by another checkout may run from a folder since deleted (its pg_dump/pg_restore then fail): replaced
for p in $(pgrep -f "SqlServer.dll --port $port" || true); do grep -qF "$here/bin/Release/SqlServer.dll" /proc/$p/cmdline || { kill $p; sleep 1; }; done
if ! up; then
  [ -f "$here/bin/Release/SqlServer.dll" ] || JALRABEX_BUILD_ROOT= dotnet build "$here/SqlServer.csproj" -c Release -nologo -v q >/dev/null
  PATH="$bin:$PATH" nohup dotnet "$here/bin/Release/SqlServer.dll" --port "$port" \
    --pg "Host=/tmp;Port=$pgport;Username=postgres" >/tmp/jalrabex-sqlserver.log 2>&1 &
  for _ in $(seq 1 100); do up && break; sleep 0.2; done
  up || { cat /tmp/jalrabex-sqlserver.log; exit 1; }
fi
echo "SQL Server stand-in on 127.0.0.1,$port (PostgreSQL on /tmp:$pgport)"
