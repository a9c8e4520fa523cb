#!/usr/bin/env bash
# Stops the site that host/start-site.sh started on PORT.
run=/tmp/aspnet-site-$1
[ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null
[ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null
true
