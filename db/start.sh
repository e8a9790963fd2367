#!/usr/bin/env bash
# Starts a private MariaDB instance (installing Debian's packages if missing) on 127.0.0.1:$ELROLIA_DB_PORT
# with data dir $ELROLIA_DB_DATA, creates user elrolia/elrolia and (re)creates elrolia_local, elrolia_online
# (db/schema.sql [+ db/sample.sql]) and elrolia_billing (stubs/billing.sql). Safe to run again.
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
DATA="${ELROLIA_DB_DATA:-/tmp/elrolia-mariadb}"
PORT="${ELROLIA_DB_PORT:-3306}"
SOCK="$DATA/mysqld.sock"
export PATH="$PATH:/usr/sbin:/sbin"
SUDO=""; if [ "$(id -u)" -ne 0 ] && command -v sudo >/dev/null; then SUDO=sudo; fi
USEROPT=""; if [ "$(id -u)" -eq 0 ]; then USEROPT="--user=root"; fi

if ! command -v mariadbd >/dev/null && ! command -v mysqld >/dev/null; then
  $SUDO apt-get update
  $SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server mariadb-client
fi
SERVER="$(command -v mariadbd || command -v mysqld)"
INSTALL_DB="$(command -v mariadb-install-db || command -v mysql_install_db)"
ping_sock() { mysqladmin --no-defaults --socket="$SOCK" ping >/dev/null 2>&1; }
sql() { mysql --no-defaults --default-character-set=utf8mb4 --socket="$SOCK" -u"$(id -un)" "$@"; }

if ping_sock; then
  echo "MariaDB already running on $SOCK, reusing it"
elif mysqladmin --no-defaults --protocol=tcp -h127.0.0.1 -P"$PORT" ping >/dev/null 2>&1; then
  echo "error: another server already answers on 127.0.0.1:$PORT (not ours: no socket $SOCK); set ELROLIA_DB_PORT" >&2
  exit 1
else
  mkdir -p "$DATA"
  if [ ! -d "$DATA/mysql" ]; then
    "$INSTALL_DB" --no-defaults $USEROPT --datadir="$DATA" --auth-root-authentication-method=socket >"$DATA/install.log" 2>&1 \
      || { cat "$DATA/install.log" >&2; exit 1; }
  fi
  nohup setsid "$SERVER" --no-defaults $USEROPT --datadir="$DATA" --socket="$SOCK" --port="$PORT" --bind-address=127.0.0.1 \
    --character-set-server=utf8mb4 \
    --pid-file="$DATA/mariadbd.pid" --log-error="$DATA/error.log" >/dev/null 2>&1 &
  for _ in $(seq 60); do ping_sock && break; sleep 1; done
  ping_sock || { echo "error: MariaDB did not start; see $DATA/error.log" >&2; tail -n 20 "$DATA/error.log" >&2; exit 1; }
  echo "MariaDB started: 127.0.0.1:$PORT, socket $SOCK"
fi

sql -e "DROP USER IF EXISTS ''@'localhost', ''@'$(hostname)';"  # anonymous users from install-db
for h in localhost 127.0.0.1 %; do
  sql -e "CREATE OR REPLACE USER 'elrolia'@'$h' IDENTIFIED BY 'elrolia';
          GRANT ALL PRIVILEGES ON \`elrolia%\`.* TO 'elrolia'@'$h';"
done

recreate() { sql -e "DROP DATABASE IF EXISTS \`$1\`; CREATE DATABASE \`$1\` CHARACTER SET utf8mb4;"; }
[ -f "$ROOT/db/schema.sql" ] || { echo "error: $ROOT/db/schema.sql not found" >&2; exit 1; }
if [ -f "$ROOT/stubs/billing.sql" ]; then
  recreate elrolia_billing
  sql elrolia_billing <"$ROOT/stubs/billing.sql"
fi
for db in elrolia_local elrolia_online; do
  recreate "$db"
  sql "$db" <"$ROOT/db/schema.sql"
  if [ -f "$ROOT/db/sample.sql" ]; then sql "$db" <"$ROOT/db/sample.sql"; fi
done
echo "Databases ready (user elrolia/elrolia, 127.0.0.1:$PORT)"
