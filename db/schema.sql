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
  usuario varchar(30) NOT NULL,
  senha varchar(30) DEFAULT '',
  tipo integer DEFAULT 0,
  vendedor integer DEFAULT 0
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
  local_embarque text DEFAULT '',
  nfe_chave_acesso varchar(60) DEFAULT '',
  protocolo_nfe varchar(60) DEFAULT '',
  lote_nfe integer DEFAULT 0,
  motivo_erro_retorno_nfe text DEFAULT '',
  total numeric(15,2) DEFAULT 0,
  serie integer DEFAULT 1,
  recibo_nfe varchar(60) DEFAULT '',
  resposta_situacao text DEFAULT '',
  motivo_cancelamento varchar(255) DEFAULT '',
  pedido integer DEFAULT 0,
  estornada boolean DEFAULT false,
  iss numeric DEFAULT 0, imposto_renda numeric DEFAULT 0, inss numeric DEFAULT 0, pis numeric DEFAULT 0,
  cofins numeric DEFAULT 0, csll numeric DEFAULT 0, irrf numeric DEFAULT 0, ii numeric DEFAULT 0,
  aliquota_inss numeric DEFAULT 0, aliquota_iss numeric DEFAULT 0, peso_liquido numeric DEFAULT 0,
  total_desconto numeric DEFAULT 0, quantidade numeric DEFAULT 0, seguro numeric DEFAULT 0,
  outras numeric DEFAULT 0, frete numeric DEFAULT 0, ipi numeric DEFAULT 0, mercadoria numeric DEFAULT 0,
  icms_s numeric DEFAULT 0, icms numeric DEFAULT 0, base_icms_s numeric DEFAULT 0, base_icms numeric DEFAULT 0,
  servico numeric DEFAULT 0, itens integer DEFAULT 0, tipo integer DEFAULT 0,
  sequencia_duplicata integer DEFAULT 0, nrocomum integer DEFAULT 0, tipo_notapaulista integer DEFAULT 0,
  financeiro integer DEFAULT 0, frete_por_conta integer DEFAULT 0, numero bigint DEFAULT 0,
  gerou_financeiro boolean DEFAULT false, duplicata boolean DEFAULT false, email boolean DEFAULT false,
  destino boolean DEFAULT false, nota_paulista boolean DEFAULT false,
  lancamento timestamp, data_saida timestamp, data_notapaulista timestamp,
  uf_veiculo varchar(10) DEFAULT '', uf_embarque varchar(10) DEFAULT '', descricao_cfop varchar(60) DEFAULT '', cfop varchar(10) DEFAULT '',
  di varchar(20) DEFAULT '', telefone text DEFAULT '', marca varchar(60) DEFAULT '', especie text DEFAULT '',
  placa_veiculo varchar(20) DEFAULT '', inscricao_estadual varchar(60) DEFAULT '', inscricao_estadual_t varchar(100) DEFAULT '',
  serie_sat varchar(20) DEFAULT '', tipo_calculo varchar(10) DEFAULT '',
  peso_bruto numeric(15,3) DEFAULT 0,
  perc_ibs_uf numeric DEFAULT 0, total_ibs_uf numeric DEFAULT 0,
  perc_ibs_municipio numeric DEFAULT 0, total_ibs_municipio numeric DEFAULT 0,
  perc_cbs numeric DEFAULT 0, total_cbs numeric DEFAULT 0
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
  vencimento date,
  caixa_id integer,
  pedido integer DEFAULT 0,
  parcela smallint,
  parcelas integer,
  cnpj_cic varchar(20),
  valor double precision,
  auxiliar bigint,
  diversos_id integer,
  nome_conta varchar(100) DEFAULT '',
  hora varchar(8) DEFAULT '',
  cupom integer,
  data timestamp,
  status boolean,
  numero integer,
  nrocomum integer,
  titulo integer,
  historico varchar(100),
  banco varchar(20) DEFAULT '',
  agencia varchar(20) DEFAULT '',
  conta varchar(30) DEFAULT '',
  cheque varchar(30) DEFAULT ''
);

-- Usadas pela camada de banco (Mestre.classes, padrao.utilitarios).
CREATE TABLE empresa_parametro (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  item integer NOT NULL,
  campo_valor numeric DEFAULT 0,
  campo_string text DEFAULT '',
  status boolean DEFAULT false,
  campo_byte bytea,
  usuario integer,
  grupo integer,
  tabela integer
);

