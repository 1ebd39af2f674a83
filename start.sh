#!/usr/bin/env bash
# Builds and serves the page at http://127.0.0.1:8080/ with fastcgi-mono-server4 behind nginx, with the
# stand-in board at COM8 printing what it receives (BOARD=real: the port that Web.config names instead).
# Given a command, runs it once the page answers, then stops what it started.
set -e
site=$(cd "$(dirname "$0")/src/Arudino/Arudino" && pwd)
dotnet build "$site" -nologo -v q
cd "$site"
trap 'kill $(jobs -p) 2>/dev/null' EXIT
if [ "$BOARD" != real ]; then
    . ../../../stubs/arduino COM8 obj/board.log
    tail -f obj/board.log &
fi
fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000 &
cat > obj/nginx.conf <<CONF
daemon off; pid nginx.pid; error_log stderr;
events {}
http {
    access_log off;
    client_body_temp_path .; fastcgi_temp_path .; proxy_temp_path .; uwsgi_temp_path .; scgi_temp_path .;
    server {
        listen 127.0.0.1:8080;
        root $site;
        index Default.aspx;
        location ~ \.(aspx|axd)$ {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
nginx -p obj -c nginx.conf &
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/ && break; sleep 2; done
echo "Serving http://127.0.0.1:8080/"
cd "$OLDPWD"
if [ $# -gt 0 ]; then "$@"; else wait; fi
