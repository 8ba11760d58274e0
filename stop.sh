#!/usr/bin/env bash
# Stops what start.sh started.
cd "$(dirname "$0")"
RUN=$PWD/.run
[ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null
# The fastcgi restart loop first, then the server it started.
for p in fastcgi fastcgi-server stubs; do [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null; rm -f "$RUN/$p.pid"; done
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | tail -1)
[ -d "$RUN/pg" ] && su postgres -c "$PGBIN/pg_ctl -D '$RUN/pg' -m fast stop" >/dev/null 2>&1
exit 0
