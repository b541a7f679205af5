#!/bin/bash
# Starts the CALRELIO site on 127.0.0.1:$CALRELIO_PORT (default 8080): creates the database from
# the schema when it is absent, starts the mail stand-in, the Mono FastCGI server and nginx.
# "./start.sh stop" stops the site on that port.
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
# CALRELIO_WEB runs a copy of the web root (the tests do) instead of 001_CALRELIOWeb/src.
WEB=${CALRELIO_WEB:-$ROOT/001_CALRELIOWeb/src}
PORT=${CALRELIO_PORT:-8080}
RUN=$ROOT/.run/$PORT
# The mail stand-in listens on port 25 for the whole machine, so its Maildir is one for the machine too.
MAIL=/tmp/calrelio-mail

stop() {
    for p in nginx fastcgi; do
        [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true
        rm -f "$RUN/$p.pid"
    done
}
if [ "$1" = stop ]; then stop; echo "stopped 127.0.0.1:$PORT"; exit 0; fi
stop
mkdir -p "$RUN" "$MAIL/tmp" "$MAIL/new" "$MAIL/cur"

[ -f "$WEB/bin/CALRELIO.Web.dll" ] || dotnet build "$ROOT/CALRELIO.sln" -v q -nologo
[ -f "$WEB/App_Data/CALRELIO.db" ] || sqlite3 "$WEB/App_Data/CALRELIO.db" < "$WEB/App_Data/CALRELIO.sql"

# Mail: the code sends through smtp.mxhichina.com:25; here that host is this machine, where
# aiosmtpd keeps every mail in the Maildir $MAIL.
grep -q "smtp.mxhichina.com" /etc/hosts || echo "127.0.0.1 smtp.mxhichina.com" >> /etc/hosts
if ! (exec 3<>/dev/tcp/127.0.0.1/25) 2>/dev/null; then
    setsid nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$MAIL" > "$ROOT/.run/smtp.log" 2>&1 < /dev/null &
fi

rm -f "$RUN/fastcgi.sock"
mkdir -p "$RUN/tmp"
TMPDIR="$RUN/tmp" MONO_IOMAP=all setsid nohup fastcgi-mono-server4 /applications=/:"$WEB" /socket=unix:"$RUN/fastcgi.sock" > "$RUN/fastcgi.log" 2>&1 < /dev/null &
echo $! > "$RUN/fastcgi.pid"
for i in $(seq 50); do [ -S "$RUN/fastcgi.sock" ] && break; sleep 0.2; done
chmod 777 "$RUN/fastcgi.sock"

sed -e "s|@PORT@|$PORT|g" -e "s|@RUN@|$RUN|g" -e "s|@WEB@|$WEB|g" "$ROOT/nginx.conf" > "$RUN/nginx.conf"
nginx -p "$RUN" -c "$RUN/nginx.conf" -e "$RUN/nginx-error.log"
echo "CALRELIO is running at http://127.0.0.1:$PORT/"