CREATE TABLE diversos_enderecos (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  tipo_endereco integer NOT NULL DEFAULT 1,
  cep varchar(9) DEFAULT '',
  endereco varchar(100) DEFAULT '',
  numero_imovel varchar(20) DEFAULT '',
  complemento varchar(60) DEFAULT '',
  bairro varchar(60) DEFAULT '',
  cidade varchar(60) DEFAULT '',
  estado varchar(2) DEFAULT ''
);

CREATE TABLE diversos_juridica (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  inscricao_estadual varchar(20) DEFAULT '',
  inscricao_municipal varchar(20) DEFAULT '',
  suframa varchar(20) DEFAULT '',
  cnae_fiscal varchar(10) DEFAULT '',
  tipo_empresa integer,
  contribuinte integer,
  atividade_id integer,
  nome_fantasia varchar(100) DEFAULT ''
);

CREATE TABLE diversos_contatos (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  tipo integer NOT NULL,
  local integer DEFAULT 1,
  descricao varchar(100) DEFAULT ''
);

CREATE TABLE estados (record_id serial PRIMARY KEY, uf varchar(2) NOT NULL, pais_id integer, icms numeric(7,4) DEFAULT 12);
CREATE TABLE pais (record_id serial PRIMARY KEY, nome varchar(60) NOT NULL);
CREATE TABLE cidades (
  record_id serial PRIMARY KEY,
  estado_id integer,
  nome_cidade varchar(60) NOT NULL,
  codigo_municipio integer,
  sistema_nfse integer
);

CREATE TABLE empresa_clientes (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  cliente_id integer NOT NULL,
  plano_pagamento integer NOT NULL DEFAULT 0,
  transportadora_id integer,
  observacao2 text DEFAULT '',
  tipo_cadastro integer,
  cfo varchar(10) DEFAULT '', observacao text DEFAULT '',
  curva_abc varchar(255) DEFAULT '',
  contratado boolean DEFAULT false,
  numero integer
);

CREATE TABLE log_erros (
  record_id serial PRIMARY KEY,
  empresa_id integer,
  usuario varchar(30),
  formulario varchar(60),
  mensagem text,
  metodo varchar(100),
  pilha text,
  data timestamp DEFAULT now()
);

CREATE TABLE log_empresa (
  record_id serial PRIMARY KEY,
  empresa_id integer,
  usuario varchar(30),
  programa varchar(60),
  tabela varchar(60),
  chave varchar(100),
  campo varchar(60),
  valor_anterior text,
  valor_novo text,
  data timestamp DEFAULT now()
);

CREATE TABLE codigo_servico (record_id serial PRIMARY KEY, tipo integer, codigo varchar(10), descricao text);
CREATE TABLE enquadramento_ipi (record_id serial PRIMARY KEY, codigo varchar(3), descricao text);

-- Caixa do dia (Pa_08_00) e lançamentos que o estorno desfaz (Mestre.classes.estorno).
CREATE TABLE caixa (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  usuario varchar(30) DEFAULT 'CAIXA',
  abertura_dia date,
  status boolean DEFAULT true
);

-- NFS-e nacional (Ns_06_00): contas, pedido, itens, lançamentos e configuração
CREATE TABLE contas (record_id serial PRIMARY KEY, empresa_id integer NOT NULL, auxiliar bigint NOT NULL, descricao varchar(100) DEFAULT '',
  filho integer DEFAULT 0, sub_conta boolean DEFAULT false, tipo integer DEFAULT 0, titulos boolean DEFAULT false, situacao integer DEFAULT 0,
  grupo integer DEFAULT 0, contabil boolean DEFAULT false, financeiro boolean DEFAULT false, padrao boolean DEFAULT false);
