#!/usr/bin/env bash
# Builds every part and runs the xunit tests under Mono and Xvfb; ends with `N passed, N failed`.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build JALRABEX.sln -c Release -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
./stubs/SqlServer/start.sh || { echo "0 passed, 1 failed"; exit 1; }   # SQL Server stand-in (PostgreSQL)
for s in IrasGateway SignInRelay EmailFunction ClaimsService FormCSService; do ./stubs/$s/start.sh || { echo "0 passed, 1 failed"; exit 1; }; done   # IRAS, e-mail, claims, Form C-S stand-ins
./stubs/Datapost/start.sh || { echo "0 passed, 1 failed"; exit 1; }    # Datapost Peppol access point stand-in
./stubs/UpdateService/start.sh || { echo "0 passed, 1 failed"; exit 1; }   # update and licence service stand-in
export MONO_IOMAP=all
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=$(mktemp)
tests_dll=${JALRABEX_BUILD_ROOT:+$JALRABEX_BUILD_ROOT/bin/JALRABEX.Tests/Release/JALRABEX.Tests.dll}
# -verbose names each test as it starts; a run that outlives JALRABEX_TEST_TIMEOUT seconds is ended and
# counted from those lines, the unfinished test as failed.
timeout -k 30 "${JALRABEX_TEST_TIMEOUT:-3600}" xvfb-run -a mono "$runner" "${tests_dll:-tests/bin/Release/JALRABEX.Tests.dll}" \
  -parallel none -noappdomain -verbose 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
if [ "$rc" -eq 124 ] || [ "$rc" -eq 137 ]; then
  done_=$(grep -c '\[FINISHED\]' "$out"); failed=$(grep -c '\[FAIL\]' "$out")
  echo "test run timed out in: $(grep '\[STARTING\]' "$out" | tail -1)"
  echo "$(( done_ - failed )) passed, $(( failed + 1 )) failed"; exit 1
fi
sum=$(grep -E '=== TEST EXECUTION SUMMARY ===' -A 20 "$out" | grep -E 'Total: ' | tail -1)
total=$(echo "$sum" | sed -nE 's/.*Total: ([0-9]+).*/\1/p')
failed=$(echo "$sum" | sed -nE 's/.*Failed: ([0-9]+).*/\1/p')
skipped=$(echo "$sum" | sed -nE 's/.*Skipped: ([0-9]+).*/\1/p')
errors=$(echo "$sum" | sed -nE 's/.*Errors: ([0-9]+).*/\1/p')
if [ -z "$total" ]; then echo "0 passed, 1 failed"; exit 1; fi
failed=$(( ${failed:-0} + ${errors:-0} ))
echo "$(( total - failed - ${skipped:-0} )) passed, $failed failed"
# The summary decides: under Mono the runner can still fail on its way out (WinForms finalizers
# measuring text once the display is gone) after every test has run and been counted.
[ "$rc" -eq 0 ] || grep -q 'Finished:' "$out" || exit 1
[ "$failed" -eq 0 ]
