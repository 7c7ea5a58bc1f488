#!/bin/bash
# Builds the solution and runs every test under Mono inside a virtual X display.
set -e -o pipefail
cd "$(dirname "$0")/.."
dotnet build Genesis.sln -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
log=$(mktemp)
xvfb-run -a mono "$runner" tests/Genesis.Tests/bin/Release/net48/Genesis.Tests.dll -noshadow -parallel none | tee "$log"
total=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$log" | tail -1)
set -- $(echo "$total" | tr -dc '0-9 ')
echo "$(( $1 - $2 - $3 )) passed, $(( $2 + $3 )) failed"
