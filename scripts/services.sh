#!/bin/bash
# Starts or stops the services the programs and tests talk to:
# MariaDB (own data folder under out/mariadb, port 13306) loaded with db/*.sql,
# the SQL Server stand-in stubs/SqlServer on 127.0.0.1:14330 and the SOAP stand-in stubs/WebServices on 127.0.0.1:18080.
# Usage: scripts/services.sh start|stop   (start when already running is fine)
cd "$(dirname "$0")/.."
ROOT=$PWD
DB=$ROOT/out/mariadb
SOCK=$DB/mysqld.sock

wait_port() { for i in $(seq 1 ${2:-60}); do (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0; sleep 0.5; done; echo "port $1 not answering" >&2; return 1; }
running() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

start() {
    mkdir -p "$DB"
    if ! running "$DB/mysqld.pid"; then
        if [ ! -d "$DB/data/mysql" ]; then
            mariadb-install-db --no-defaults --user=root --datadir="$DB/data" --auth-root-authentication-method=normal >"$DB/install.log" 2>&1 || { cat "$DB/install.log"; return 1; }
        fi
        mariadbd --no-defaults --user=root --datadir="$DB/data" --socket="$SOCK" --port=13306 --bind-address=127.0.0.1 \
            --pid-file="$DB/mysqld.pid" --log-error="$DB/error.log" --lower-case-table-names=1 \
            --sql-mode=MSSQL,STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO --character-set-server=utf8mb4 \
            --collation-server=utf8mb4_general_ci --skip-name-resolve >/dev/null 2>&1 &
        for i in $(seq 1 60); do mariadb-admin --socket="$SOCK" -uroot ping >/dev/null 2>&1 && break; sleep 0.5; done
        mariadb --socket="$SOCK" -uroot -e "CREATE USER IF NOT EXISTS root@'127.0.0.1'; GRANT ALL ON *.* TO root@'127.0.0.1' WITH GRANT OPTION;" || return 1
        for f in db/*.sql; do
            [ -f "$f" ] && { mariadb --socket="$SOCK" -uroot < "$f" || { echo "loading $f failed" >&2; return 1; }; }
        done
    fi
    if ! running "$DB/sqlserver.pid"; then
        [ -f stubs/SqlServer/bin/Debug/SqlServer.exe ] || dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q "-clp:ErrorsOnly;NoSummary" || return 1
        mono stubs/SqlServer/bin/Debug/SqlServer.exe 14330 "Server=127.0.0.1;Port=13306;User ID=root;Password=" >"$DB/sqlserver.log" 2>&1 &
        echo $! >"$DB/sqlserver.pid"
    fi
    if ! running "$DB/webservices.pid"; then
        [ -f stubs/WebServices/bin/Debug/WebServices.exe ] || dotnet build stubs/WebServices/WebServices.csproj -nologo -v q "-clp:ErrorsOnly;NoSummary" || return 1
        mono stubs/WebServices/bin/Debug/WebServices.exe 18080 stubs/WebServices/dati.xml >"$DB/webservices.log" 2>&1 &
        echo $! >"$DB/webservices.pid"
    fi
    wait_port 14330 && wait_port 18080
}

stop() {
    for p in "$DB/webservices.pid" "$DB/sqlserver.pid" "$DB/mysqld.pid"; do
        if running "$p"; then
            pid=$(cat "$p"); kill "$pid"
            for i in $(seq 1 60); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
        fi
        rm -f "$p"
    done
    return 0
}

case "$1" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
