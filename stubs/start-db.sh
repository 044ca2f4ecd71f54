#!/usr/bin/env bash
# Oracle サーバーの代わり（スタブ）を起動する: このマシンの PostgreSQL 15 を立ち上げ、
# ログインロール outps（パスワード outps）とデータベース orcl を用意し、dictionary.sql を流す。
# フォームでは ユーザID outps、パスワード outps、ホスト文字列 localhost/orcl で接続する。
set -e
here=$(cd "$(dirname "$0")" && pwd)
cd /

pg_lsclusters -h | grep -q '^15 \+main ' || pg_createcluster 15 main >/dev/null
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start

admin() { runuser -u postgres -- psql -qtAX -v ON_ERROR_STOP=1 -c "$1"; }
[ "$(admin "SELECT 1 FROM pg_roles WHERE rolname = 'outps'")" = 1 ] ||
  admin "CREATE ROLE outps LOGIN PASSWORD 'outps'"
[ "$(admin "SELECT 1 FROM pg_database WHERE datname = 'orcl'")" = 1 ] ||
  admin "CREATE DATABASE orcl OWNER outps"

PGPASSWORD=outps PGOPTIONS=--client-min-messages=warning psql -q -h localhost -U outps -d orcl -v ON_ERROR_STOP=1 -f "$here/dictionary.sql"
