#!/usr/bin/env bash
# EVVOZO: install what is missing, build, set up MariaDB, start the site, run the tests.
#   ./run.sh test    everything from a clean checkout, then the tests (prints "N passed, N failed")
#   ./run.sh start   build, start MariaDB, the site (keeps the data), the SMTP server and the directory, print the URL
#   ./run.sh stop    stop the site, the SMTP server and the directory
set -eu
ROOT=$(cd "$(dirname "$0")" && pwd)
PORT=${EVVOZO_PORT:-8080}
FCGI_PORT=${EVVOZO_FCGI_PORT:-9000}
RUN="$ROOT/.run"
DB_NAME=${EVVOZO_DB:-evvozo} DB_USER=evvozo DB_PASS=evvozo

install() {
  local missing=""
  for p in mono-complete mono-fastcgi-server4 nginx-light mariadb-server python3 python3-aiosmtpd slapd ldap-utils; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
  done
  if [ -n "$missing" ]; then
    echo "slapd slapd/no_configuration boolean true" | debconf-set-selections   # start_ldap and the tests run their own slapd
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
  fi
}

build() {
  dotnet build "$ROOT/EVVOZO.csproj" -nologo -v q -clp:ErrorsOnly
  python3 "$ROOT/site/language/make_cache.py"
}

start_db() {
  if ! mysqladmin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
  fi
}

load_db() {   # a fresh database from db/
  mysql -e "DROP DATABASE IF EXISTS $DB_NAME; CREATE DATABASE $DB_NAME CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
    CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASS';
    CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASS';
    GRANT ALL ON $DB_NAME.* TO '$DB_USER'@'localhost'; GRANT ALL ON $DB_NAME.* TO '$DB_USER'@'127.0.0.1';"
  mysql "$DB_NAME" < "$ROOT/db/schema.sql"
  mysql "$DB_NAME" < "$ROOT/db/seed.sql"
}

start_site() {
  stop_site
  mkdir -p "$RUN" "$ROOT/data/session" "$ROOT/site/database" "$ROOT/site/temp"   # database: the file explorer's root; temp: uploads
  cat > "$RUN/nginx.conf" <<CONF
daemon on; pid $RUN/nginx.pid; error_log $RUN/nginx-error.log;
events {}
http {
  access_log off; client_body_temp_path $RUN; fastcgi_temp_path $RUN;
  proxy_temp_path $RUN; uwsgi_temp_path $RUN; scgi_temp_path $RUN;
  client_max_body_size 50m;
  server {
    listen 127.0.0.1:$PORT; root $ROOT/site; index default.aspx Default.aspx;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
  (cd / && MONO_IOMAP=all exec setsid fastcgi-mono-server4 /applications=/:"$ROOT/site" \
     /socket=tcp:127.0.0.1:$FCGI_PORT) > "$RUN/fastcgi.log" 2>&1 < /dev/null &
  echo $! > "$RUN/fastcgi.pid"
  nginx -c "$RUN/nginx.conf" -p "$RUN"
  for i in $(seq 120); do
    curl -s -o /dev/null -m 60 "http://127.0.0.1:$PORT/dotNet/login.aspx" && break; sleep 1
  done
  echo "EVVOZO is running at http://127.0.0.1:$PORT/dotNet/login.aspx"
}

stop_site() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
  for f in fastcgi mail slapd; do   # the host, and start's SMTP server and directory: each leads its process group
    [ -f "$RUN/$f.pid" ] || continue
    local pid=$(cat "$RUN/$f.pid")
    kill -- -"$pid" 2>/dev/null || true
    for i in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done   # until its port is free
  done
  rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid" "$RUN/mail.pid" "$RUN/slapd.pid"
}

start_mail() {   # an SMTP server on 127.0.0.1:25 that prints each message it receives to .run/mail.log
  (cd / && PYTHONUNBUFFERED=1 exec setsid /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25) > "$RUN/mail.log" 2>&1 < /dev/null &
  echo $! > "$RUN/mail.pid"
}

start_ldap() {   # slapd on 127.0.0.1:389 serving stubs/ldap (a stand-in for Active Directory), loaded afresh
  rm -rf "$RUN/ldap" && mkdir -p "$RUN/ldap/data"
  cat > "$RUN/ldap/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
include $ROOT/stubs/ldap/ad.schema
pidfile $RUN/slapd.pid
modulepath /usr/lib/ldap
moduleload back_mdb
database mdb
suffix "dc=evvozo,dc=test"
rootdn "cn=admin,dc=evvozo,dc=test"
rootpw secret
directory $RUN/ldap/data
CONF
  slapadd -f "$RUN/ldap/slapd.conf" -l "$ROOT/stubs/ldap/directory.ldif"
  slapd -f "$RUN/ldap/slapd.conf" -h ldap://127.0.0.1:389/
}

hosts() {    # the mail host ProcessMailQueue.aspx names, on this machine
  grep -q "^127.0.0.1 mail.mailhost.example$" /etc/hosts || echo "127.0.0.1 mail.mailhost.example" >> /etc/hosts
}

run_tests() {
  dotnet build "$ROOT/tests/EVVOZO.Tests.csproj" -nologo -v q -clp:ErrorsOnly
  local runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
  set +e
  MONO_IOMAP=all EVVOZO_URL="http://127.0.0.1:$PORT" EVVOZO_DB=$DB_NAME mono "$runner" "$ROOT/tests/bin/EVVOZO.Tests.dll" -noshadow | tee "$RUN/tests.log"
  local rc=${PIPESTATUS[0]}
  set -e
  awk '/^=== TEST EXECUTION SUMMARY ===/{s=1} s && /Total:/ {
      for (i=1;i<=NF;i++) { if ($i=="Failed:") f=$(i+1); if ($i=="Skipped:") k=$(i+1); if ($i=="Total:") t=$(i+1) }
      gsub(",","",f); gsub(",","",k); gsub(",","",t); printf "%d passed, %d failed\n", t-f-k, f }' "$RUN/tests.log"
  return $rc
}

case "${1:-}" in
  test)  install; build; start_db; load_db; hosts; start_site; run_tests ;;
  start) install; build; start_db
         mysql -e "USE $DB_NAME" 2>/dev/null || load_db
         hosts; start_site; start_mail; start_ldap ;;
  stop)  stop_site ;;
  *) echo "usage: $0 test|start|stop"; exit 2 ;;
esac
