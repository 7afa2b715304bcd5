#!/usr/bin/env bash
# Stand-in for the portal's servers, for this machine only. Usage: stubs/portal.sh COMMAND [ARGS...]
# Runs COMMAND in a mount namespace of its own where s1.portal.example and repo.portal.example are
# 127.0.0.1: a plain HTTP server on port 80 answers the status checks, an HTTPS server on port 443
# serves repo/ (the update file) with a certificate made for this run, and bin/ (the DortaRelPing.exe
# stand-in) comes first on PATH. Needs root. Exits with COMMAND's status.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
if [ -z "${PORTAL_NAMESPACE:-}" ]; then
    PORTAL_NAMESPACE=1 exec unshare --mount "$here/portal.sh" "$@"
fi
scratch="$(mktemp -d)"
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$scratch"' EXIT
{ cat /etc/hosts; echo "127.0.0.1 s1.portal.example repo.portal.example"; } > "$scratch/hosts"
mount --bind "$scratch/hosts" /etc/hosts
mkdir "$scratch/www"
python3 -m http.server 80 --bind 127.0.0.1 --directory "$scratch/www" > /dev/null 2>&1 &
openssl req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=repo.portal.example \
    -addext subjectAltName=DNS:repo.portal.example -keyout "$scratch/key.pem" -out "$scratch/cert.pem" 2> /dev/null
export XDG_CONFIG_HOME="$scratch/config"
cert-sync --user "$scratch/cert.pem" > /dev/null
(cd "$here/repo" && exec openssl s_server -quiet -accept 127.0.0.1:443 -cert "$scratch/cert.pem" \
    -key "$scratch/key.pem" -WWW > /dev/null 2>&1) &
for port in 80 443; do
    for i in $(seq 100); do
        (exec 3<> "/dev/tcp/127.0.0.1/$port") 2> /dev/null && break
        sleep 0.1
    done
done
export PATH="$here/bin:$PATH"
status=0
"$@" || status=$?
exit $status
