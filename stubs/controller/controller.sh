#!/bin/sh
# Stand-in for the perfusion controller: a pseudo-terminal linked at a serial port name (default /dev/ttyUSB9).
# Each line on standard input reaches the program as a controller line ending in "\r\n"; what the program sends
# appears on standard output. When the input ends, the port stays open until this is stopped.
exec socat STDIO,ignoreeof PTY,link="${1:-/dev/ttyUSB9}",rawer,crnl
