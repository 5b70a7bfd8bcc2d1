#!/usr/bin/env bash
# Installs and starts what MeldaRix needs on Linux: Mono, Xvfb, the ODBC stand-in for the Access
# driver (accessodbc.c over Debian's SQLite ODBC driver), a MariaDB server for the settings, the
# registry entries that the program reads, and a sample data folder. Running it again does no harm.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
DATA=/var/lib/meldarix/
MARIADB_DATA=/var/lib/meldarix-mariadb
SOCK=/run/meldarix-mariadb.sock

packages="mono-complete xvfb xauth unixodbc unixodbc-dev libsqliteodbc sqlite3 gcc mariadb-server mariadb-client"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi

# The Access driver's stand-in, registered under the driver's name.
sqlite_odbc=$(dpkg -L libsqliteodbc | grep '/libsqlite3odbc\.so$' | head -n 1)
mkdir -p /usr/local/lib/meldarix
gcc -shared -fPIC -O2 -DSQLITE_ODBC="\"$sqlite_odbc\"" -o /usr/local/lib/meldarix/libaccessodbc.so "$here/accessodbc.c" \
  -Wl,--no-as-needed "$sqlite_odbc" -Wl,-rpath,"$(dirname "$sqlite_odbc")" -ldl
if ! grep -q '^\[Microsoft Access Driver (\*\.mdb)\]' /etc/odbcinst.ini 2>/dev/null; then
  printf '\n[Microsoft Access Driver (*.mdb)]\nDescription=Stand-in: SQLite ODBC driver taking DBQ=\nDriver=/usr/local/lib/meldarix/libaccessodbc.so\n' >> /etc/odbcinst.ini
fi

# MariaDB on 127.0.0.1:3306, root with the password that Database.ConnectMaria uses.
if [ ! -d "$MARIADB_DATA/mysql" ]; then
  mariadb-install-db --datadir="$MARIADB_DATA" --user=root --auth-root-authentication-method=normal >/dev/null
fi
if ! mariadb-admin --socket="$SOCK" -uroot -pYOUR_PASSWORD ping >/dev/null 2>&1 \
   && ! mariadb-admin --socket="$SOCK" -uroot ping >/dev/null 2>&1; then
  service mariadb stop >/dev/null 2>&1 || true   # Debian's own server, if its install started one, holds the port
  setsid mariadbd --datadir="$MARIADB_DATA" --user=root --socket="$SOCK" --port=3306 --bind-address=127.0.0.1 \
    >/var/log/meldarix-mariadb.log 2>&1 < /dev/null &
  for _ in $(seq 60); do
    mariadb-admin --socket="$SOCK" -uroot ping >/dev/null 2>&1 && break
    mariadb-admin --socket="$SOCK" -uroot -pYOUR_PASSWORD ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
mysql_root() { mariadb --socket="$SOCK" -uroot -pYOUR_PASSWORD "$@" 2>/dev/null || mariadb --socket="$SOCK" -uroot "$@"; }
mysql_root <<'SQL'
ALTER USER 'root'@'localhost' IDENTIFIED BY 'YOUR_PASSWORD';
CREATE USER IF NOT EXISTS 'root'@'127.0.0.1' IDENTIFIED BY 'YOUR_PASSWORD';
GRANT ALL PRIVILEGES ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION;
FLUSH PRIVILEGES;
SQL
mariadb --socket="$SOCK" -uroot -pYOUR_PASSWORD < "$here/settings.sql"

# The sample data folder, with the practice database and the folder for patients' documents.
mkdir -p "$DATA/Special"
[ -f "$DATA/praktijk.mdb" ] || sqlite3 "$DATA/praktijk.mdb" < "$here/practice.sql"

# Word's App Paths entry, which CommonTools.IsOfficeInstalled looks for, and the data folder's key.
csharp -e '
Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Winword.exe", "", "'"$here"'/Office/bin/Debug/net48/Microsoft.Office.Interop.dll");
Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VB and VBA Program Settings\ZENVOBEXWind!\StartUp", "Lokatie", "'"$DATA"'");
Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VB and VBA Program Settings\ZENVOBEXWind!\StartUp", "BestandsNaam", "praktijk.mdb");
'
echo "setup: done (data folder $DATA)"
