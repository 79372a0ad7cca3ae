-- Tabelas e colunas que o código compilado usa (tipos mais simples que funcionam).
CREATE TABLE diversos (
  record_id serial PRIMARY KEY,
  nome varchar(100) NOT NULL DEFAULT '',
  cgc_cic varchar(20) NOT NULL DEFAULT ''
);

CREATE TABLE menus_itens (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  usuario varchar(30) NOT NULL,
  programa varchar(30) NOT NULL,
  tipo integer NOT NULL DEFAULT 0,
  descricao varchar(100) NOT NULL DEFAULT ''
);

CREATE TABLE empresa_senhas (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  usuario varchar(30) NOT NULL
);

CREATE TABLE nota (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  nota integer NOT NULL,
  modelo_nota integer NOT NULL DEFAULT 9,
  uso integer NOT NULL DEFAULT 6,
  status boolean NOT NULL DEFAULT true,
  data_emissao date,
  hora_saida time,
  cliente_id integer,
  transportadora integer,
  local_embarque varchar(100) DEFAULT '',
  chave_nfe varchar(44) DEFAULT '',
  protocolo_nfe varchar(20) DEFAULT '',
  lote_nfe integer DEFAULT 0,
  motivo_erro_retorno_nfe varchar(255) DEFAULT '',
  valor_total numeric(15,2) DEFAULT 0
);

CREATE TABLE tabelasitens (
  record_id serial PRIMARY KEY,
  tabela_id integer NOT NULL,
  item integer NOT NULL,
  descricao varchar(100) NOT NULL DEFAULT ''
);

CREATE TABLE caixa_movimento (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  tipo integer,
  nota integer,
  modelo_nota integer,
  uso integer,
  vencimento date
);
