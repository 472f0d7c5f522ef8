#!/bin/bash
# Stand-in for SQL Server (for the project's own tests and runs): "start" starts MariaDB, loads
# the database (db/load.sh) and runs the TDS stand-in on 127.0.0.1; "stop" ends the stand-in.
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
ROOT=$(cd "$HERE/../.." && pwd)
DLL="$HERE/bin/Release/net10.0/SqlServerStandIn.dll"
PIDFILE=/tmp/sqlserver-standin.pid
LOG=/tmp/sqlserver-standin.log
PORT=$(sed -n 's/^listen_port *= *//p' "$HERE/settings.ini" | tr -d '\r ')
PORT=${PORT:-1433}

mariadb_up() { mariadb -e 'SELECT 1' > /dev/null 2>&1; }
port_open() { (exec 3<> "/dev/tcp/127.0.0.1/$PORT") 2> /dev/null; }

stop() {
  if [ -f "$PIDFILE" ]; then
    pid=$(cat "$PIDFILE")
    if kill "$pid" 2> /dev/null; then
      for _ in $(seq 50); do kill -0 "$pid" 2> /dev/null || break; sleep 0.1; done
    fi
    rm -f "$PIDFILE"
  fi
}

start() {
  if ! mariadb_up; then
    service mariadb start > /dev/null 2>&1 || /etc/init.d/mariadb start > /dev/null 2>&1 || true
    for _ in $(seq 60); do mariadb_up && break; sleep 1; done
    mariadb_up || { echo "MariaDB did not start" >&2; exit 1; }
  fi
  if [ -f "$ROOT/db/load.sh" ]; then
    sh "$ROOT/db/load.sh" > /dev/null
  fi
  stop
  if port_open; then
    echo "port $PORT is already taken" >&2
    exit 1
  fi
  [ -f "$DLL" ] || dotnet build "$HERE/SqlServerStandIn.csproj" -c Release -nologo -v q > /dev/null
  # 3>&-: the stand-in must not inherit the descriptor of a caller's `flock` (fd 3), or it holds
  # that lock for as long as it lives, even after its run was killed.
  nohup dotnet "$DLL" "$HERE/settings.ini" >> "$LOG" 2>&1 < /dev/null 3>&- &
  echo $! > "$PIDFILE"
  for _ in $(seq 100); do
    port_open && return 0
    kill -0 "$(cat "$PIDFILE")" 2> /dev/null || break
    sleep 0.2
  done
  echo "the SQL Server stand-in did not start; see $LOG" >&2
  stop
  exit 1
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
