#!/bin/bash
# Stand-in for the Windows desktop (see README): builds the program and the counter launcher, gives
# the program a tray (Xvfb display :57 with trayer) where there is no display, puts the taskmgr.exe
# stand-in on PATH and starts the program through the launcher.
set -e
cd "$(dirname "$0")/.."
dotnet build src -nologo -v q
mkdir -p stubs/bin
mcs -nologo -out:stubs/bin/ProcessorCounter.exe stubs/ProcessorCounter.cs
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:57
    Xvfb $DISPLAY -screen 0 1024x768x24 &
    sleep 1
    trayer --edge top --align right --widthtype pixel --width 120 --height 32 &
    sleep 1
fi
PATH="$PWD/stubs:$PATH" exec mono stubs/bin/ProcessorCounter.exe src/bin/Debug/net48/CPU_Indicator.exe
