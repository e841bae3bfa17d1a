#!/bin/bash
# Builds the parts, puts their assemblies in the example site's bin/ and serves the site on
# 127.0.0.1 through fastcgi-mono-server4 behind nginx, until Ctrl-C stops both.
set -euo pipefail
PORT=${PORT:-8080}
FASTCGI_PORT=$((PORT + 1))
HERE=$(cd "$(dirname "$0")" && pwd)
SITE=$HERE/site
RUN=$(mktemp -d)

mkdir -p "$SITE/bin"
for part in PriviLiaDaldaVo PriviLiaDesignUI PriviLia.PriviLiaActiveX; do
	dotnet build "$HERE/../$part" -c Release --nologo -v quiet
	cp "$HERE/../$part"/bin/Release/net48/*.dll "$SITE/bin/"
done
sed -e "s|@PORT@|$PORT|; s|@FASTCGI_PORT@|$FASTCGI_PORT|; s|@SITE@|$SITE|; s|@RUN@|$RUN|" \
	"$HERE/nginx.conf" > "$RUN/nginx.conf"

fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
FASTCGI=$!
nginx -c "$RUN/nginx.conf" -p "$RUN" &
NGINX=$!
trap 'kill $NGINX $FASTCGI 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
echo "PriviLia example: http://127.0.0.1:$PORT/ (Ctrl-C stops it)"
wait