CREATE TABLE estoque (record_id serial PRIMARY KEY, empresa_id integer NOT NULL, codigo varchar(30) NOT NULL, nome varchar(120) DEFAULT '',
  unidade integer, codigo_servico varchar(10) DEFAULT '', tipo integer DEFAULT 0, nbs varchar(20) DEFAULT '', 
  -- dados fiscais do produto que a nota lê (NCM, CST de origem+ICMS, CSOSN, PIS/COFINS, GTIN, combustível)
  cf_codigo varchar(10) DEFAULT '', cest varchar(7) DEFAULT '', st varchar(3) DEFAULT '000', csosn varchar(3) DEFAULT '102',
  r_b_icms numeric(7,4) DEFAULT 0, cst_ipi varchar(2) DEFAULT '', cst_pis varchar(2) DEFAULT '01', aliquota_pis numeric(7,4) DEFAULT 0,
  cst_cofins varchar(2) DEFAULT '01', aliquota_cofins numeric(7,4) DEFAULT 0, iva numeric(7,4) DEFAULT 0, peso numeric(15,3) DEFAULT 0,
  gtin varchar(14) DEFAULT '', codigo_barra varchar(14) DEFAULT '', fci varchar(36) DEFAULT '', codigo_anp varchar(9) DEFAULT '',
  desc_anp varchar(95) DEFAULT '', perc_gas_petroleo numeric(7,4) DEFAULT 0, perc_gas_nacional numeric(7,4) DEFAULT 0,
  perc_gas_import numeric(7,4) DEFAULT 0, val_part_comb numeric(15,2) DEFAULT 0, qtemp_comb numeric(15,4) DEFAULT 0,
  adremicmsret numeric(15,4) DEFAULT 0, adremibs numeric(15,4) DEFAULT 0, adremcbs numeric(15,4) DEFAULT 0, cod_class_ibs_cbs varchar(6) DEFAULT '',
  -- e os que a NFC-e (Nt_08_00) lê a mais
  icms numeric(7,4) DEFAULT 0, ipi numeric(7,4) DEFAULT 0, indescala varchar(1) DEFAULT '', id_fornecedor integer DEFAULT 0,
  perc_ibs_uf numeric(7,4) DEFAULT 0, perc_ibs_municipal numeric(7,4) DEFAULT 0, perc_cbs numeric(7,4) DEFAULT 0, perc_imp_sel numeric(7,4) DEFAULT 0,
  perc_red_base_ibs_cbs numeric(7,4) DEFAULT 0, perc_dif_ibs_uf numeric(7,4) DEFAULT 0, perc_dif_ibs_municipal numeric(7,4) DEFAULT 0,
  perc_dif_cbs numeric(7,4) DEFAULT 0, cst_ibs_cbs varchar(3) DEFAULT '', perc_imp_sel_especifico numeric(15,4) DEFAULT 0, cst_imp_sel varchar(3) DEFAULT '',
  cod_class_imp_sel varchar(6) DEFAULT '');
CREATE TABLE nota_item (record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL, nota integer NOT NULL, uso integer, modelo_nota integer, item integer,
  codigo varchar(30), produto text, unidade varchar(10), unidade_nro integer, quantidade double precision DEFAULT 0, unitario double precision DEFAULT 0,
  total double precision DEFAULT 0, estoque_id integer, codigo_servico varchar(20), dados_issqn varchar(60), cliente_id integer,
  cofins numeric(15,2) DEFAULT 0, pis numeric(15,2) DEFAULT 0, centro_custo integer DEFAULT 0, conta_despesa integer DEFAULT 0,
  r_b_icms_s_valor double precision DEFAULT 0, cst_ipi varchar(3) DEFAULT '', v_icms double precision DEFAULT 0, valor_icms_st double precision DEFAULT 0,
  valor_ipi double precision DEFAULT 0, imp_vii numeric(15,2) DEFAULT 0, cupom integer DEFAULT 0, custo boolean DEFAULT false, operacao boolean DEFAULT false,
  desconto numeric(15,2) DEFAULT 0, icms_percentual numeric(15,4) DEFAULT 0, ipi_percentual numeric(15,4) DEFAULT 0, ipi numeric(15,2) DEFAULT 0,
  destino integer DEFAULT 0, icms numeric(15,2) DEFAULT 0, ncm varchar(10) DEFAULT '', marca varchar(60) DEFAULT '', status boolean DEFAULT true,
  tipo_produto integer, cf varchar(10) DEFAULT '', cfo varchar(10) DEFAULT '', situacao_tributaria varchar(10) DEFAULT '', atualizou_estoque boolean DEFAULT false,
  r_b_icms_s_per numeric(15,4) DEFAULT 0, r_b_icms_valor numeric(15,2) DEFAULT 0, r_b_icms_per numeric(15,4) DEFAULT 0, aliquota_cofins numeric(15,4) DEFAULT 0,
  cst_cofins varchar(3) DEFAULT '', aliquota_pis numeric(15,4) DEFAULT 0, cst_pis varchar(3) DEFAULT '', decimaisu integer DEFAULT 0, decimaisq integer DEFAULT 0, 
  -- emissão pela tela de pedidos (Nt_02_00): série do SAT, despesas, base do ICMS e o XML dos campos gerais e do II
  serie_sat varchar(20) DEFAULT '', frete numeric(15,2) DEFAULT 0, seguro numeric(15,2) DEFAULT 0, outras numeric(15,2) DEFAULT 0,
  base_icms numeric(15,2) DEFAULT 0, impostos text DEFAULT '');
