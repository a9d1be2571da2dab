#!/bin/bash
# Builds EksportImport and the stand-ins, then runs the tests under Mono and Xvfb.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
bash "$ROOT/stubs/build.sh"
export MONO_IOMAP=all LD_LIBRARY_PATH="$ROOT/out/lib" PATH="$ROOT/stubs/bin:$PATH" STUBS_OUT="$ROOT/out/test-stubs"
mkdir -p "$STUBS_OUT"
xvfb-run -a dotnet test "$ROOT/tests/EksportImport.Tests/EksportImport.Tests.csproj" "$@"
