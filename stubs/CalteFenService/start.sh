#!/usr/bin/env bash
# Starts the calteFen service stand-in on https://localhost:<port>/ (default port 8443).
# Usage: start.sh [port] [uploads folder]
# Makes a localhost certificate when there is none, installs it where Mono's HttpListener reads it
# and into Mono's trust store, builds the stand-in when it is not built, then runs it.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
port="${1:-8443}"
uploads="${2:-$here/uploads}"
dir="$HOME/.config/.mono/httplistener"
mkdir -p "$dir"

if [ ! -f "$dir/localhost.pem" ] || [ ! -f "$dir/localhost.key" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost" \
        -addext "subjectAltName=DNS:localhost" -keyout "$dir/localhost.key" -out "$dir/localhost.pem" 2>/dev/null
    rm -f "$dir"/[0-9]*.cer "$dir"/[0-9]*.pvk
fi
cert-sync --user "$dir/localhost.pem" >/dev/null
if [ ! -f "$dir/$port.cer" ]; then
    openssl x509 -in "$dir/localhost.pem" -outform DER -out "$dir/$port.cer"
    openssl rsa -in "$dir/localhost.key" -outform PVK -pvk-none -out "$dir/$port.pvk" 2>/dev/null
fi

exe="$(ls -t "$here"/bin/*/net48/CalteFenService.exe 2>/dev/null | head -1)"
if [ -z "$exe" ]; then
    dotnet build "$here/CalteFenService.csproj" >/dev/null
    exe="$here/bin/Debug/net48/CalteFenService.exe"
fi
exec mono "$exe" "$port" "$here/seed.xml" "$uploads"
