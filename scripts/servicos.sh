#!/usr/bin/env bash
# Installs and starts what the jobs reach on this machine: RabbitMQ (Debian's rabbitmq-server) on
# localhost, Azurite's blob service (npm) on 127.0.0.1:10000, and libgdiplus for the QR images.
set -euo pipefail
if ! command -v rabbitmq-server >/dev/null || ! dpkg -s libgdiplus >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq rabbitmq-server libgdiplus >/dev/null
fi
command -v azurite-blob >/dev/null || npm install -g --silent azurite@3.35.0
if ! rabbitmq-diagnostics -q ping >/dev/null 2>&1; then
    (rabbitmq-server >/tmp/rabbitmq.log 2>&1 &)
fi
if ! curl -s -o /dev/null http://127.0.0.1:10000; then
    mkdir -p /tmp/azurite
    (azurite-blob --silent --location /tmp/azurite --blobHost 127.0.0.1 --blobPort 10000 >/tmp/azurite.log 2>&1 &)
fi
for i in $(seq 60); do
    rabbitmq-diagnostics -q check_running >/dev/null 2>&1 && curl -s -o /dev/null http://127.0.0.1:10000 && exit 0
    sleep 2
done
echo "RabbitMQ or Azurite did not start" >&2
exit 1
