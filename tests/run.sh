#!/bin/bash
# The test command: builds every project, makes the test database, runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/tests.csproj -c Debug -nologo -v q
export MONO_IOMAP=all
xvfb-run -a mono tests/bin/Debug/tests.exe
