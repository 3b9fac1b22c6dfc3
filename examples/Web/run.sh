#!/usr/bin/env bash
# Serves Default.aspx at http://127.0.0.1:8080/: nginx passes requests to fastcgi-mono-server4, whose
# Texyfy control converts its inner text through the stand-in conversion service. Ctrl-C stops all three.
set -eu
cd "$(dirname "$0")"
if ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null; then
	apt-get update && apt-get install -y mono-fastcgi-server4 nginx
fi
dotnet build ../../src/Fennelio.TexyNet.csproj -o bin
trap 'kill $(jobs -p)' EXIT
python3 ../../stubs/texy_service.py 18765 &
fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000 &
nginx -p . -c nginx.conf
