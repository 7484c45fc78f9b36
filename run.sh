#!/bin/bash
# Builds the site and serves it on 127.0.0.1:8080 (nginx + fastcgi-mono-server4), laying
# src/App_Data/Preference.db from Preference.sql when it is missing.
# "run.sh test" lays a fresh database, runs the tests against the site, then stops it.
set -e
cd "$(dirname "$0")"
dotnet build src
db=src/App_Data/Preference.db
[ "$1" != test ] || rm -f $db
[ -f $db ] || sqlite3 $db < src/App_Data/Preference.sql
fastcgi-mono-server4 /applications=/:$PWD/src/ /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf -g "daemon off;" &
trap 'kill $(jobs -p)' EXIT
[ "$1" = test ] || wait
for i in {1..60}; do curl -sf http://127.0.0.1:8080/index.aspx > /dev/null && break; sleep 1; done
dotnet test tests
