#!/usr/bin/env bash
# Starts the back end on this machine: PostgreSQL (the database, schema loaded when new), the
# replacements of the outside services (stubs/), fastcgi-mono-server4 with the site 003_TelteRex/,
# and nginx in front of it, all on 127.0.0.1. Build first (dotnet build BackEnd.slnx). Stop: stop.sh
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD RUN=$PWD/.run
PG_PORT=${PG_PORT:-55432} SITE_PORT=${SITE_PORT:-8080} STUB_PORT=${STUB_PORT:-8091} SMTP_PORT=${SMTP_PORT:-8025} FCGI_PORT=${FCGI_PORT:-9000}
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | tail -1)
mkdir -p "$RUN/stubdata"; chmod 777 "$RUN"
export MONO_IOMAP=all

# PostgreSQL, run by the postgres user (initdb refuses root).
if [ ! -d "$RUN/pg" ]; then
  install -d -o postgres "$RUN/pg"
  su postgres -c "$PGBIN/initdb -D '$RUN/pg' -U postgres -A trust -E UTF8" >/dev/null
fi
su postgres -c "$PGBIN/pg_ctl -D '$RUN/pg' -o \"-p $PG_PORT -k '$RUN' -c listen_addresses=127.0.0.1\" -l '$RUN/pg.log' -w start" >/dev/null
export PGOPTIONS="-c client_min_messages=warning"
PSQL="psql -h 127.0.0.1 -p $PG_PORT -U postgres -v ON_ERROR_STOP=1 -q"
if ! $PSQL -d postgres -tAc "select 1 from pg_database where datname='telterex'" | grep -q 1; then
  $PSQL -d postgres -c "create database telterex"
  for f in 001_DataLayer/Database/*.sql; do $PSQL -d telterex -f "$f"; done
fi

# Secrets that the key-vault replacement hands to Global.asax.
cat > "$RUN/secrets.json" <<JSON
{ "checks": { "x-api-key": "iag-xapi-key", "uploadHeader": "IAG-Client", "uploadKey": "iag-upload-key",
    "authKey": "pioneer-key", "ClientId": "YOUR_CLIENT_ID", "AuthPwd": "YOUR_AUTH_PASSWORD",
    "API_UID": "YOUR_API_UID", "API_PWD": "YOUR_API_PASSWORD",
    "QCClientName": "roots", "QCKey": "qc-key", "WhatsAppAuth": "authKey: wa-key" },
  "secrets": { "ROOTSMobileDB": "Host=127.0.0.1;Port=$PG_PORT;Database=telterex;Username=postgres",
    "QCApiInternal": {"ClientName":"roots","key":"qc-key","URL":"http://127.0.0.1:$STUB_PORT/qc/"},
    "WhatsAppAPI": {"URL":"http://127.0.0.1:$STUB_PORT/whatsapp/","WhatsAppHeaderauthKey":"authKey: wa-key",
                    "WhatsAppHeadermethodName":"methodName: optin","WhatsAppHeadersharedWith":"sharedWith: roots"},
    "SIOApi": {"UserName":"local","Password":"local","URL":"http://127.0.0.1:$STUB_PORT/sio/"},
    "NetworkSettings": {"Baseurl":"http://127.0.0.1:$STUB_PORT/network/","UserName":"local","Password":"local","x_api_key":"local"} } }
JSON
mono stubs/OutsideServices/bin/Debug/net48/OutsideServices.exe $STUB_PORT $SMTP_PORT "$RUN/secrets.json" "$RUN/stubdata" > "$RUN/stubs.log" 2>&1 &
echo $! > "$RUN/stubs.pid"

# Mono's fastcgi server ends on an exception it does not catch (e.g. a POST without a body): start it again.
# fastcgi.pid is the loop's id, fastcgi-server.pid the running server's (stop.sh ends both).
( while true; do fastcgi-mono-server4 /applications=/:"$ROOT/003_TelteRex" /socket=tcp:127.0.0.1:$FCGI_PORT & echo $! > "$RUN/fastcgi-server.pid"; wait $! || true; sleep 1; done ) > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"

cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $RUN/nginx-access.log;
  client_max_body_size 50m;
  client_body_temp_path $RUN/nginx-body;
  fastcgi_temp_path $RUN/nginx-fastcgi;
  proxy_temp_path $RUN/nginx-proxy;
  uwsgi_temp_path $RUN/nginx-uwsgi;
  scgi_temp_path $RUN/nginx-scgi;
  server {
    listen 127.0.0.1:$SITE_PORT;
    root $ROOT/003_TelteRex;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      fastcgi_read_timeout 300s;
    }
  }
}
CONF
nginx -c "$RUN/nginx.conf"

# Wait until the site answers (the first request compiles and loads the application).
for i in $(seq 1 90); do
  if curl -sf -o /dev/null -m 60 "http://127.0.0.1:$SITE_PORT/WebForm1.aspx"; then break; fi; sleep 1
done
# A first sign-in loads the EF model, so that the first callers do not all wait for it at once.
curl -s -o /dev/null -m 300 -H 'Content-Type: application/json' -d '{"UserName":"","Password":""}' "http://127.0.0.1:$SITE_PORT/LoginService.svc/Authenticate/"
echo "http://127.0.0.1:$SITE_PORT/"
