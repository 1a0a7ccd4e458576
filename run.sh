#!/bin/sh
# Starts the department screen: brings up the local database with its schema, builds the program
# and opens it. Arguments: user name and module written into the audit log.
set -e
cd "$(dirname "$0")"
./start-db.sh
dotnet build src -nologo -v q
exec mono src/bin/Debug/net48/DmKhoa.exe "$@"
