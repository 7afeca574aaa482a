#!/usr/bin/env bash
# Builds PowerFinder, creates its catalogue where the program reads it, starts the shop stand-in
# (stubs/Shop) and runs the program with mono, reaching the shop through http_proxy.
set -e
cd "$(dirname "$0")"
dotnet build PowerFinder.sln
mkdir -p "/SAMPLE CO/Power Finder"
rm -f "/SAMPLE CO/Power Finder/Turbo.mdb"
sqlite3 "/SAMPLE CO/Power Finder/Turbo.mdb" < src/PowerFinder/Turbo.sql
port=${SHOP_PORT:-18080}
mono stubs/Shop/bin/Debug/net48/Shop.exe "$port" &
trap "kill $!" EXIT
http_proxy=http://127.0.0.1:$port mono src/PowerFinder/bin/Debug/net48/PowerFinder.exe
