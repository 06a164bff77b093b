#!/usr/bin/env bash
# Installs what is missing, builds, and starts the site at http://127.0.0.1:8080/ with everything
# it needs: PostgreSQL (databases ais and sqm from db/), slapd, the SQL Server replacement,
# fastcgi-mono-server4 and nginx. Ctrl-C stops what this script started.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
bash scripts/install.sh
dotnet build src/AIS.csproj -nologo -v q
dotnet build stubs/SqlServer -c Release -nologo -v q

pids=()
started_pg=
stop() {
    trap - EXIT INT TERM
    [ ${#pids[@]} -gt 0 ] && kill "${pids[@]}" 2>/dev/null || true
    [ -n "$started_pg" ] && pg_ctlcluster 15 main stop || true
}
trap stop EXIT
trap 'exit 130' INT TERM

# PostgreSQL, with role ais owning databases ais and sqm; the schema files are safe to load again.
if ! pg_ctlcluster 15 main status >/dev/null 2>&1; then
    pg_ctlcluster 15 main start
    started_pg=1
fi
psql_pg() { runuser -u postgres -- psql -qtAX "$@"; }
[ "$(psql_pg -c "select 1 from pg_roles where rolname = 'ais'")" = 1 ] ||
    psql_pg -c "create role ais login password 'ais'"
for db in ais sqm; do
    [ "$(psql_pg -c "select 1 from pg_database where datname = '$db'")" = 1 ] ||
        psql_pg -c "create database $db owner ais"
    PGPASSWORD=ais PGOPTIONS="-c client_min_messages=warning" psql -qX -v ON_ERROR_STOP=1 -h 127.0.0.1 -U ais -d "$db" -f "db/$db.sql" >/dev/null
done

# slapd, the stand-in for the regions' directory servers, on 127.0.0.1:3890.
if [ -f stubs/ldap/slapd.conf ]; then
    rm -rf /tmp/ais-ldap && mkdir -p /tmp/ais-ldap
    slapd -d 0 -f stubs/ldap/slapd.conf -h ldap://127.0.0.1:3890/ >/tmp/ais-ldap/slapd.log 2>&1 &
    pids+=($!)
    for _ in $(seq 60); do
        ldapadd -x -H ldap://127.0.0.1:3890/ -D cn=admin,dc=example -w admin -f stubs/ldap/base.ldif >/dev/null 2>&1 && break
        sleep 0.5
    done
fi

# The SQL Server replacement on 127.0.0.1:1433.
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll &
pids+=($!)

# The site: fastcgi-mono-server4 behind nginx.
mkdir -p /tmp/ais-nginx
# Mono's LDAP client ends its reader thread with an unhandled ObjectDisposedException when a
# sign-in's connection is closed; the legacy policy keeps that thread's end from ending the site.
sed 's#</configuration>#<legacyUnhandledExceptionPolicy enabled="1"/></configuration>#' /etc/mono/config >/tmp/ais-nginx/mono.config
MONO_CONFIG=/tmp/ais-nginx/mono.config fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 >/tmp/ais-nginx/mono.log 2>&1 &
pids+=($!)
nginx -p "$root/" -c scripts/nginx.conf &
pids+=($!)
for _ in $(seq 300); do
    code=$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/default.aspx || true)
    [ "$code" = 302 ] && break
    sleep 1
done
echo "AIS is running at http://127.0.0.1:8080/ (Ctrl-C stops it)"
wait
