#!/usr/bin/env bash
# Hosts an ASP.NET web root under Mono: fastcgi-mono-server4 behind nginx on 127.0.0.1:PORT.
# Usage: host/start-site.sh WEBROOT PORT   (host/stop-site.sh PORT stops it)
# Settings: SQLSERVER_PORT, the port of the SQL Server on this machine (default 1433), goes into
# WEBROOT/connections.config, which the site's web.config reads.
set -eu
root=$(cd "$1" && pwd)
port=$2
run=/tmp/aspnet-site-$port
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$run"
cat > "$root/connections.config" <<CONF
<connectionStrings>
  <add name="Conn" connectionString="Data Source=127.0.0.1,${SQLSERVER_PORT:-1433};Initial Catalog=ERP;User ID=sa;Password=sa" providerName="System.Data.SqlClient" />
</connectionStrings>
CONF
export LANG=C.UTF-8 LC_ALL=C.UTF-8 MONO_IOMAP=all
rm -f "$run/fastcgi.sock"
nohup fastcgi-mono-server4 /applications=/:"$root" /socket=unix:"$run/fastcgi.sock" > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
sed -e "s|@PORT@|$port|g" -e "s|@ROOT@|$root|g" -e "s|@RUN@|$run|g" "$here/nginx.conf" > "$run/nginx.conf"
nginx -c "$run/nginx.conf"
for i in $(seq 1 60); do
  [ -S "$run/fastcgi.sock" ] && break
  sleep 0.5
done
echo "$root on http://127.0.0.1:$port/ (logs in $run)"
