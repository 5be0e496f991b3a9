#!/bin/bash
# Starts XWFIM against the stand-in download site.
# Usage: ./start.sh SITE_FOLDER WORK_FOLDER xwf=USER:PASSWORD [xwfb=... xwi=... img=...] [proxy=USER:PASSWORD]
# The site listens on port $XWFIM_SITE_PORT (8080); settings are read from and saved to WORK_FOLDER.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
site="$(cd "$1" && pwd)"; work="$2"; shift 2
port="${XWFIM_SITE_PORT:-8080}"
bin="$here/XWFIM/bin/Debug/net48"
dotnet build "$here/XWFIM/XWFIM.csproj" -nologo -v q
dotnet build "$here/stubs/XWaysSite/XWaysSite.csproj" -nologo -v q
# Stand-in for what the .NET Framework 4.8 installer records on Windows; CheckForDotnet46 reads it.
csharp -e 'Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full").SetValue("Release", 528040);'
mono "$here/stubs/XWaysSite/bin/Debug/net48/XWaysSite.exe" "$site" "$port" "$@" &
site_pid=$!
trap 'kill $site_pid' EXIT
sed -i "s|<add key=\"XWaysSite\" value=\"[^\"]*\" />|<add key=\"XWaysSite\" value=\"http://127.0.0.1:$port\" />|" "$bin/XWFIM.exe.config"
mkdir -p "$work"
cd "$work"
MONO_IOMAP=all mono "$bin/XWFIM.exe"
