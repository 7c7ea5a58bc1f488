#!/bin/bash
# Builds the solution and runs every test under Mono inside a virtual X display.
set -e -o pipefail
cd "$(dirname "$0")/.."
dotnet build Genesis.sln -c Release -nologo -v q
# The runner runs beside the tests, in their own domain and with their .config (the service
# endpoint): unloading a test domain at the end can hang Mono.
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48"
bin=tests/Genesis.Tests/bin/Release/net48
cp "$runner"/xunit.console.exe "$runner"/xunit.runner.*.dll "$bin"/
cp "$bin"/Genesis.Tests.dll.config "$bin"/xunit.console.exe.config
export MONO_IOMAP=all
log=$(mktemp)
xvfb-run -a mono "$bin"/xunit.console.exe "$bin"/Genesis.Tests.dll -noshadow -noappdomain -parallel none | tee "$log"
total=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$log" | tail -1)
set -- $(echo "$total" | tr -dc '0-9 ')
echo "$(( $1 - $2 - $3 )) passed, $(( $2 + $3 )) failed"
