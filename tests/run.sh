#!/bin/bash
# Builds the program and its tests, then runs the tests with xunit's console runner under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/STEAMer.Tests -c Release -nologo -v q -clp:ErrorsOnly
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
FONTCONFIG_FILE="$PWD/stubs/fonts.conf" xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/STEAMer.Tests/bin/Release/net48/STEAMer.Tests.dll -parallel none -noappdomain
