#!/usr/bin/env bash
# Installs, when missing, the Debian packages the site needs to build, run and be tested here.
set -euo pipefail
need=()
for p in mono-devel libmono-system-ldap4.0-cil mono-fastcgi-server4 nginx-light postgresql slapd ldap-utils; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq --no-install-recommends "${need[@]}" >/dev/null
fi
