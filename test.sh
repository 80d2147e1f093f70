#!/bin/sh
# Builds SmartWOL and runs its tests under Xvfb in a network namespace of their own (as root),
# where the wake-up broadcast and the pings stay on this machine.
set -e
cd "$(dirname "$0")"
dotnet build tests/SmartWOL.Tests
unshare -n sh -c 'ip link set lo up && ip route add default dev lo && xvfb-run -a dotnet test tests/SmartWOL.Tests --no-build'
