#!/usr/bin/env bash
# Installs what is missing, builds, and runs the tests or a program.
#   ./build.sh test    install, build, run every test (result in bin/TestResults.xml)
#   ./build.sh start   build and start the workbench
set -euo pipefail
cd "$(dirname "$0")"

PACKAGES="mono-complete xvfb xauth firebird3.0-server-core libfbclient2"

install() {
    local missing=""
    for p in $PACKAGES; do
        dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
    done
    if [ -n "$missing" ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
    fi
}

build() {
    dotnet build Fenvevo.sln -nologo -v q -clp:ErrorsOnly
}

export MONO_IOMAP=all

case "${1:-test}" in
    test)
        install
        build
        runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
        xvfb-run -a mono "$runner" bin/Fenvevo.Tests.dll -noshadow -xml bin/TestResults.xml
        ;;
    start)
        build
        mono bin/Fenvevo.exe
        ;;
    *)
        echo "usage: $0 [test|start]" >&2
        exit 2
        ;;
esac
