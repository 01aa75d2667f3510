#!/usr/bin/env bash
# Stand-in for the vendor claims and reference-data functions (see README.md "Stand-ins"): starts server.py on 127.0.0.6:443 in the
# background (log /tmp/jalrabex-claimsservice.log). Idempotent: the /etc/hosts
# line and a certificate for the two function hosts (trusted for Mono) are made when missing.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
ip=127.0.0.6; hosts="claims-service.example reference-data.example"
grep -qxF "$ip $hosts" /etc/hosts || echo "$ip $hosts" >>/etc/hosts
mkdir -p "$here/bin"
if [ ! -f "$here/bin/service.pem" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=${hosts%% *}" -addext "subjectAltName=DNS:${hosts// /,DNS:}" \
    -keyout "$here/bin/service.key" -out "$here/bin/service.crt" 2>/dev/null
  cat "$here/bin/service.key" "$here/bin/service.crt" >"$here/bin/service.pem"
fi
# Trusted for Mono: added to the user's store under its subject hash, as cert-sync names it (cert-sync itself
# would replace the store with this one certificate).
trust=~/.config/.mono/new-certs/Trust; mkdir -p "$trust"
cp "$here/bin/service.crt" "$trust/$(openssl x509 -in "$here/bin/service.crt" -noout -subject_hash).0"
# a server left by another checkout serves that checkout's certificate, no longer the trusted one: replaced
for p in $(pgrep -f "server.py $ip " || true); do grep -qF "$here/server.py" /proc/$p/cmdline || { kill $p; sleep 1; }; done
(exec 3<>"/dev/tcp/$ip/443") 2>/dev/null && exit 0
nohup python3 "$here/server.py" "$ip" "$here/bin/service.pem" >/tmp/jalrabex-claimsservice.log 2>&1 &
sleep 1
