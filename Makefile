MCS = mcs -sdk:4.8 -r:System.Windows.Forms
WIZARD = ITHit.WebDAV.Server.Wizard
LIB = obj/$(WIZARD)5_8_3741_12.dll
EXE = bin/SetITHitWebDAVServerLicense.exe

all: $(EXE) bin/$(WIZARD).dll

$(LIB): stubs/WebDavWizard.cs
	mkdir -p obj
	$(MCS) -t:library -out:$@ $<

$(EXE): src/Program.cs $(LIB)
	mkdir -p bin
	$(MCS) -t:winexe -r:$(LIB) -out:$@ src/Program.cs

# The program loads the wizard from this unversioned name beside itself.
bin/$(WIZARD).dll: $(LIB) $(EXE)
	cp $(LIB) $@

test: all
	xvfb-run -a sh tests/run.sh

.PHONY: all test
