#!/usr/bin/env bash
# Builds every project and runs every test under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build JalteVex.slnx -nologo -v:q -clp:ErrorsOnly
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
set +e
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/JalteVex.Tests/bin/Debug/net48/JalteVex.Tests.dll -parallel none -noappdomain "$@" | tee /tmp/jaltevex-tests.log
status=${PIPESTATUS[0]}
set -e
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/jaltevex-tests.log | tail -1 |
  awk -F'[:,] *' '{ printf "%d passed, %d failed, %d skipped\n", $2-$4-$6-$8, $4+$6, $8 }'
exit $status
