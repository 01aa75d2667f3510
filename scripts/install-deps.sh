#!/usr/bin/env bash
# Installs the Debian packages the build, the programs and the tests need (run as root).
set -e
need=""
for p in mono-complete xvfb xauth postgresql postgresql-contrib; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq $need
fi
