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
RUNNER_DIR="${PACKAGES%/}/xunit.runner.console/2.9.3/tools/net48"
OUT=tests/VelvaTra.Tests/bin/$CONFIG/net48

# The tests run without an app domain of their own (Mono's unload of that domain can leave its
# timer thread spinning), so the runner runs from a copy beside the test assembly: the tests keep
# that folder as their base directory and the test assembly's config as theirs.
cp "$RUNNER_DIR"/xunit.console.exe "$RUNNER_DIR"/xunit.runner.*.dll "$OUT"/
cp "$OUT"/VelvaTra.Tests.dll.config "$OUT"/xunit.console.exe.config

rm -f "$RESULTS"
set +e
xvfb-run -a mono "$OUT"/xunit.console.exe "$TEST_DLL" -parallel none -noappdomain -xml "$RESULTS"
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
