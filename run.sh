#!/bin/sh
# Starts the editor under Mono with the stand-ins from stubs/ (libraries and programs).
# Without a display it starts one with xvfb-run. Arguments go to the program (a .dvep path).
here="$(cd "$(dirname "$0")" && pwd)"
export MONO_IOMAP=all LD_LIBRARY_PATH="$here/stubs/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" PATH="$here/stubs/bin:$PATH"
exe="$here/daltavik.client.VideoEditor/bin/Debug/daltavik.client.VideoEditor.exe"
if [ -z "$DISPLAY" ]; then exec xvfb-run -a -s "-screen 0 1600x1000x24" mono "$exe" "$@"; fi
exec mono "$exe" "$@"
