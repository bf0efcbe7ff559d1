#!/bin/sh
# Builds the native stand-ins (stubs/), every part and the tests, then runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/lib" PATH="$PWD/stubs/bin:$PATH"
if [ -f stubs/Makefile ]; then make -C stubs; fi
dotnet build VideoEditor.slnx
timeout 1800 xvfb-run -a -s "-screen 0 1600x1000x24" dotnet test VideoEditor.slnx --no-build --logger "console;verbosity=normal"
