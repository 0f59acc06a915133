#!/usr/bin/env bash
# Starts this machine's PostgreSQL server (installing it with apt-get where it is missing), then runs
# the command given.
set -euo pipefail

if ! ls /usr/lib/postgresql/*/bin/pg_ctl >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
version=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
grep -q "^$version main" <(pg_lsclusters -h) || pg_createcluster "$version" main
port=$(pg_lsclusters -h | awk -v v="$version" '$1 == v && $2 == "main" {print $3}')
# The cluster is down, so a socket lock left by a killed server is stale, even where its pid is reused.
grep -q "^$version main .* online" <(pg_lsclusters -h) ||
    { rm -f "/var/run/postgresql/.s.PGSQL.$port.lock"; pg_ctlcluster "$version" main start; }
until pg_isready -q -h localhost; do sleep 1; done
su postgres -c "psql -q -c \"ALTER USER postgres PASSWORD 'postgres'\""

exec "$@"
