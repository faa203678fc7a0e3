#!/usr/bin/env bash
# Builds TaxHelper, starts the stand-in web service at the address in src/App.config, then the program
# from its output folder (it reads config/userlist.xml there); the service stops when the program ends.
set -e
cd "$(dirname "$0")"
dotnet build TaxHelper.slnx -v q -nologo
url=$(sed -n 's|.*key="TaxHelperWebService" value="\(.*\)/".*|\1|p' src/App.config)
dotnet stubs/TaxHelperServer/bin/Debug/net10.0/TaxHelperServer.dll --urls "$url" &
server=$!
trap 'kill $server' EXIT
until curl -s -o /dev/null "$url/Download.aspx"; do sleep 0.5; done
cd src/bin/Debug/net48
mono TaxHelper.exe
