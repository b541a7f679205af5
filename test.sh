#!/bin/bash
# Installs what is missing (Debian packages; NuGet packages come with the build), builds the
# solution and runs the tests.
set -e
cd "$(dirname "$0")"
PACKAGES="mono-complete mono-fastcgi-server4 nginx-light python3-aiosmtpd sqlite3"
if ! dpkg -s $PACKAGES > /dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $PACKAGES > /dev/null
fi
dotnet build CALRELIO.sln -nologo -v q
dotnet test tests/CALRELIO.Tests --no-build -nologo
