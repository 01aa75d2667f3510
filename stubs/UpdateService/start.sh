#!/usr/bin/env bash
# Stand-in for the vendor's update and licence web service (see README.md "Stand-ins"): makes the
# packages from the build, a certificate for the service's host names, and starts the service in the
# background on 127.0.0.1, ports 80 and 443 by default (log in /tmp/jalrabex-updateservice.log).
# Usage: stubs/UpdateService/start.sh [port...]
# The programs reach it through /etc/hosts lines (webservice.updates.example webservice2.updates.example
# webservice.example webservice.vendor.example -> 127.0.0.1), or Config.xml <Proxy><ProxyAddress>; https
# needs bin/service.crt in Mono's user trust store under its subject hash (see README.md; cert-sync --user would
# replace the store with that one certificate)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
ports=${*:-80 443}
JALRABEX_BUILD_ROOT= dotnet build "$here/UpdateService.csproj" -c Release -nologo -v q >/dev/null
"$here/make-packages.sh"
if [ ! -f "$here/bin/service.pfx" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=webservice.example -keyout "$here/bin/service.key" -out "$here/bin/service.crt" \
    -addext subjectAltName=DNS:webservice.example,DNS:webservice.updates.example,DNS:webservice2.updates.example,DNS:webservice.vendor.example 2>/dev/null
  openssl pkcs12 -export -legacy -passout pass: -inkey "$here/bin/service.key" -in "$here/bin/service.crt" -out "$here/bin/service.pfx"
fi
nohup mono "$here/bin/Release/UpdateService.exe" "$here/bin/packages" --cert "$here/bin/service.pfx" $ports >/tmp/jalrabex-updateservice.log 2>&1 &
echo $! >/tmp/jalrabex-updateservice.pid
sleep 2
cat /tmp/jalrabex-updateservice.log
