#!/bin/bash
# Starts EksportImport as the ERP would, against the stand-ins: builds what is needed, starts the
# SQL Server stand-in on a fresh copy of the demo database (localhost:1433), the rates server
# stand-in (reached through http_proxy), an SMTP server (127.0.0.1:8025) and an FTP server
# (127.0.0.1:2121), then the program under Mono (on $DISPLAY, or Xvfb when there is none).
# What the stand-ins receive lands in out/run/. Everything started here stops when the program exits.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
bash "$ROOT/stubs/build.sh"
WORK="$ROOT/out/run"
rm -rf "$WORK"
mkdir -p "$WORK/ftp"
export STUBS_OUT="$WORK"
PIDS=()
trap 'kill "${PIDS[@]}" 2>/dev/null || true' EXIT
mono "$ROOT/out/standin/SqlServerStandIn.exe" "$WORK/erp.sqlite" "$ROOT/src/Sql/EksportImport.sql" "$ROOT/stubs/demo.sql" > "$WORK/sqlserver.log" 2>&1 &
PIDS+=($!)
/usr/bin/python3 "$ROOT/stubs/nbp_server.py" 18080 > "$WORK/nbp.log" 2>&1 &
PIDS+=($!)
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:8025 > "$WORK/smtp.log" 2>&1 &
PIDS+=($!)
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d "$WORK/ftp" -u eksport -P haslo > "$WORK/ftp.log" 2>&1 &
PIDS+=($!)
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
export MONO_IOMAP=all http_proxy=http://127.0.0.1:18080 no_proxy=127.0.0.1,localhost
export LD_LIBRARY_PATH="$ROOT/out/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" PATH="$ROOT/stubs/bin:$PATH"
cd "$WORK"
ARGS=("localhost,ERP,demo,demo" "1,1,225,3000001,7555,7777,4,22")
if [ -n "$DISPLAY" ]; then
    mono "$ROOT/out/app/EksportImport.exe" "${ARGS[@]}"
else
    xvfb-run -a mono "$ROOT/out/app/EksportImport.exe" "${ARGS[@]}"
fi
