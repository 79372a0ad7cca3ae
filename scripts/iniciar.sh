#!/usr/bin/env bash
# Inicia o programa: banco e certificado prontos, compila e abre Mestre.exe sob Mono e Xvfb
# (em DISPLAY, se houver um).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/ambiente.sh
dotnet build nota.slnx -nologo -v q
cd bin
export LANG=pt_BR.UTF-8 LC_ALL=pt_BR.UTF-8 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono Mestre.exe; fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono Mestre.exe
