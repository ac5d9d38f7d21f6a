# make test: builds everything and runs the tests (on a display: see README.md).
# make start: builds the program and starts it, under Xvfb when DISPLAY is not set.
ADAPTER = $(CURDIR)/stubs/adapter/adapter.so

test: $(ADAPTER)
	LD_PRELOAD=$(ADAPTER) dotnet test tests/CalleTec.Tests

start: $(ADAPTER)
	dotnet build src
	if [ -z "$$DISPLAY" ]; then set -- xvfb-run -a; fi; "$$@" env LD_PRELOAD=$(ADAPTER) mono src/bin/Debug/net48/CalleTec.exe

$(ADAPTER): stubs/adapter/adapter.c
	gcc -shared -fPIC -o $@ $< -ldl

.PHONY: test start
