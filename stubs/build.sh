#!/bin/bash
# Builds EksportImport and the stand-ins it runs against here into out/:
# out/app (the program), out/standin (SQL Server stand-in), out/lib (MAPI32.DLL stand-in).
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$ROOT/src/EksportImport.csproj" -c Release -o "$ROOT/out/app" -nologo -v q
dotnet build "$ROOT/stubs/SqlServerStandIn/SqlServerStandIn.csproj" -c Release -o "$ROOT/out/standin" -nologo -v q
mkdir -p "$ROOT/out/lib"
gcc -Wall -shared -fPIC -o "$ROOT/out/lib/libMAPI32.DLL.so" "$ROOT/stubs/mapi32/mapi32.c"
