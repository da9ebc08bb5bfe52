#!/usr/bin/env bash
# Builds the plug-in and runs it under Mono:
#   ./run.sh test                            builds everything and runs the tests
#   ./run.sh start user password patient_id   builds the example host and starts the plug-in
# Needs Debian's mono-devel, xvfb, xauth, libsqlcipher0 and sqlcipher (see .ci/run).
set -euo pipefail
cd "$(dirname "$0")"

# Mono.Data.Sqlite calls sqlite3_key when a password is given; libsqlcipher has it, libsqlite3 not.
mkdir -p obj
sed 's/libsqlite3\.so\.0/libsqlcipher.so.0/' /etc/mono/config > obj/mono-config
export MONO_CONFIG="$PWD/obj/mono-config" MONO_IOMAP=all

# Makes the nations database in working folder $1. On Mono, Path.Combine(@"Setup\Database", "DBFile")
# gives "Setup\Database/DBFile": a file DBFile in a folder literally named "Setup\Database".
make_db() {
    mkdir -p "$1/Setup\\Database"
    rm -f "$1/Setup\\Database/DBFile"
    { echo "PRAGMA key='myPassword';"; cat src/Setup/Database/DBFile.sql; } | sqlcipher "$1/Setup\\Database/DBFile" > /dev/null
}

case "${1:-test}" in
test)
    dotnet build tests/Inail.Tests/Inail.Tests.csproj -nologo -v q -c Release
    out=tests/Inail.Tests/bin/Release
    make_db "$out"
    cd "$out"
    xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" Inail.Tests.dll
    ;;
start)
    shift
    dotnet build example/Example.csproj -nologo -v q -c Release
    out=example/bin/Release
    make_db "$out"
    cd "$out"
    mono InailHost.exe "$@"
    ;;
*)
    echo "usage: $0 test | start user password patient_id" >&2; exit 2 ;;
esac
