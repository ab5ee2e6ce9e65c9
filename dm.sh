#!/usr/bin/env bash
# dm.sh test          installs what is missing, loads the database, builds everything and runs the tests
# dm.sh start [Form]  builds and starts the example host with the plug-in (Form: a framework form class name)
set -eo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

setup() {
    local missing=""
    command -v mono >/dev/null || missing="$missing mono-complete"
    command -v xvfb-run >/dev/null || missing="$missing xvfb"
    command -v pg_ctlcluster >/dev/null || missing="$missing postgresql"
    if [ -n "$missing" ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
    fi
    bash 001_VALNEVIKKMBODMBusiness/Database/load.sh
}

build() {
    dotnet build DM.sln -c Debug -nologo -v q
}

case "$1" in
    test)
        setup
        build
        runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe
        rc=0
        xvfb-run -a mono "$runner" tests/bin/Debug/net48/VALNEVIK.KM.DM.Tests.dll -xml /tmp/dm-tests.xml || rc=$?
        python3 -c "import xml.etree.ElementTree as E; a=E.parse('/tmp/dm-tests.xml').getroot().find('assembly'); print('%d passed, %d failed' % (int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0))))"
        exit $rc
        ;;
    start)
        build
        exe=example/bin/Debug/net48/DMExample.exe
        if [ -z "$DISPLAY" ]; then
            xvfb-run -a mono "$exe" "${@:2}"
        else
            mono "$exe" "${@:2}"
        fi
        ;;
    *)
        echo "usage: dm.sh test | dm.sh start [FrameworkFormName]"
        exit 2
        ;;
esac
