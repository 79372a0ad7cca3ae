#!/usr/bin/env bash
# Inicia o programa: banco e certificado prontos, compila, sobe o servidor substituto e abre
# Mestre.exe sob Mono e Xvfb (em DISPLAY, se houver um).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/ambiente.sh
dotnet build nota.slnx -nologo -v q
source scripts/servidor.sh
cd bin
export LANG=pt_BR.UTF-8 LC_ALL=pt_BR.UTF-8 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono Mestre.exe; exit; fi
xvfb-run -a -s "-screen 0 1280x1024x24" mono Mestre.exe
