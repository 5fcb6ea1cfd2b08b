#!/bin/bash
# Builds the stand-in dedicated server (stubs/CondorDedicated) and lays out a simulator install
# folder holding it, with the folders that ValneVex looks for (DS languages, landscapes, user
# flightplans) and one landscape, Slovenia, whose Slovenia.ini names its version. Then it writes
# the registry value that ValneVex's CondorDirectories reads for main version 2 (Mono keeps the
# registry in files below ~/.mono/registry).
# Usage: stubs/make-install.sh <install folder>
set -e
here=$(cd "$(dirname "$0")" && pwd)
install=$(realpath -m "$1")
dotnet build "$here/CondorDedicated/CondorDedicated.csproj" -nologo -v q > /dev/null
mkdir -p "$install/LanguagesDS" "$install/Landscapes/Slovenia" "$install/FlightPlans/User"
printf '[General]\r\nVersion=2.1\r\n' > "$install/Landscapes/Slovenia/Slovenia.ini"
cp "$here/CondorDedicated/bin/Debug/net48/CondorDedicated.exe" "$install/"
registry="$HOME/.mono/registry/CurrentUser/software/condor/v2"
mkdir -p "$registry"
printf '<values>\n<value name="InstallDir"\ntype="string">%s</value>\n</values>\n' "$install" > "$registry/values.xml"
echo "$install/CondorDedicated.exe"
