#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono (in a virtual display when there is none).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build TransferCorrection.slnx -c Release -v q -nologo
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
run=(mono "$runner" tests/bin/Release/net48/VTransferCorrection.Tests.dll -parallel none -noshadow)
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
"${run[@]}"
