#!/usr/bin/env bash
# Starts one program the way its users run it: ./start.sh NAME [arguments]
# NAME is LogFilePDF, DTSXRunner, JALDANEXConsole, PDFGenerator or an example of examples/.
# It builds the program, starts the stand-ins (MariaDB, SQL Server, SOAP), places the fonts and
# runs the program under Mono from its run folder run/NAME, with standard input from /dev/null.
set -euo pipefail
cd "$(dirname "$0")"
name=${1:?usage: ./start.sh NAME [arguments]}; shift
project=$(find . -name "$name.csproj" -not -path "./tests/*" | head -1)
[ -n "$project" ] || { echo "no program $name" >&2; exit 2; }
dotnet build "$project" -nologo -v q "-clp:ErrorsOnly;NoSummary"
[ "$name" = DTSXRunner ] || scripts/services.sh start
run=$PWD/run/$name
scripts/fonts.sh "$run"
mkdir -p "$run/log"   # JALDANEXConsole's PathDirLog
exe=$PWD/$(dirname "$project")/bin/Debug/$name.exe
cd "$run"
MONO_IOMAP=all exec mono "$exe" "$@" < /dev/null
