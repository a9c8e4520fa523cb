#!/usr/bin/env bash
# Starts the fixed-assets web service on 127.0.0.1:${FIXEDASSETS_PORT:-8081} (host/stop-site.sh PORT stops it).
exec "$(dirname "$0")/../host/start-site.sh" "$(dirname "$0")/src" "${FIXEDASSETS_PORT:-8081}"
