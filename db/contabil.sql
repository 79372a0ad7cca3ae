-- Banco da contabilidade: uma cópia de cada NF-e autorizada (nota_eletronica.InsereNotaContabilidade).
CREATE TABLE notas (
  record_id serial PRIMARY KEY,
  nome varchar(120),
  tipo integer,
  nota integer,
  xml text,
  data timestamp,
  chavenfe varchar(44),
  tempo integer,
  cnpjdest varchar(14),
  nomedest varchar(100),
  valornfe numeric(15,2),
  numeronfe integer,
  emissao timestamp,
  versao varchar(30)
);
