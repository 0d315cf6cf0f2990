all:
	dotnet build CopyLink.csproj -o bin
	gcc -shared -fPIC -o bin/coredll.dll stubs/coredll.c

test: all
	bash tests/run

.PHONY: all test
