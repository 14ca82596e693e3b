#!/bin/bash
# The Marry site on this machine: ./site.sh build | start | stop | test
#   build  builds web/bin/Marry.dll, the SQL Server stand-in and the tests
#   start  builds, then starts the SQL Server stand-in (127.0.0.1:14330), fastcgi-mono-server4 (127.0.0.1:9100)
#          and nginx (http://127.0.0.1:8080/); run-time files go to .run/ and web/App_Data/
#   stop   stops what start started
#   test   start, the tests under Mono, stop
set -e
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run

build() {
    dotnet build stubs/SqlServer/SqlServer.csproj -o stubs/SqlServer/bin -v q -nologo
    dotnet build Marry.csproj -v q -nologo
    [ ! -d tests/Marry.Tests ] || dotnet build tests/Marry.Tests/Marry.Tests.csproj -v q -nologo
}

wait_port() {
    for i in $(seq 1 60); do
        (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0
        sleep 1
    done
    echo "port $1 did not open" >&2; return 1
}

start() {
    build
    mkdir -p "$RUN" web/App_Data web/upload web/mail
    dotnet stubs/SqlServer/bin/SqlServer.dll 14330 web/App_Data/marry.db db/Marry.sql stubs/Discuz.Toolkit/forum.sql \
        > "$RUN/sqlserver.log" 2>&1 & echo $! > "$RUN/sqlserver.pid"
    wait_port 14330
    MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$ROOT/web" /socket=tcp:127.0.0.1:9100 \
        > "$RUN/fastcgi.log" 2>&1 & echo $! > "$RUN/fastcgi.pid"
    wait_port 9100
    nginx -p "$ROOT/" -c conf/nginx.conf
    wait_port 8080
    echo "site: http://127.0.0.1:8080/"
}

stop() {
    [ ! -f "$RUN/nginx.pid" ] || nginx -p "$ROOT/" -c conf/nginx.conf -s stop 2>/dev/null || true
    for p in fastcgi sqlserver; do
        [ ! -f "$RUN/$p.pid" ] || kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true
        rm -f "$RUN/$p.pid"
    done
}

runtests() {
    start
    set +e
    timeout 1800 mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe \
        tests/Marry.Tests/bin/Marry.Tests.dll -noshadow -parallel none "$@" | tee "$RUN/tests.log"
    rc=${PIPESTATUS[0]}
    # the closing line: N passed, N failed
    sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$RUN/tests.log" |
        awk '{ print $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }' 
    stop
    return $rc
}

case "$1" in
    build) build ;;
    start) start ;;
    stop) stop ;;
    test) shift; runtests "$@" ;;
    *) echo "usage: $0 build|start|stop|test" >&2; exit 2 ;;
esac
