#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono; without a display it runs itself again
# under Xvfb with openbox as window manager (minimizing needs one). Closes with 'N passed, N failed'.
set -uo pipefail
cd "$(dirname "$0")/.."
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1280x900x24" env LTODO_XVFB=1 bash tests/run.sh "$@"
fi
if [ -n "${LTODO_XVFB:-}" ]; then
  openbox >/dev/null 2>&1 &
  trap 'kill $! 2>/dev/null' EXIT
  sleep 1
fi

dotnet build LTodo.sln -c Release -nologo -v quiet || exit 1

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
MONO_IOMAP=all mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/LTodo.Tests/bin/Release/LTodo.Tests.dll -noappdomain -parallel none 2>&1 | tee /tmp/ltodo-tests.log
status=${PIPESTATUS[0]}

summary=$(grep -E 'Total: [0-9]+' /tmp/ltodo-tests.log | tail -1)
if [ -z "$summary" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $status
