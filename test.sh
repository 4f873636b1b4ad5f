#!/usr/bin/env bash
# Builds the tests (and the projects they reference) and runs them under Mono inside xvfb-run.
# The last line is always "N passed, N failed"; the exit code is non-zero on a failed build or test.
set -eo pipefail
cd "$(dirname "$0")"

CONFIG=Release
PROJECT=tests/VelvaTra.Tests/VelvaTra.Tests.csproj
TEST_DLL=tests/VelvaTra.Tests/bin/$CONFIG/net48/VelvaTra.Tests.dll
RESULTS=tests/VelvaTra.Tests/bin/$CONFIG/net48/TestResults.xml

if ! dotnet build "$PROJECT" -c "$CONFIG" -nologo; then
  echo "build failed"
  echo "0 passed, 1 failed"
  exit 1
fi

PACKAGES=$(dotnet nuget locals global-packages -l | sed -n 's/^global-packages: *//p')
PACKAGES=${PACKAGES:-$HOME/.nuget/packages/}
RUNNER="${PACKAGES%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"

rm -f "$RESULTS"
set +e
xvfb-run -a mono "$RUNNER" "$TEST_DLL" -parallel none -xml "$RESULTS"
RC=$?
set -e

if [ -f "$RESULTS" ]; then
  # xunit's XML report: <assembly total="…" passed="…" failed="…" skipped="…" errors="…">
  read -r PASSED FAILED ERRORS < <(grep -o '<assembly [^>]*>' "$RESULTS" | awk '
    { for (i = 1; i <= NF; i++) if (split($i, kv, "=") == 2) { gsub(/"/, "", kv[2]); v[kv[1]] = kv[2] }
      p += v["passed"]; f += v["failed"]; e += v["errors"] }
    END { print p + 0, f + 0, e + 0 }')
else
  PASSED=0; FAILED=0; ERRORS=1
fi
FAILED=$((FAILED + ERRORS))
if [ "$RC" -ne 0 ] && [ "$FAILED" -eq 0 ]; then
  FAILED=1
fi

echo "$PASSED passed, $FAILED failed"
[ "$FAILED" -eq 0 ]
