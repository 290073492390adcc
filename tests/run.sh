#!/bin/bash
# The test command: builds every project, makes the test database (db/setup.sh, which also
# writes /connection.xml for it), runs the tests under Xvfb
# (all, or those whose full name matches the regex given: bash tests/run.sh SetupJobsTests).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/tests.csproj -c Debug -nologo -v q
bash db/setup.sh garrelix_test
export MONO_IOMAP=all
xvfb-run -a mono tests/bin/Debug/tests.exe "$@"
