# make test: builds everything and runs the tests (on a display: see README.md).
# make start: builds the program and starts it, under Xvfb when DISPLAY is not set.

test:
	dotnet test tests/CalleTec.Tests

start:
	dotnet build src
	if [ -z "$$DISPLAY" ]; then set -- xvfb-run -a; fi; "$$@" mono src/bin/Debug/net48/CalleTec.exe

.PHONY: test start
