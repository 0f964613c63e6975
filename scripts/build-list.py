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

out, first = set(), {}
while True:
    write(out)
    found = errors()
    if not found:
        break
    for e in found:
        first.setdefault(e[0], e[3])
    kept = [e for e in found if e[0] not in before]
    if kept:
        for e in sorted(set(kept)):
            print('%s(%s): %s %s' % e, file=sys.stderr)
        write(before)
        sys.exit('build-list: files in the build no longer compile; the list is unchanged')
    out |= {e[0] for e in found}

sources = {f: open(f, encoding='utf-8', errors='replace').read() for f in out}

def reason(text):
    m = re.match(r"'([\w.]+)' does not contain a definition for '(\w+)'", text)
    if m:
        return f"member `{m.group(2)}` missing on `{m.group(1).split('.')[-1]}`"
    m = re.match(r"The (?:type or namespace )?name '(\w+)'", text)
    if not m:
        return text
    name = m.group(1)
    if any(re.search(r'\b(class|struct|enum|interface)\s+' + name + r'\b', t) for t in sources.values()):
        return f"`{name}`, whose file is itself out of the build"
    if any(re.search(r'^\s*[\w.<>\[\], ]+\s' + name + r'\s*[;=]|\b' + name + r'\s*=\s*new\b|^\s*(public|private|protected|internal|static|void)\b[^;=]*\b' + name + r'\s*\(', t, re.M) for t in sources.values()):
        return f"`{name}`, declared in no piece of its class that builds"
    return f"`{name}`, which the tree lacks"

groups = {}
for f in sorted(out):
    groups.setdefault(reason(first.get(f, '')), []).append(f.replace(os.sep, '/'))
readme = open('../README.md', encoding='utf-8').read()
head = readme[:readme.index('\n- needs ', readme.index('## Out of the build')) + 1]
lines = ''.join(f'- needs {r}: {", ".join(fs)}\n' for r, fs in sorted(groups.items(), key=lambda g: (-len(g[1]), g[0])))
open('../README.md', 'w', encoding='utf-8').write(head + lines)
print(f'build-list: {len(out)} files out of the build ({len(before - out)} came in)')
