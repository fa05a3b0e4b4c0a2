#!/usr/bin/env bash
# Lays out an install media folder DIR as setup.exe expects it, from what has been built so far
# (dotnet build): setup.exe, "BriraVo Full" (BriraVo's build), Uninstall (Uninstall.exe and
# Uninstaller.exe), psqlODBC, and pgsql (the stand-ins of stubs/pgsql/bin, a data folder with
# setup's role, password, database and port, and the database script schema.sql).
# Usage: stubs/make-media.sh DIR
set -euo pipefail
[ $# = 1 ] || { echo "usage: $0 DIR" >&2; exit 2; }
top=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "$1"; dir=$(cd "$1" && pwd)
out() { echo "$top/$1/bin/Debug/net48"; }
copy() { [ -d "$1" ] && cp -r "$1/." "$2/" || true; }
rm -rf "$dir"/*
copy "$(out setup)" "$dir"
mkdir -p "$dir/BriraVo Full" "$dir/Uninstall" "$dir/psqlODBC" "$dir/pgsql"
copy "$(out BriraVo)" "$dir/BriraVo Full"
copy "$(out UninstallLauncher)" "$dir/Uninstall"
copy "$(out Uninstall)" "$dir/Uninstall"
cp -r "$top/stubs/pgsql/bin" "$dir/pgsql/bin"
cp "$top/BriraVo/database/schema.sql" "$dir/pgsql/schema.sql"
# setup's GlobalParams: pgsql_Port, pgsql_user, pgsql_pass, pgsql_dbname
bash "$top/stubs/pgsql/make-cluster.sh" "$dir/pgsql/data" 5433 briravo briravo briravo "$dir/pgsql/schema.sql"
echo "media in $dir"
