#!/bin/sh
# Makes the mail server stand-in's certificate for localhost, signed by a local CA that this
# machine's trust store (Mono's too, through ca-certificates-mono) takes. Run as root.
set -e
dir=${1:-/etc/emailer-smtp}
mkdir -p "$dir"
cd "$dir"
if [ ! -f key.pem ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=eMailerService test CA" -keyout ca.key -out ca.pem
    openssl req -newkey rsa:2048 -nodes -subj "/CN=localhost" -keyout key.pem -out cert.csr
    printf 'subjectAltName=DNS:localhost,IP:127.0.0.1\n' > san.ext
    openssl x509 -req -in cert.csr -CA ca.pem -CAkey ca.key -CAcreateserial -days 3650 -extfile san.ext -out cert.pem
fi
cp ca.pem /usr/local/share/ca-certificates/emailer-smtp-ca.crt
update-ca-certificates > /dev/null
