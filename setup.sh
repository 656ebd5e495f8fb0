#!/usr/bin/env bash
# Installs what a clean Debian machine lacks to build, run and test BrowseSimulation, starts
# MariaDB with the setting Connector/NET 6.9 needs, and creates the database and its user.
# Safe to run again: each step is skipped when already done.
set -euo pipefail

missing=()
command -v mono >/dev/null || missing+=(mono-complete)
command -v mariadbd >/dev/null || missing+=(mariadb-server)
command -v xvfb-run >/dev/null || missing+=(xvfb xauth)
command -v gcc >/dev/null || missing+=(gcc)
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

# Connector/NET 6.9 fails on MariaDB's NULL collation ids; keep utf8 the 3-byte one beside it.
cat > /etc/mysql/mariadb.conf.d/60-browsesimulation.cnf <<'CNF'
[mysqld]
old_mode=NO_NULL_COLLATION_IDS,UTF8_IS_UTF8MB3
CNF

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mariadbd-safe >/dev/null 2>&1 &)
    for _ in $(seq 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi

mariadb <<'SQL'
SET GLOBAL old_mode = 'NO_NULL_COLLATION_IDS,UTF8_IS_UTF8MB3';
CREATE DATABASE IF NOT EXISTS browsesimulation;
CREATE DATABASE IF NOT EXISTS browsesimulation_test;
CREATE USER IF NOT EXISTS 'bs'@'localhost' IDENTIFIED BY 'bs';
CREATE USER IF NOT EXISTS 'bs'@'127.0.0.1' IDENTIFIED BY 'bs';
GRANT ALL PRIVILEGES ON `browsesimulation%`.* TO 'bs'@'localhost';
GRANT ALL PRIVILEGES ON `browsesimulation%`.* TO 'bs'@'127.0.0.1';
SQL
