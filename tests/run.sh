#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono on an X display (Xvfb where there
# is none), then prints the project's size figures.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/FileRecoveryWizard.Tests -c Release -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
dll=tests/FileRecoveryWizard.Tests/bin/Release/net48/FileRecoveryWizard.Tests.dll
if [ -n "$DISPLAY" ]; then run=(); else run=(xvfb-run -a -s "-screen 0 1024x768x24"); fi
set +e
"${run[@]}" mono "$runner" "$dll" -noshadow 2>&1 | tee /tmp/frw-tests.log
rc=${PIPESTATUS[0]}
set -e
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/frw-tests.log \
    | while read t e f s; do echo "tests: $((t - e - f - s)) passed, $((e + f)) failed"; done
../shared/limits
exit $rc
