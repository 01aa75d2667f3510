#!/usr/bin/env bash
# Starts jalrabex.exe the way a user runs it here: PostgreSQL and the SQL Server stand-in (stubs/SqlServer), the
# licence/update service stand-in (stubs/UpdateService) when it is there, the database loaded from
# 003_JALRABEXWinApp/Database/JALRABEX.sql when it does not exist yet, App.config (the program's own setting, in
# VALNOLIAAppConfig.SaveAppConfig's format) pointing at the stand-in, then the program under Mono (Xvfb when there
# is no display). Extra arguments go to jalrabex.exe.
# Usage: scripts/start-jalrabex.sh [args]      (JALRABEX_DB: the database, default JALRABEX)
set -euo pipefail
cd "$(dirname "$0")/.."
db=${JALRABEX_DB:-JALRABEX}
port=14330
./stubs/SqlServer/start.sh "$port"
if [ -x stubs/UpdateService/start.sh ] && ! (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null; then
  ./stubs/UpdateService/start.sh || echo "licence service stand-in not started: the program finds no licence server"
fi
dbname=$(echo "$db" | tr '[:upper:]' '[:lower:]')
if [ -z "$(/usr/lib/postgresql/15/bin/psql -h /tmp -p "${JALRABEX_PGPORT:-54330}" -U postgres -Atc "SELECT 1 FROM pg_database WHERE datname = '$dbname'")" ]; then
  dotnet stubs/SqlServer/bin/Release/SqlServer.dll --load "$db" 003_JALRABEXWinApp/Database/JALRABEX.sql
fi
# CurrentAccess.sAppConfig: LocalApplicationData\NorsaVexSystem\AC10\App.config (Mono: $XDG_DATA_HOME or ~/.local/share).
config="${XDG_DATA_HOME:-$HOME/.local/share}/NorsaVexSystem/AC10/App.config"
connect="Server=127.0.0.1,$port;Database=$db;User ID=sa;Password=stand-in"
if ! grep -qF "value=\"$connect\"" "$config" 2>/dev/null; then
  mkdir -p "$(dirname "$config")"
  printf '%s\n' '<?xml version="1.0" encoding="utf-8"?>' '<AppConfig>' "  <add key=\"ConnectString\" value=\"$connect\" />" '</AppConfig>' >"$config"
fi
bin=${JALRABEX_BUILD_ROOT:+$JALRABEX_BUILD_ROOT/bin/003_JALRABEXWinApp/Release}
exe=${bin:-003_JALRABEXWinApp/bin/Release}/jalrabex.exe
[ -f "$exe" ] || dotnet build 003_JALRABEXWinApp/003_JALRABEXWinApp.csproj -c Release -nologo -v q
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe" "$@"; else exec xvfb-run -a -s "-screen 0 1280x900x24" mono "$exe" "$@"; fi
