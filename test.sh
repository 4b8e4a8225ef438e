#!/bin/bash
# Builds everything and runs all tests against a fresh private MariaDB on 127.0.0.1:33061.
set -e
cd "$(dirname "$0")"
export DB_PORT=${DB_PORT:-33061} DB_DIR="$PWD/.run/test-db-${DB_PORT:-33061}"
scripts/db.sh reset >/dev/null
scripts/db.sh start
trap 'scripts/db.sh stop' EXIT
dotnet test Suite.sln "$@"
