#!/bin/sh
# Creates the databases REPOSTOCK and OTROS in the local MariaDB and the user stock/stock.
# Run as root with MariaDB running, from any directory; running it again starts them afresh.
#
# The server is set up once through a drop-in file (then restarted):
#  - lower_case_table_names=1: the program names the same table in more than one case
#    (CTIT_RIPS and ctit_rips), so table names must not depend on case. MariaDB takes the
#    setting on an existing data directory; REPOSTOCK and OTROS are dropped before the switch so
#    that no copy under the old case is left behind.
#  - secure_file_priv: the folder where sp_Backup_Base_RESPOSTOCK writes its files.
set -e

DB_DIR=$(cd "$(dirname "$0")" && pwd)
CNF=/etc/mysql/mariadb.conf.d/90-repostock.cnf
BACKUP_DIR=/var/backups/repostock

mkdir -p "$BACKUP_DIR"
chown mysql:mysql "$BACKUP_DIR"
chmod 755 "$BACKUP_DIR"

if [ "$(mariadb -N -e 'SELECT @@lower_case_table_names, @@secure_file_priv')" != "$(printf '1\t%s/' "$BACKUP_DIR")" ]; then
  mariadb -e 'DROP DATABASE IF EXISTS REPOSTOCK; DROP DATABASE IF EXISTS OTROS;'
  printf '[mysqld]\nlower_case_table_names = 1\nsecure_file_priv = %s\n' "$BACKUP_DIR" > "$CNF"
  service mariadb restart
  i=0
  until mariadb -e 'SELECT 1' > /dev/null 2>&1; do
    i=$((i + 1))
    if [ "$i" -gt 30 ]; then
      echo "MariaDB did not come back after the restart" >&2
      exit 1
    fi
    sleep 1
  done
fi

mariadb <<'SQL'
DROP DATABASE IF EXISTS REPOSTOCK;
DROP DATABASE IF EXISTS OTROS;
CREATE DATABASE REPOSTOCK CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE DATABASE OTROS CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'stock'@'localhost' IDENTIFIED BY 'stock';
CREATE USER IF NOT EXISTS 'stock'@'127.0.0.1' IDENTIFIED BY 'stock';
ALTER USER 'stock'@'localhost' IDENTIFIED BY 'stock';
ALTER USER 'stock'@'127.0.0.1' IDENTIFIED BY 'stock';
GRANT ALL PRIVILEGES ON REPOSTOCK.* TO 'stock'@'localhost', 'stock'@'127.0.0.1';
GRANT ALL PRIVILEGES ON OTROS.* TO 'stock'@'localhost', 'stock'@'127.0.0.1';
GRANT FILE ON *.* TO 'stock'@'localhost', 'stock'@'127.0.0.1';
SQL

for f in tables_stock.sql tables_ctit.sql objects_ctit.sql objects_stock.sql; do
  mariadb REPOSTOCK < "$DB_DIR/$f"
done
echo "REPOSTOCK and OTROS loaded"