CREATE TABLE pedido (record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL, pedido integer NOT NULL, uso integer DEFAULT 1, cliente_id integer,
  emissao date, situacao boolean DEFAULT false, caixa boolean DEFAULT false, plano_pagamento_id integer DEFAULT 0, lancamento timestamp,
  atualizou_estoque boolean DEFAULT false, destino integer DEFAULT 0, em_uso boolean DEFAULT false, entrega timestamp, hora time,
  itens integer DEFAULT 0, n_os integer DEFAULT 0, nrocomum integer DEFAULT 0, pedido_original varchar(20) DEFAULT '', possui_cupom boolean DEFAULT false,
  possui_nota boolean DEFAULT false, status boolean DEFAULT true, tipo integer DEFAULT 0, total_pedido numeric(15,2) DEFAULT 0,
  transferencia integer DEFAULT 0, transporte_id integer DEFAULT 0, vendedor integer DEFAULT 0, observacao text DEFAULT '', valor_troco numeric(15,2) DEFAULT 0);
CREATE TABLE pedido_item (record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL, pedido integer NOT NULL, uso integer DEFAULT 1, item integer,
  codigo varchar(30), produto text, produto_id integer DEFAULT 0, estoque_id integer, unitario double precision DEFAULT 0, quantidade double precision DEFAULT 0,
  unidade varchar(10), unidade_nro integer, tipo_produto integer, tipo integer DEFAULT 0, tabela integer DEFAULT 1, status boolean DEFAULT true,
  atualizou_estoque boolean DEFAULT false, centro_custo integer DEFAULT 0, cfo varchar(10) DEFAULT '', cofins numeric DEFAULT 0,
  pis numeric DEFAULT 0, ipi numeric(15,2) DEFAULT 0, conta_despesa integer DEFAULT 0, custo boolean DEFAULT false,
  desconto numeric(15,2) DEFAULT 0, despesa numeric(15,2) DEFAULT 0, grade integer DEFAULT 0, imp_vii numeric(15,2) DEFAULT 0,
  lotes varchar(60) DEFAULT '', marca varchar(60) DEFAULT '', n_os integer DEFAULT 0, observacao text DEFAULT '', operacao boolean DEFAULT false,
  teto numeric(15,2) DEFAULT 0,
  -- frete, seguro e outras despesas do item em double precision, como a nota da NFC-e (Nt_08_00) os lê
  frete double precision DEFAULT 0, seguro double precision DEFAULT 0, outras_despesas double precision DEFAULT 0,
  icms_percentual numeric(7,4) DEFAULT 0, impostos text DEFAULT '');
CREATE TABLE corrente (record_id serial PRIMARY KEY, empresa_id integer NOT NULL, historico_id integer, valor numeric DEFAULT 0, data timestamp,
  status boolean DEFAULT true, complemento varchar(255) DEFAULT '', caixa_id integer DEFAULT 0, auxiliar_conta bigint DEFAULT 0, diversos_id integer DEFAULT 0,
  auxiliar_centrocusto integer DEFAULT 0, historico varchar(100) DEFAULT '', hora varchar(8) DEFAULT '', nome_conta varchar(60) DEFAULT '', lancamento timestamp,
  numero integer DEFAULT 0, tipo integer DEFAULT 0, numero_banco integer DEFAULT 0, cartao integer DEFAULT 0, operacao integer DEFAULT 0,
  convenio_id integer DEFAULT 0, pedido integer DEFAULT 0, contra boolean DEFAULT false, situacao boolean DEFAULT true, titulo integer DEFAULT 0,
  baixa integer DEFAULT 0, nrocomum integer DEFAULT 0, nota integer DEFAULT 0, uso integer DEFAULT 0, modelo_nota integer DEFAULT 0);
