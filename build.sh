#!/usr/bin/env bash
# Installs what is missing, builds, and runs the tests or a program.
#   ./build.sh test    install, build, run every test (result in bin/TestResults.xml)
#   ./build.sh start   build and start the workbench
#   ./build.sh setup   build and start the setup tool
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
export PATH="$PWD/stubs/Explorer:$PATH" # the Windows Explorer stand-in (Elemental conversion's end)

case "${1:-test}" in
    test)
        install
        build
        runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
        # The setup tool is a program of its own: its tests run in a process of their own. Embedded
        # Firebird now and then spins in its exit handler after the last test: a run is ended once its
        # results have been written for a minute, and judged by them; a run that crashed in native code
        # and hangs in Mono's crash reporter is ended after 20 minutes, without results.
        # Each run has a folder of its own as temporary folder and home: part 012 writes and reads files of
        # fixed names in the temporary folder (e.g. DeviceAccountsList_v5_2.xml), and Mono's file dialog keeps
        # its last folder in the home (.mono/mwf_config; one since deleted stops the dialog), which another
        # test run on the machine would change.
        run() {
            local tmp=$(mktemp -d)
            rm -f "$1"
            HOME=$tmp TMPDIR=$tmp setsid xvfb-run -a mono "$runner" bin/Fenvevo.Tests.dll -noshadow "${@:2}" -xml "$1" &
            local pid=$! start=$(date +%s)
            while kill -0 $pid 2>/dev/null; do
                if [ -f "$1" ] && [ $(( $(date +%s) - $(stat -c %Y "$1") )) -gt 60 ] || [ $(( $(date +%s) - start )) -gt 1200 ]; then
                    kill -9 -- -$pid
                fi
                sleep 5
            done
            wait $pid || true
            rm -rf "$tmp"
        }
        run bin/TestResults.xml -noclass Fenvevo.Tests.SetupToolTests
        run bin/SetupToolResults.xml -class Fenvevo.Tests.SetupToolTests
        # one result file: the setup tool's tests join the others
        python3 -c 'import xml.etree.ElementTree as E; t = E.parse("bin/TestResults.xml"); t.getroot().extend(E.parse("bin/SetupToolResults.xml").getroot().findall("assembly")); t.write("bin/TestResults.xml")'
        python3 -c 'import sys, xml.etree.ElementTree as E; sys.exit(any(int(a.get("failed")) + int(a.get("errors")) for a in E.parse("bin/TestResults.xml").getroot().iter("assembly")))'
        ;;
    start)
        build
        mono bin/Fenvevo.exe
        ;;
    setup)
        build
        mono bin/SetupTool.exe
        ;;
    *)
        echo "usage: $0 [test|start|setup]" >&2
        exit 2
        ;;
esac
