#!/bin/bash
# Starts Retete on http://127.0.0.1:8080/ and leaves it running in the background: installs what it
# needs, starts MariaDB, creates the database, its user and its tables when they are missing,
# builds, and serves the web root with fastcgi-mono-server4 behind nginx.
set -e
cd "$(dirname "$0")"
WEB=$(pwd)/Retete
if ! command -v fastcgi-mono-server4 nginx mariadbd >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx-light mariadb-server
fi
# MySql.Data 6.9 cannot read MariaDB 10.11's collations and utf8mb3 without this mode
printf '[mariadbd]\nold_mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS\n' > /etc/mysql/mariadb.conf.d/99-retete.cnf
service mariadb status >/dev/null || service mariadb start < /dev/null > /dev/null 2>&1
mysql -e "SET GLOBAL old_mode='UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS';
  CREATE DATABASE IF NOT EXISTS retete CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'retete'@'127.0.0.1' IDENTIFIED BY 'retete';
  CREATE USER IF NOT EXISTS 'retete'@'localhost' IDENTIFIED BY 'retete';
  GRANT ALL ON retete.* TO 'retete'@'127.0.0.1'; GRANT ALL ON retete.* TO 'retete'@'localhost';"
mysql -h127.0.0.1 -uretete -pretete retete < "$WEB/Models/ReteteModel.sql"
dotnet build "$WEB/Retete.csproj" -nologo -v q
[ -f /tmp/retete-fastcgi.pid ] && kill "$(cat /tmp/retete-fastcgi.pid)" 2>/dev/null || true
[ -f /tmp/retete-nginx.pid ] && kill "$(cat /tmp/retete-nginx.pid)" 2>/dev/null || true
sleep 1
cat > /tmp/retete-nginx.conf <<CONF
pid /tmp/retete-nginx.pid;
error_log /tmp/retete-nginx.err;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:8080;
    root $WEB;
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
cd "$WEB"
setsid nohup fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:9000 < /dev/null > /tmp/retete-fastcgi.log 2>&1 &
echo $! > /tmp/retete-fastcgi.pid
nginx -c /tmp/retete-nginx.conf < /dev/null > /dev/null 2>&1
for i in $(seq 1 120); do
  [ "$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/Autocomplete/Tva)" = 200 ] && { echo "Retete: http://127.0.0.1:8080/"; exit 0; }
  sleep 1
done
echo "Retete did not answer; see /tmp/retete-fastcgi.log" >&2
exit 1
