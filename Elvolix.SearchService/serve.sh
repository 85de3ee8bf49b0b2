#!/bin/bash
# Builds the search site and serves it on 127.0.0.1:$PORT (8080 by default) with
# fastcgi-mono-server4 (on 127.0.0.1:$FASTCGI_PORT, 9000 by default) behind nginx, until
# interrupted.
set -euo pipefail
SITE="$(cd "$(dirname "$0")" && pwd)"
PORT="${PORT:-8080}"
FASTCGI_PORT="${FASTCGI_PORT:-9000}"
RUN="$(mktemp -d)"
dotnet build "$SITE/Elvolix.SearchService.csproj"
cat > "$RUN/nginx.conf" <<CONF
daemon off;
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
        }
    }
}
CONF
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" &
trap 'kill $! 2>/dev/null; rm -rf "$RUN"' EXIT
nginx -p "$RUN" -c "$RUN/nginx.conf"
