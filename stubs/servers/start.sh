#!/bin/bash
# Starts the stand-ins for the vendor's servers on this machine, at the addresses src/App.config names:
#   MariaDB  127.0.0.1:3306  easypanme, easyMobile, easy_current_data, daou_fax (schema: mysql/*.sql)
#   FTP      127.0.0.1:2121  the mail, salary and fax upload folders (ftp/ftpd.py, python3-pyftpdlib)
#   REST     127.0.0.1:8089  the REST service, web pages and mail trigger (rest/RestStub.exe under Mono;
#                            its points are the members' points in the easypanme database)
# The licence-collection server gets none: its setting (127.0.0.1:3307) is always refused.
# Installs what is missing, starts what is not running, loads the schema (each run again is harmless)
# and waits until each answers. Kept data lives in $SELVALIN_SERVERS_DIR (default /tmp/selvalin-servers):
# ftp/<user>/<folder>/ for uploads, rest-state.json for what the REST stand-in keeps, *.log, *.pid.
set -euo pipefail
HERE=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
ROOT=$(cd "$HERE/../.." && pwd)
STATE=${SELVALIN_SERVERS_DIR:-/tmp/selvalin-servers}
CONFIG=${SELVALIN_CONFIG:-$ROOT/src/App.config}
PY=/usr/bin/python3
SUDO=
[ "$(id -u)" = 0 ] || SUDO=sudo
export DEBIAN_FRONTEND=noninteractive
mkdir -p "$STATE"

# --- install ----------------------------------------------------------------------------------------
need=()
[ -x /usr/sbin/mariadbd ] || need+=(mariadb-server)
{ [ -x $PY ] && $PY -c 'import pyftpdlib' 2>/dev/null; } || need+=(python3-pyftpdlib)
command -v mono >/dev/null || need+=(mono-complete)
if [ ${#need[@]} -gt 0 ]; then
  echo "installing ${need[*]}"
  $SUDO apt-get install -y -qq "${need[@]}" >/dev/null ||
    { $SUDO apt-get update -qq && $SUDO apt-get install -y -qq "${need[@]}" >/dev/null; }
fi

# Ports and the MySQL account to check with, from the program's settings.
{ read -r REST_PORT FTP_PORT DB_PORT DB_USER DB_PWD DB_NAME; read -r DB_CONN; } < <($PY - "$CONFIG" <<'EOF'
import sys, xml.etree.ElementTree as ET
from urllib.parse import urlsplit
s = {e.get("key"): e.get("value") for e in ET.parse(sys.argv[1]).getroot().iter("add")}
db = {k.strip().lower(): v.strip() for k, v in (p.split("=", 1) for p in s["MysqlConnection"].split(";") if "=" in p)}
print(urlsplit(s["ApiUrl"]).port or 80, urlsplit(s["FtpFaxUrl"]).port or 21, db.get("port", "3306"),
      db["uid"], db["pwd"], db["database"])
print(s["MysqlConnection"])
EOF
)

wait_for() { # seconds name command...
  local n=$1 name=$2; shift 2
  for ((i = 0; i < n * 2; i++)); do "$@" >/dev/null 2>&1 && { echo "$name: up"; return 0; }; sleep 0.5; done
  echo "$name: did not answer within ${n}s (logs in $STATE)" >&2
  return 1
}

# --- MariaDB ----------------------------------------------------------------------------------------
db_up() { $SUDO mysqladmin --protocol=socket ping; }
if ! db_up >/dev/null 2>&1; then
  $SUDO service mariadb start >/dev/null 2>&1 ||
    { $SUDO setsid nohup mysqld_safe >"$STATE/mysqld.log" 2>&1 </dev/null & }
fi
wait_for 60 "MariaDB (127.0.0.1:$DB_PORT)" db_up
for f in "$HERE"/mysql/*.sql; do $SUDO mysql --protocol=socket <"$f"; done
db_tcp() { mysql --protocol=tcp -h 127.0.0.1 -P "$DB_PORT" -u "$DB_USER" -p"$DB_PWD" -e 'select 1' "$DB_NAME"; }
wait_for 10 "MariaDB schema and accounts" db_tcp

# --- FTP --------------------------------------------------------------------------------------------
ftp_up() { $PY -c "import ftplib; ftplib.FTP().connect('127.0.0.1', $FTP_PORT, timeout=2)"; }
if ! ftp_up >/dev/null 2>&1; then
  setsid nohup $PY "$HERE/ftp/ftpd.py" --config "$CONFIG" --root "$STATE/ftp" >"$STATE/ftp.log" 2>&1 </dev/null &
  echo $! >"$STATE/ftp.pid"
fi
wait_for 20 "FTP (127.0.0.1:$FTP_PORT, folders in $STATE/ftp)" ftp_up

# --- REST -------------------------------------------------------------------------------------------
rest_up() { curl -fsS -m 2 "http://127.0.0.1:$REST_PORT/service/tax/"; }
if ! rest_up >/dev/null 2>&1; then
  EXE=$(ls -t "$HERE"/rest/bin/*/RestStub.exe 2>/dev/null | head -1 || true)
  if [ -z "$EXE" ] || [ "$HERE/rest/RestStub.cs" -nt "$EXE" ]; then
    dotnet build "$HERE/rest/RestStub.csproj" -c Release -nologo -v q >"$STATE/rest-build.log" 2>&1 ||
      { cat "$STATE/rest-build.log" >&2; exit 1; }
    EXE=$HERE/rest/bin/Release/RestStub.exe
  fi
  setsid nohup mono "$EXE" --prefix "http://127.0.0.1:$REST_PORT/" --state "$STATE/rest-state.json" \
    --mysql "$DB_CONN" >"$STATE/rest.log" 2>&1 </dev/null &
  echo $! >"$STATE/rest.pid"
fi
wait_for 30 "REST (http://127.0.0.1:$REST_PORT/service)" rest_up
