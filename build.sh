#!/bin/sh
# Builds everything and runs the tests (./build.sh test), or starts the program (./build.sh run).
set -e
cd "$(dirname "$0")"
need="mono-runtime mono-devel libmono-system-xml-linq4.0-cil libmono-system-windows-forms4.0-cil libmono-system-design4.0-cil libmono-system-management4.0-cil libgdiplus xvfb xauth libfreeimage3 libopencv-core406 libopencv-imgproc406 gcc"
missing=""
for p in $need; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
case "${1:-test}" in
  test)
    dotnet build tests/com.rensaro.tests.csproj -nologo -v q -clp:ErrorsOnly
    runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
    set +e
    xvfb-run -a mono "$runner" tests/bin/Debug/net48/com.rensaro.tests.dll -noshadow -noappdomain > tests/bin/result.txt 2>&1
    rc=$?
    set -e
    cat tests/bin/result.txt
    total=$(sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' tests/bin/result.txt | tail -1)
    set -- $total
    echo "$(( ${1:-0} - ${3:-0} )) passed, $(( ${3:-0} + ${2:-0} )) failed"
    [ "$rc" -eq 0 ] && [ -n "$total" ]
    ;;
  run)
    dotnet build com.rensaro/com.rensaro.csproj -nologo -v q -clp:ErrorsOnly
    if [ -z "$DISPLAY" ]; then exec xvfb-run -a mono com.rensaro/bin/Debug/net48/com.rensaro.exe; fi
    exec mono com.rensaro/bin/Debug/net48/com.rensaro.exe
    ;;
esac
