#!/usr/bin/env bash
# Starts the site as scripts/start.sh does, loads the test data from tests/data/, runs the tests,
# stops the site and exits with the tests' status.
set -uo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
log=$(mktemp)
bash scripts/start.sh >"$log" 2>&1 &
start=$!
until grep -q "is running at" "$log"; do
    if ! kill -0 "$start" 2>/dev/null; then cat "$log"; exit 1; fi
    sleep 1
done
for f in tests/data/*.sql; do
    db=$(basename "$f" .sql); db=${db%%-*}
    PGPASSWORD=ais psql -qX -v ON_ERROR_STOP=1 -h 127.0.0.1 -U ais -d "$db" -f "$f" >/dev/null || exit 1
done
for f in tests/data/*.ldif; do
    [ -e "$f" ] && ldapadd -x -H ldap://127.0.0.1:3890/ -D cn=admin,dc=example -w admin -f "$f" >/dev/null
done
dotnet test tests/AIS.Tests
status=$?
kill -TERM "$start"
wait "$start"
exit $status
