#!/usr/bin/env bash
# Starts the blood-bank site on 127.0.0.1:${BLOODBANK_PORT:-8082} (host/stop-site.sh PORT stops it).
exec "$(dirname "$0")/../host/start-site.sh" "$(dirname "$0")/src" "${BLOODBANK_PORT:-8082}"
