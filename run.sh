#!/bin/sh
# Builds iServerExpress and runs it on this machine (Debian, Mono):
#   ./run.sh test      installs what is missing, builds both programs and runs the tests
#   ./run.sh setting   starts the setting program with the stand-ins of stubs/
#   ./run.sh service   starts the iServerExpress service (mono-service) with the Cranberry stand-in of stubs/
set -e
cd "$(dirname "$0")"

install() {
    command -v mono >/dev/null && command -v xvfb-run >/dev/null && return
    SUDO=; [ "$(id -u)" = 0 ] || SUDO=sudo
    $SUDO apt-get update
    DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y mono-complete xvfb
}

# The build in run/, with the configs of stubs/, and the Cranberry stand-in on port 8090 until the program ends.
start_with_stubs() {
    install
    dotnet build iServerExpress.sln -c Release
    mkdir -p run
    cp -r build/. run/
    cp stubs/*.config run/
    mono run/iServerExpressStubs.exe stubs/cranberry-data.json 8090 &
    trap "kill $!" EXIT
    sleep 1
}

case "$1" in
    test)
        install
        dotnet build iServerExpress.sln -c Release
        xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Release/net48/Tests.dll
        ;;
    setting)
        start_with_stubs
        if [ -n "$DISPLAY" ]; then mono run/iServerExpressSetting.exe; else xvfb-run -a mono run/iServerExpressSetting.exe; fi
        ;;
    service)
        start_with_stubs
        mono-service --no-daemon -d:"$PWD/run" -l:"$PWD/run/iServerExpress.lock" "$PWD/run/iServerExpress.exe"
        ;;
    *)
        echo "usage: $0 test|setting|service"
        exit 2
        ;;
esac
