#!/usr/bin/env bash
# Prepara a máquina: pacotes Debian, locale pt_BR, PostgreSQL com o banco do App.config e o
# certificado de teste da empresa no repositório My do usuário (Mono). Pode ser chamado de novo.
set -euo pipefail
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive
falta=""
for p in mono-complete xvfb xauth postgresql locales openssl xdg-utils mupdf; do dpkg -s "$p" >/dev/null 2>&1 || falta="$falta $p"; done
if [ -n "$falta" ]; then apt-get update -qq && apt-get install -y -qq $falta >/dev/null; fi
if ! locale -a | grep -qi '^pt_BR.utf8$'; then
  sed -i 's/^# *pt_BR.UTF-8 UTF-8/pt_BR.UTF-8 UTF-8/' /etc/locale.gen && locale-gen >/dev/null
fi

# PostgreSQL em 127.0.0.1: o cluster "main" da versão mais nova instalada; banco, usuário e senha
# lidos da connection string do App.config, banco recriado do zero
conexao=$(grep -o 'connectionString="[^"]*"' Mestre/App.config | head -1)
campo() { echo "$conexao" | grep -o "$1=[^;\"]*" | cut -d= -f2; }
banco=$(campo Database); usuario=$(campo Username); senha=$(campo Password)
ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$ver main" || pg_createcluster "$ver" main >/dev/null
pg_ctlcluster "$ver" main start >/dev/null 2>&1 || true
for i in $(seq 30); do su postgres -c "psql -qtAc 'select 1'" >/dev/null 2>&1 && break; sleep 1; done
su postgres -c "psql -qtAc \"select 1 from pg_roles where rolname='$usuario'\"" | grep -q 1 || su postgres -c "psql -qc \"create role $usuario login password '$senha'\""
su postgres -c "psql -qc 'drop database if exists $banco'" >/dev/null
su postgres -c "psql -qc 'create database $banco owner $usuario'" >/dev/null
su postgres -c "psql -qc \"alter database $banco set datestyle to 'ISO, DMY'\"" >/dev/null
PGPASSWORD=$senha psql -q -h 127.0.0.1 -U "$usuario" -d "$banco" -v ON_ERROR_STOP=1 -f db/schema.sql -f db/dados.sql >/dev/null
# banco da cópia das NF-e para a contabilidade (segunda connection string), com a tabela notas
conexao=$(grep -o 'connectionString="[^"]*"' Mestre/App.config | sed -n 2p)
banco=$(campo Database)
su postgres -c "psql -qc 'drop database if exists $banco'" >/dev/null
su postgres -c "psql -qc 'create database $banco owner $usuario'" >/dev/null
su postgres -c "psql -qc \"alter database $banco set datestyle to 'ISO, DMY'\"" >/dev/null
PGPASSWORD=$senha psql -q -h 127.0.0.1 -U "$usuario" -d "$banco" -v ON_ERROR_STOP=1 -f db/contabil.sql >/dev/null
rm -rf bin/nota_eletronica bin/nfce bin/cfe  # os arquivos de NF-e, NFC-e e CF-e de um uso anterior (os testes deixam envio, retorno ...), como o banco

# Certificado de teste (autoassinado) do CNPJ da empresa, no repositório My do Mono
cnpj=$(grep -A1 '"SettingCnpj"' Mestre/App.config | grep -o '[0-9]\{14\}')
# Algumas chaves geradas não voltam do repositório do Mono com a parte privada (a assinatura falha
# com "Signing key is not loaded"): gera de novo até o certificado do repositório ter a chave.
for tentativa in 1 2 3 4 5 6 7 8; do
  dir=$(mktemp -d)
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=EMPRESA TESTE LTDA:$cnpj" \
    -keyout "$dir/chave.pem" -out "$dir/cert.pem" 2>/dev/null
  openssl pkcs12 -export -inkey "$dir/chave.pem" -in "$dir/cert.pem" -out "$dir/cert.pfx" -passout pass:1234 -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 2>/dev/null
  # troca só o certificado de teste de uma preparação anterior (mesmo assunto), nada mais do repositório
  for hash in $(certmgr -list -c My 2>/dev/null | awk -v s="CN=EMPRESA TESTE LTDA:$cnpj" '/Subject Name:/ {n = $0; sub(/^ *Subject Name: */, "", n)} /Unique Hash:/ && n == s {print $3}'); do
    certmgr -del -c My "$hash" >/dev/null
  done
  openssl x509 -in "$dir/cert.pem" -outform DER -out "$dir/cert.cer"
  certmgr -add -c My "$dir/cert.cer" >/dev/null
  certmgr -importKey -c -p 1234 My "$dir/cert.pfx" >/dev/null
  rm -rf "$dir"
  csharp -e 'var s = new System.Security.Cryptography.X509Certificates.X509Store("My", System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser); s.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly); foreach (var c in s.Certificates) if (c.Subject == "CN=EMPRESA TESTE LTDA:'"$cnpj"'") print(c.HasPrivateKey);' | grep -q True && break
done
# o código abre o repositório como "MY" (no Windows o nome não distingue maiúsculas; no Mono é uma pasta)
ln -sfn My "${XDG_CONFIG_HOME:-$HOME/.config}/.mono/certs/MY"
