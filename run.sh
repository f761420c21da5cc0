#!/bin/bash
# Installs what the site needs, loads its database and builds it.
# bash run.sh test: runs the tests. bash run.sh: serves http://127.0.0.1:8080/ until stopped.
set -e
cd "$(dirname "$0")"
PACKAGES="mono-complete libmono-system-web-mvc3.0-cil mono-fastcgi-server4 nginx-light postgresql"
dpkg -s $PACKAGES >/dev/null 2>&1 || { apt-get update; apt-get install -y $PACKAGES; }
pg_isready -q -h 127.0.0.1 || { rm -f /var/run/postgresql/.s.PGSQL.* /var/lib/postgresql/*/main/postmaster.pid; service postgresql start; }
su postgres -c "psql -c \"CREATE ROLE jobs LOGIN PASSWORD 'jobs'\"; createdb -O jobs jobs" 2>/dev/null || true
PGPASSWORD=jobs psql -q -h 127.0.0.1 -U jobs jobs -f src/App_Data/schema.sql
if [ "$1" = test ]; then exec dotnet test tests; fi
dotnet build src
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:9000 &
exec nginx -p "$PWD/" -c nginx.conf
