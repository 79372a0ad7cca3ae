#!/usr/bin/env bash
# Compila tudo e roda todos os testes (PostgreSQL e banco novos, servidor substituto, Mono sob Xvfb).
# Imprime no fim "N passed, N failed" e sai com erro se algum teste falhar.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/ambiente.sh
dotnet build nota.slnx -nologo -v q
source scripts/servidor.sh
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net4*/xunit.console.exe | tail -1)
mkdir -p TestResults && rm -f TestResults/resultado.xml
cd bin
set +e
LANG=pt_BR.UTF-8 LC_ALL=pt_BR.UTF-8 MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" \
  timeout -k 10 1200 mono "$runner" nota.Tests.dll -noshadow -xml ../TestResults/resultado.xml 2>&1 | tee ../TestResults/saida.log
cd ..
# O libgdiplus do Debian às vezes libera duas vezes uma fonte (double free, o Mono cai e fica parado no
# relatório de falha): sem resultado por essa queda do runtime, roda tudo de novo uma vez, banco novo.
if [ ! -f TestResults/resultado.xml ] && grep -q "Native Crash Reporting" TestResults/saida.log && [ -z "${NOTA_REPETIU:-}" ]; then
  echo "o Mono caiu no código nativo (não num teste): rodando de novo"
  kill $servidor_pid; wait $servidor_pid 2>/dev/null
  NOTA_REPETIU=1 exec bash scripts/testes.sh
fi
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse("TestResults/resultado.xml").getroot().find("assembly")
    p, f = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors", "0"))
except Exception as e:
    print("0 passed, 1 failed"); sys.exit(1)
print(f"{p} passed, {f} failed")
sys.exit(1 if f or not p else 0)
PY
