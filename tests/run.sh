#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono (with Xvfb when there is no display);
# closes with a line 'N passed, N failed'.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build LTodo.sln -c Release -nologo -v quiet || exit 1

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
run="mono $runner tests/LTodo.Tests/bin/Release/LTodo.Tests.dll -noappdomain -parallel none"
[ -n "${DISPLAY:-}" ] || run="xvfb-run -a -s '-screen 0 1280x900x24' $run"

export MONO_IOMAP=all
eval "$run" 2>&1 | tee /tmp/ltodo-tests.log
status=${PIPESTATUS[0]}

summary=$(grep -E 'Total: [0-9]+' /tmp/ltodo-tests.log | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$summary" ]; then total=0; failed=1; errors=0; skipped=0; status=1; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $status
