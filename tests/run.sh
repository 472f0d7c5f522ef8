#!/usr/bin/env bash
# Builds the solution, starts the SQL Server stand-in over MariaDB with the database of db/,
# runs the tests under Mono and Xvfb, and ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build GestionStockTemporales.slnx -c Release -nologo -v q || exit 1
bash stubs/SqlServer/services.sh start || exit 1
trap 'bash stubs/SqlServer/services.sh stop' EXIT
PAQUETES=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')
RUNNER="$PAQUETES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
SALIDA=$(mktemp)
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" \
    tests/GestionStockTemporales.Tests/bin/Release/net48/GestionStockTemporales.Tests.dll "$@" 2>&1 | tee "$SALIDA"
TOTAL=$(grep -oE 'Total: [0-9]+' "$SALIDA" | tail -1 | grep -oE '[0-9]+' || echo 0)
FALLIDOS=$(grep -oE '(Failed|Errors): [0-9]+' "$SALIDA" | awk -F': ' '{s+=$2} END {print s+0}')
rm -f "$SALIDA"
echo "$((TOTAL - FALLIDOS)) passed, $FALLIDOS failed"
[ "$TOTAL" -gt 0 ] && [ "$FALLIDOS" -eq 0 ]
