#!/usr/bin/env bash
# Stand-in for the vendor's update and licence web service (see README.md "Stand-ins"): makes the
# packages from the build, a certificate for the service's host names, and starts the service in the
# background on 127.0.0.1, ports 80 and 443 by default (log in /tmp/jalrabex-updateservice.log).
# Usage: stubs/UpdateService/start.sh [port...]
# Idempotent: the /etc/hosts line for the service's hosts (the programs have no setting for them) and the
# certificate, trusted for Mono, are made when missing; a service already answering is left as it is.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
ports=${*:-80 443}
ip=127.0.0.1; hosts="webservice.updates.example webservice2.updates.example webservice.example webservice.vendor.example"
grep -qxF "$ip $hosts" /etc/hosts || echo "$ip $hosts" >>/etc/hosts
mkdir -p "$here/bin"
if [ ! -f "$here/bin/service.pfx" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=webservice.example" -keyout "$here/bin/service.key" -out "$here/bin/service.crt" \
    -addext "subjectAltName=DNS:${hosts// /,DNS:}" 2>/dev/null
  openssl pkcs12 -export -legacy -passout pass: -inkey "$here/bin/service.key" -in "$here/bin/service.crt" -out "$here/bin/service.pfx"
fi
# Trusted for Mono (https): added to the user's store under its subject hash, as cert-sync names it (cert-sync
# itself would replace the store with this one certificate).
trust=~/.config/.mono/new-certs/Trust; mkdir -p "$trust"
cp "$here/bin/service.crt" "$trust/$(openssl x509 -in "$here/bin/service.crt" -noout -subject_hash).0"
# a service left by another checkout serves that checkout's certificate, no longer the trusted one: replaced
for p in $(pgrep -f "UpdateService.exe " || true); do grep -qF "$here/bin/" /proc/$p/cmdline || { kill $p; sleep 1; }; done
(exec 3<>"/dev/tcp/$ip/${ports%% *}") 2>/dev/null && exit 0
JALRABEX_BUILD_ROOT= dotnet build "$here/UpdateService.csproj" -c Release -nologo -v q >/dev/null
"$here/make-packages.sh"
nohup mono "$here/bin/Release/UpdateService.exe" "$here/bin/packages" --cert "$here/bin/service.pfx" $ports >/tmp/jalrabex-updateservice.log 2>&1 &
echo $! >/tmp/jalrabex-updateservice.pid
for i in $(seq 50); do (exec 3<>"/dev/tcp/$ip/${ports%% *}") 2>/dev/null && break; sleep 0.2; done
cat /tmp/jalrabex-updateservice.log
