#!/usr/bin/env python3
"""Recomputes the files out of the build (the <Compile Remove> list in src/ALTENIX.csproj).

Starts with every source file in, builds, leaves out each file that has an error and repeats until
the build is clean, so every file that compiles with the others comes in. Files that are in the
build now must stay in: where one of them fails, its errors are printed and the list is left as it was.
"""
import os, re, subprocess, sys

os.chdir(os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'src'))
LIST = re.compile(r'<!--EXCLUDED-BEGIN-->.*?<!--EXCLUDED-END-->', re.S)
ERROR = re.compile(r'^(.+?)\((\d+),\d+\): error (\w+): (.*?) \[', re.M)
project = open('ALTENIX.csproj', encoding='utf-8').read()
before = set(re.findall(r'<Compile Remove="([^"]+)"', LIST.search(project).group(0)))

def write(out):
    lines = ''.join(f'    <Compile Remove="{f}" />\n' for f in sorted(out))
    with open('ALTENIX.csproj', 'w', encoding='utf-8') as f:
        f.write(LIST.sub(lambda m: '<!--EXCLUDED-BEGIN-->\n' + lines + '    <!--EXCLUDED-END-->', project))

def errors():
    run = subprocess.run(['dotnet', 'build', '-v:q', '-nologo', '-clp:NoSummary;ErrorsOnly'], capture_output=True, text=True)
    return [(os.path.relpath(f), line, code, text) for f, line, code, text in ERROR.findall(run.stdout)]

out = set()
while True:
    write(out)
    found = errors()
    if not found:
        break
    kept = [e for e in found if e[0] not in before]
    if kept:
        for e in sorted(set(kept)):
            print('%s(%s): %s %s' % e, file=sys.stderr)
        write(before)
        sys.exit('build-list: files in the build no longer compile; the list is unchanged')
    out |= {e[0] for e in found}
print(f'build-list: {len(out)} files out of the build ({len(before - out)} came in)')
