#!/usr/bin/env bash
# Builds everything and runs every test project under the 32-bit runtime; ends with "N passed, N failed".
set -u
top=$(cd "$(dirname "$0")/.." && pwd)
cd "$top"
bash scripts/setup.sh || exit 1
dotnet build ChemOffice.slnx -nologo -v q -clp:ErrorsOnly || exit 1
runner=$(find "$(dotnet nuget locals global-packages -l | sed 's/^[^/]*//')" -path "*xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" | head -1)
passed=0 failed=0 status=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
	xml=$(mktemp)
	bash scripts/mono.sh "$runner" "$dll" -noshadow -nologo -xml "$xml" || status=1
	counts=$(python3 -c "import sys,xml.etree.ElementTree as E; a=E.parse(sys.argv[1]).getroot().find('assembly'); print(a.get('passed'), int(a.get('failed'))+int(a.get('errors')))" "$xml" 2>/dev/null) || { counts="0 1"; status=1; }
	set -- $counts
	passed=$((passed + $1)) failed=$((failed + $2))
	rm -f "$xml"
done
[ "$failed" -eq 0 ] || status=1
echo "$passed passed, $failed failed"
exit $status
