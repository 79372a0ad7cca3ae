#!/usr/bin/env bash
# Servidor substituto (stubs/servidor, bin/servidor.exe): "source scripts/servidor.sh" na raiz do
# repositório, depois da compilação, sobe o servidor no endereço da configuração servidor_substituto
# do Mestre/App.config, com o estado novo em bin/servidor/ (estado.xml, e-mails .eml, servidor.log),
# e o derruba quando o script que o chamou termina.
endereco=$(grep -A1 '"servidor_substituto"' Mestre/App.config | grep -o 'http://[^<]*')
porta=${endereco##*:}
rm -rf bin/servidor && mkdir -p bin/servidor
mono bin/servidor.exe "$endereco" bin/servidor > bin/servidor/servidor.log 2>&1 &
servidor_pid=$!
trap 'kill $servidor_pid 2>/dev/null; wait $servidor_pid 2>/dev/null' EXIT
for i in $(seq 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$porta") 2>/dev/null && break
  kill -0 $servidor_pid 2>/dev/null || { cat bin/servidor/servidor.log; echo "servidor substituto não subiu em $endereco" >&2; exit 1; }
  sleep 0.2
done
