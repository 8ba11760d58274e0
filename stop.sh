#!/usr/bin/env bash
# Stops what start.sh started.
cd "$(dirname "$0")"
RUN=$PWD/.run
[ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null
for p in fastcgi stubs; do [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null; rm -f "$RUN/$p.pid"; done
pkill -f fastcgi-mono-server4 2>/dev/null
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | tail -1)
[ -d "$RUN/pg" ] && su postgres -c "$PGBIN/pg_ctl -D '$RUN/pg' -m fast stop" >/dev/null 2>&1
exit 0
