#!/bin/bash
# Stand-in part shared by flac.exe, metaflac.exe and lame.exe in this folder: the program drives
# the Windows builds of these tools, and this runs Debian's build of the one named first instead,
# as those would behave for it. Every backslash in an argument becomes a slash (the program builds
# Windows paths such as "temp\name.wav") and standard output gets CRLF line ends (the program cuts
# two characters off metaflac's answers). Standard error and the exit status pass through.
set -o pipefail
program=$1
shift
for argument; do
    shift
    set -- "$@" "${argument//\\//}"
done
"$program" "$@" | sed 's/$/\r/'
