#!/usr/bin/env bash
# Builds the library and runs all tests against the stand-in conversion service on 127.0.0.1:18765,
# which it starts for the run and stops after.
set -eu
cd "$(dirname "$0")"
python3 stubs/texy_service.py 18765 &
service=$!
trap 'kill $service' EXIT
dotnet test tests/Fennelio.TexyNet.Tests.csproj "$@"
