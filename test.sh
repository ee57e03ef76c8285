#!/usr/bin/env bash
# Builds everything and runs the tests against a local MariaDB, installing it where it is missing.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mariadbd >/dev/null && ! [ -x /usr/sbin/mariadbd ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
service mariadb start
mariadb -u root <<'SQL'
CREATE DATABASE IF NOT EXISTS servercheck_test;
CREATE USER IF NOT EXISTS 'servercheck'@'localhost' IDENTIFIED BY 'servercheck';
CREATE USER IF NOT EXISTS 'servercheck'@'127.0.0.1' IDENTIFIED BY 'servercheck';
GRANT ALL ON servercheck_test.* TO 'servercheck'@'localhost', 'servercheck'@'127.0.0.1';
SQL
dotnet test ServerCheck.slnx
