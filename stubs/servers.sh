#!/usr/bin/env bash
# Stand-ins, on this machine, for the remote hosts that Phoenix Suite names (run as root; .ci/run and the README use it):
# - the user database: Debian's MariaDB, with the database Phoenix made from src/PhoenixUserManager/Phoenix.sql
#   and its user Phoenix (empty password);
# - the download site: the folder stubs/download (Version.txt) served on port 80 by python3 -m http.server;
# - lines in /etc/hosts that send the code's host names to 127.0.0.1.
set -e
here=$(cd "$(dirname "$0")" && pwd)
grep -q download.phoenix-suite.example /etc/hosts || echo "127.0.0.1 usermanager.example reports.phoenix-suite.example download.phoenix-suite.example" >> /etc/hosts
if ! mysqladmin ping --silent >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (setsid mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 60); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mysql < "$here/../src/PhoenixUserManager/Phoenix.sql"
mysql -e "CREATE USER IF NOT EXISTS 'Phoenix'@'%'; GRANT SELECT, INSERT ON Phoenix.* TO 'Phoenix'@'%';"
if ! (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null; then
    (cd "$here/download" && setsid python3 -m http.server 80 --bind 127.0.0.1 >/dev/null 2>&1 &)
    sleep 1
fi
