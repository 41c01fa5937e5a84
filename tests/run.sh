#!/usr/bin/env bash
# Builds both programs and checks each job as a user runs it.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build -v q "$root/001_YAESLnchr" && dotnet build -v q "$root/002_YAESLnchr" || exit 1
launcher="$root/001_YAESLnchr/bin/Debug/net48/YAESLnchr.exe"
checker="$root/002_YAESLnchr/bin/Debug/net48/YAESLnchr.exe"
install -D "$root/stubs/YamahaAEService.exe" /Windows/System32/YamahaAEDriver/YamahaAEService.exe
cd "$(mktemp -d)" || exit 1
passed=0 failed=0
check() # name, expected output, expected exit code, command...
{
    local name=$1 want=$2 code=$3 out rc
    shift 3
    out=$("$@" 2>&1); rc=$?
    if [ "$out" = "$want" ] && [ "$rc" = "$code" ]; then
        passed=$((passed + 1))
    else
        failed=$((failed + 1)); echo "FAIL $name: got '$out', exit $rc"
    fi
}
printf '#!/bin/sh\necho "args: $#"\n' > script.sh && chmod +x script.sh
cp "$launcher" 'C:\Windows\System32\YAESLnchr.exe'
check "launcher starts the service" "YamahaAEService started" 0 mono "$launcher"
check "launcher uses only the first argument" "args: 0" 0 mono "$launcher" "$PWD/script.sh" extra
check "checker, match" 'C:\Windows\System32\YAESLnchr.exe: 1.0.0.0' 0 mono "$checker" YAESLnchr.exe 1.0.0.0
check "checker, other version" 'C:\Windows\System32\YAESLnchr.exe: 1.0.0.0' 1 mono "$checker" YAESLnchr.exe 1.0.0.1
check "checker, missing file" 'C:\Windows\System32\missing.exe: Fail' 1 mono "$checker" missing.exe 1.0.0.0
check "checker, one argument" "" 1 mono "$checker" YAESLnchr.exe
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
