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
    command -v xdotool >/dev/null || missing="$missing xdotool"
    command -v pg_ctlcluster >/dev/null || missing="$missing postgresql"
    if [ -n "$missing" ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
    fi
    bash VALNEVIK.KM.BO.DMBusiness/Database/load.sh
    registry
}

# The values the Document Manager workstation and Central installs leave on Windows, in Mono's registry (a folder
# per key in lower case, the values in values.xml; a 64-bit process reads Wow6432Node): the workstation's folder
# and build (the plug-in assembly's revision; the build sets no version, so 0), and Central's deploy folder with
# Lookup.xml holding the connection of example/dm.settings under "0" (no login yet) and the login's key.
registry() {
    local reg=${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software deploy=${DM_DATA:-/var/lib/dm}/central conn key
    [ "$(getconf LONG_BIT)" = 32 ] || reg=$reg/wow6432node
    reg=$reg/valnevik
    conn=$(sed -n 's/^ConnectionString=//p' example/dm.settings)
    key=$(sed -n 's/^ConnectionKey=//p' example/dm.settings)
    mkdir -p "$reg/document manager/workstation" "$reg/central" "$deploy"
    printf '<values>\n<value name="PATH" type="string">%s</value>\n<value name="BUILD" type="string">0</value>\n</values>\n' \
        "$PWD/example/bin/Debug/net48" >"$reg/document manager/workstation/values.xml"
    printf '<values>\n<value name="DeployFolder" type="string">%s</value>\n</values>\n' "$deploy" >"$reg/central/values.xml"
    printf '<Params>\n<ConnectionString Key="0" String_Value="%s"/>\n<ConnectionString Key="%s" String_Value="%s"/>\n</Params>\n' \
        "$conn" "$key" "$conn" >"$deploy/Lookup.xml"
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
