#!/usr/bin/env bash
# Starts the CDN on http://127.0.0.1:<port>/ with <content-folder> as its site root (the Branch-* folders):
# copies the built application (bin, Global.asax, Web.config, Views, the .svc files) into the folder, then runs
# fastcgi-mono-server4 behind nginx until stopped. Build first: dotnet build 005_CaldabexDistributedCdn
set -euo pipefail
port=${1:?usage: run-cdn.sh <port> <content-folder>}
site=$(mkdir -p "${2:?usage: run-cdn.sh <port> <content-folder>}" && cd "$2" && pwd)
app=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$site/Views/Home" "$site/Scorms" "$site/FileSizes"
cp -r "$app/bin" "$app/Global.asax" "$app/Web.config" "$site/"
cp "$app/Views/web.config" "$site/Views/"
cp "$app/Views/Home/"*.cshtml "$site/Views/Home/"
cp "$app/Scorms/"*.svc "$site/Scorms/"
cp "$app/FileSizes/"*.svc "$site/FileSizes/"
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run;
  fastcgi_temp_path $run;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass unix:$run/fcgi.sock;
    }
  }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
# The application's paths are written with backslashes; MONO_IOMAP=all lets Mono map them.
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$site" /socket=unix:"$run/fcgi.sock" /printlog=false &
for _ in $(seq 50); do [ -S "$run/fcgi.sock" ] && break; sleep 0.2; done
chmod 666 "$run/fcgi.sock"
nginx -c "$run/nginx.conf" &
echo "CDN on http://127.0.0.1:$port/ serving $site"
wait
