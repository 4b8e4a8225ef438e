#!/bin/bash
# Private MariaDB for the tests and the start command: own data dir, 127.0.0.1 only.
# Usage: scripts/db.sh start|stop   (DB_PORT, DB_DIR may be set; the schema and seed are loaded when the data dir is new)
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
DB_PORT="${DB_PORT:-33061}"
DB_DIR="${DB_DIR:-$ROOT/.run/mariadb-$DB_PORT}"
SOCK="$DB_DIR/mysqld.sock"
client() { mariadb --protocol=socket -S "$SOCK" -uroot "$@"; }
case "$1" in
start)
  new=0
  if [ ! -d "$DB_DIR/data/mysql" ]; then
    mkdir -p "$DB_DIR/data"
    mariadb-install-db --no-defaults --datadir="$DB_DIR/data" --user="$(id -un)" --auth-root-authentication-method=normal >"$DB_DIR/install.log" 2>&1
    new=1
  fi
  mariadbd --no-defaults --datadir="$DB_DIR/data" --socket="$SOCK" --port="$DB_PORT" --bind-address=127.0.0.1 \
    --pid-file="$DB_DIR/mysqld.pid" --user="$(id -un)" --lower-case-table-names=1 --character-set-server=utf8mb4 \
    --collation-server=utf8mb4_general_ci --skip-log-bin --innodb-buffer-pool-size=64M >"$DB_DIR/server.log" 2>&1 &
  for i in $(seq 1 60); do client -e "select 1" >/dev/null 2>&1 && break; sleep 0.5; done
  if [ $new = 1 ]; then
    client -e "CREATE DATABASE InfoPath CHARACTER SET utf8mb4; CREATE USER 'infopath'@'127.0.0.1' IDENTIFIED BY 'infopath'; GRANT ALL ON *.* TO 'infopath'@'127.0.0.1';"
    for f in "$ROOT"/004_InfoPath/db/*.sql; do [ -f "$f" ] && client InfoPath < "$f"; done
  fi
  echo "MariaDB on 127.0.0.1:$DB_PORT ($DB_DIR)";;
stop)
  [ -f "$DB_DIR/mysqld.pid" ] && kill "$(cat "$DB_DIR/mysqld.pid")" 2>/dev/null || true
  for i in $(seq 1 40); do [ -S "$SOCK" ] || break; sleep 0.5; done;;
reset)
  "$0" stop; rm -rf "$DB_DIR";;
esac
