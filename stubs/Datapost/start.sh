#!/usr/bin/env bash
# Stand-in for the Datapost Peppol access point (see README.md "Stand-ins"): builds it, makes a certificate for
# peppol.datapost.com.sg, peppoltest.datapost.com.sg and directory.peppol.eu trusted for Mono, maps those names to
# 127.0.0.2 in /etc/hosts (the code has no setting for them) and starts it there on port 443, documents in
# /tmp/jalrabex-datapost (sent/<kind>/, inbox/<kind>/*.xml for received ones). Idempotent; log in /tmp/jalrabex-datapost.log.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
ip=127.0.0.2
grep -q 'directory.peppol.eu' /etc/hosts || echo "$ip peppol.datapost.com.sg peppoltest.datapost.com.sg directory.peppol.eu" >>/etc/hosts
JALRABEX_BUILD_ROOT= dotnet build "$here/Datapost.csproj" -c Release -nologo -v q >/dev/null
if [ ! -f "$here/bin/service.pfx" ] || ! openssl x509 -in "$here/bin/service.crt" -noout -text | grep -q 'DNS:directory.peppol.eu'; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=peppol.datapost.com.sg -keyout "$here/bin/service.key" -out "$here/bin/service.crt" \
    -addext subjectAltName=DNS:peppol.datapost.com.sg,DNS:peppoltest.datapost.com.sg,DNS:directory.peppol.eu 2>/dev/null
  openssl pkcs12 -export -legacy -passout pass: -inkey "$here/bin/service.key" -in "$here/bin/service.crt" -out "$here/bin/service.pfx"
fi
# trusted for Mono: added to the user's store under its subject hash, as cert-sync names it (cert-sync itself
# would replace the store with this one certificate)
trust=~/.config/.mono/new-certs/Trust; mkdir -p "$trust"
cp "$here/bin/service.crt" "$trust/$(openssl x509 -in "$here/bin/service.crt" -noout -subject_hash).0"
# a server left by another checkout serves that checkout's certificate, no longer the trusted one: replaced
for p in $(pgrep -f "Datapost.exe .*--ip $ip " || true); do grep -qF "$here/bin/Release/Datapost.exe" /proc/$p/cmdline || { kill $p; sleep 1; }; done
(exec 3<>/dev/tcp/$ip/443) 2>/dev/null && exit 0
mkdir -p /tmp/jalrabex-datapost
nohup mono "$here/bin/Release/Datapost.exe" /tmp/jalrabex-datapost --cert "$here/bin/service.pfx" --ip $ip 443 >/tmp/jalrabex-datapost.log 2>&1 &
echo $! >/tmp/jalrabex-datapost.pid
sleep 2
cat /tmp/jalrabex-datapost.log
