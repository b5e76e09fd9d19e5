#!/usr/bin/env bash
# Starts the services the tests reach (scripts/servicos.sh), then builds the solution and runs the
# tests; the SolleVio/Syletro stand-in runs inside the tests.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/servicos.sh
dotnet test Agenda.sln
