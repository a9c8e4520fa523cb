#!/usr/bin/env bash
# Starts the TelreTor example on 127.0.0.1:${TELRETOR_EXAMPLE_PORT:-8083} (host/stop-site.sh PORT stops it); build TelreTor first.
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/bin" "$here/tmp" && cp "$here/../bin/Debug/net48/TelreTor.dll" "$here/bin/"
exec "$here/../../host/start-site.sh" "$here" "${TELRETOR_EXAMPLE_PORT:-8083}"