CREATE TABLE titulos (record_id serial PRIMARY KEY, empresa_id integer NOT NULL, origem integer, vencimento date, saldo numeric DEFAULT 0,
  comissao numeric DEFAULT 0, valor numeric DEFAULT 0, situacao boolean DEFAULT true, baixas integer DEFAULT 0,
  complemento varchar(255) DEFAULT '', nrocomum integer, titulo integer, posicao boolean DEFAULT true, sispag boolean DEFAULT false,
  sequencia_duplicata integer DEFAULT 0, pedido integer DEFAULT 0, nota integer DEFAULT 0, uso integer DEFAULT 0, modelo_nota integer DEFAULT 0, parcela integer DEFAULT 1);
CREATE TABLE planos_condicoes (record_id serial PRIMARY KEY, plano_id integer NOT NULL, dias integer NOT NULL);
-- Pesquisas e diálogos comuns (Re_05_00, Ge_74_00, Ns_04_10, Fn_02_00, Ge_97_00).
CREATE TABLE cfo (
  record_id serial PRIMARY KEY,
  codigo varchar(4) NOT NULL,
  descricao text DEFAULT '',
  abreviado varchar(60) DEFAULT ''
);
CREATE TABLE planos (record_id serial PRIMARY KEY, descricao varchar(60) DEFAULT '');
CREATE TABLE mensagens_prontas (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  descricao text DEFAULT ''
);
-- Regras de tributação e formação de preço (Ge_79_50; as colunas que as regras leem). Listas
-- de CFOP, NCM e estados separadas por "|".
CREATE TABLE regras (
  empresa_id integer NOT NULL,
  numero integer NOT NULL,
  cst_icms_origem varchar(1) DEFAULT '0',
  cst_icms varchar(3) DEFAULT '',
  cst_ipi varchar(2) DEFAULT '',
  cst_pis varchar(2) DEFAULT '',
  cst_cofins varchar(2) DEFAULT '',
  icms numeric(7,4) DEFAULT 0,
  redBaseICMS numeric(7,4) DEFAULT 0,
  MVA numeric(7,4) DEFAULT 0,
  aliqInterna numeric(7,4) DEFAULT 0,
  ipi numeric(7,4) DEFAULT 0,
  pis numeric(7,4) DEFAULT 0,
  cofins numeric(7,4) DEFAULT 0,
  CFOP_incluir text DEFAULT '',
  CFOP_excluir text DEFAULT '',
  NCM_incluir text DEFAULT '',
  NCM_excluir text DEFAULT '',
  estados text DEFAULT '',
  cenq varchar(3) DEFAULT '',
  mensagem text DEFAULT '',
  icms_base_ipi boolean DEFAULT false,
  frete_icms boolean DEFAULT false, seguro_icms boolean DEFAULT false, outras_icms boolean DEFAULT false,
  frete_ipi boolean DEFAULT false, seguro_ipi boolean DEFAULT false, outras_ipi boolean DEFAULT false,
  frete_pis boolean DEFAULT false, seguro_pis boolean DEFAULT false, outras_pis boolean DEFAULT false,
  frete_cofins boolean DEFAULT false, seguro_cofins boolean DEFAULT false, outras_cofins boolean DEFAULT false,
  PRIMARY KEY (empresa_id, numero)
);

-- Central de NF-e (Ge_81_00) e nota_eletronica: arquivo dos XML (situacao 8 autorizada, 25 CC-e,
-- 26 cancelada, 27 sem protocolo) e a versão do XML.
CREATE TABLE atividade_economica (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  nota integer,
  xml text,
  xml_cancelado text,
  situacao integer,
  email boolean DEFAULT false,
  cliente_id integer,
  data_emissao timestamp,
  data_hora_autorizacao timestamp,
  total numeric(15,2),
  pedido integer,
  uso integer,
  modelo_nota integer,
  mensagem text
);
-- Configurações e registros por documento (tipo_nota/numero): a configuração fiscal de Nt_03_00 (NF-e 21/52,
-- NFC-e 22/53, SAT 10/50) guarda em descricao o XML que monta_nfe.CarregarConfiguracoes lê; MDF-e: tipo_nota 11
-- (numero 51) a configuração e 12 os manifestos.
CREATE TABLE nota_calculos (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  tipo_nota integer NOT NULL,
  nome_calculo text DEFAULT '',
  ativo boolean DEFAULT true,
  percentual numeric(15,4) DEFAULT 0,
  numero integer DEFAULT 0,
  selecionado boolean DEFAULT false,
  descricao text DEFAULT ''
);

