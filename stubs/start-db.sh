#!/usr/bin/env bash
# Stand-in for the DB2 for IBM i server that the Ediopemon plug-in queries: a private MariaDB on
# 127.0.0.1:33306 with its data in $EDIDB_DIR (default /tmp/edidat-db). Starts it unless it
# answers already, loads the schema of ediopemon.sql when missing, and leaves it running.
set -e
dir=${EDIDB_DIR:-/tmp/edidat-db}
ask() { mariadb --protocol=tcp -h 127.0.0.1 -P 33306 -u root "$@"; }
if ! ask -e '' 2>/dev/null; then
  [ -d "$dir/mysql" ] || mariadb-install-db --user=root --datadir="$dir" --auth-root-authentication-method=normal >/dev/null 2>&1
  setsid mariadbd --user=root --datadir="$dir" --socket="$dir/sock" --port=33306 --bind-address=127.0.0.1 >"$dir/log" 2>&1 < /dev/null &
  for i in $(seq 60); do ask -e '' 2>/dev/null && break; sleep 1; done
fi
ask < "$(dirname "$0")/ediopemon.sql"
