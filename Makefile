# make test: builds everything and runs the tests (on a display: see README.md).
# make start: builds the program and starts it, under Xvfb when DISPLAY is not set.
ADAPTER = $(CURDIR)/stubs/adapter/adapter.so
PMSTUDIO = stubs/PMStudio/PMStudio
# The program finds threadstack.exe on the PATH, and its serial adapter is preloaded.
RUN = env PATH=$(CURDIR)/stubs/threadstack/bin/Debug/net48:$$PATH LD_PRELOAD=$(ADAPTER)

test: $(ADAPTER) $(PMSTUDIO)
	$(RUN) dotnet test tests/CalleTec.Tests

start: $(ADAPTER) $(PMSTUDIO)
	dotnet build src
	dotnet build stubs/threadstack
	if [ -z "$$DISPLAY" ]; then set -- xvfb-run -a; fi; "$$@" $(RUN) mono src/bin/Debug/net48/CalleTec.exe

$(ADAPTER): stubs/adapter/adapter.c
	gcc -shared -fPIC -o $@ $< -ldl

$(PMSTUDIO): $(PMSTUDIO).c
	gcc -o $@ $<

.PHONY: test start