-- Contrapartidas dos lançamentos da conta corrente (CT-e Simplificado, Cp_06_00).
CREATE TABLE contrapartida (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  conta integer,
  nrocomum integer,
  contra integer
);

-- Classificações tributárias do IBS/CBS (cClassTrib): reduções e indicadores que o item da nota lê (Cp_01_40).
CREATE TABLE reducao_base (
  record_id serial PRIMARY KEY,
  codigo varchar(6) NOT NULL,
  pred_ibs numeric DEFAULT 0,
  pred_cbs numeric DEFAULT 0,
  ind_redutorbc integer DEFAULT 0,
  ind_trib_regular integer DEFAULT 0,
  ind_credito_presumido integer DEFAULT 0,
  ind_mono integer DEFAULT 0,
  ind_mono_reten integer DEFAULT 0,
  ind_mono_ret integer DEFAULT 0,
  ind_mono_dif integer DEFAULT 0,
  ind_gestornocred integer DEFAULT 0
);

-- NFS-e de entrada (Ns_05_00, Ns_05_02) e nacional (Ns_06_00): rateio por centro de custo (os itens
-- das notas e as contrapartidas estão acima).
CREATE TABLE centro_custo (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  auxiliar integer,
  grupo integer DEFAULT 0,
  sequencia integer DEFAULT 0,
  filho integer DEFAULT 0,
  descricao varchar(100) NOT NULL DEFAULT '',
  situacao integer DEFAULT 0
);

CREATE TABLE centro_custo_m (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  auxiliar bigint,
  auxiliar_c bigint,
  valor double precision,
  data date,
  nrocomum integer DEFAULT 0,
  tipo integer DEFAULT 0,
  id_pedido integer,
  quantidade numeric,
  pedido integer,
  nota integer,
  uso integer,
  modelo_nota integer,
  id_seq integer,
  item_pedido integer,
  situacao boolean
);

-- NFS-e municipal (Ns_04_00, Ns_04_20, Ns_03_00): RPS, financeiro e configuração
CREATE TABLE plano (record_id serial PRIMARY KEY, empresa_id integer NOT NULL, descricao varchar(60) DEFAULT '');

CREATE TABLE contatitulos (record_id serial PRIMARY KEY, empresa integer NOT NULL, conta integer, titulos integer, tipo integer);

CREATE TABLE unidade (record_id serial PRIMARY KEY, abreviado varchar(10) DEFAULT '');

CREATE TABLE estoque_venda (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  codigo varchar(30) NOT NULL,
  tabela integer DEFAULT 1,
  valor numeric(15,4) DEFAULT 0
);

-- Mensagens: por CFOP (tipo 2, numero = CFOP) e dados extras de cada nota emitida pela tela de pedidos (tipo 1,
-- numero = nota, uma linha por sequencia, campos separados por ";"; as gravadas para um pedido antes da nota têm numero 0).
CREATE TABLE mensagens (record_id serial PRIMARY KEY, empresa_id integer NOT NULL, tipo integer, descricao text DEFAULT '',
  numero bigint DEFAULT 0, sequencia integer DEFAULT 0, modelo_nota integer DEFAULT 0, pedido integer DEFAULT 0);

CREATE TABLE classificacao_fiscal (
  record_id serial PRIMARY KEY,
  empresa_id integer NOT NULL,
  uf varchar(2) DEFAULT '',
  cf varchar(2) DEFAULT '',
  codigo varchar(20) DEFAULT '',
  percentual numeric(15,4) DEFAULT 0,
  aliq_estadual numeric(15,4) DEFAULT 0,
  aliq_municipal numeric(15,4) DEFAULT 0,
  aliqImp numeric(15,4) DEFAULT 0,
  chave varchar(20) DEFAULT ''
);
