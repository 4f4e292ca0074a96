#!/bin/bash
# Installs and configures what the program needs on Debian: Mono, MariaDB, unixODBC with the
# MariaDB driver, Xvfb, the connection manager's user, server binary folder and settings.
# Safe to run twice.
set -e

export DEBIAN_FRONTEND=noninteractive
PKGS="mono-complete mariadb-server-core mariadb-client unixodbc odbc-mariadb xvfb xauth"
missing=""
for p in $PKGS; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    apt-get install -y -qq $missing
fi

# The service's own system group and user; the database servers run as this user.
getent group simplyconnmgr >/dev/null || groupadd --system simplyconnmgr
id simplyconnmgr >/dev/null 2>&1 || useradd --system -g simplyconnmgr -d /nonexistent -s /usr/sbin/nologin simplyconnmgr

# The database server binary folder the service expects (every client asks for 5.0.38).
BASE=/usr/local/bin/winsim/ConnectionManager/MySqlBinary/5.0.38
mkdir -p "$BASE/mysql"
ln -sf /usr/sbin/mariadbd "$BASE/mysql/mysqld"
ln -sf /usr/bin/mariadb-admin "$BASE/mysql/mysqladmin"
# No thread cache: the service counts a server's users from "mysqladmin status" (Threads:), which
# counts cached threads too, so an idle server would never be closed.
cat > "$BASE/dbengine.conf" <<'CONF'
[mysqld]
thread-cache-size = 0
lc-messages-dir = /usr/share/mysql
plugin-dir      = /usr/lib/mysql/plugin
character-set-server = latin1
default-storage-engine = InnoDB
sql-mode = ""
CONF

# The ODBC driver name the service opens its connections with.
DRIVER=$(find /usr/lib -name libmaodbc.so | head -1)
if ! grep -q '^\[MySQL ODBC 3.51 Driver\]' /etc/odbcinst.ini 2>/dev/null; then
    printf '\n[MySQL ODBC 3.51 Driver]\nDriver=%s\n' "$DRIVER" >> /etc/odbcinst.ini
fi

# The service's settings file ([settings] must come first).
CONFDIR="/usr/local/etc/Brightledger Group/ConnectionManager"
mkdir -p "$CONFDIR"
if [ ! -f "$CONFDIR/ConnectionManager.conf" ]; then
    cat > "$CONFDIR/ConnectionManager.conf" <<'CONF'
[settings]
Start Port=13540
End Port=13579
Connection Manager Port=13531
Max Connections=50
Connection Attempts=4
Buffer Pool Size=56
CONF
fi
echo "setup: done"
