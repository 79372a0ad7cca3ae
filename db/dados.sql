-- Dados de uma instalação nova: a empresa (um registro de diversos), o usuário e seus menus.
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (1, 'EMPRESA TESTE LTDA', '11222333000181');
SELECT setval('diversos_record_id_seq', 100);
INSERT INTO empresa_senhas (empresa_id, usuario, senha, tipo) VALUES (1, 'ADMIN', 'ADMIN', 2);
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ge_84_00', 0, 'Relatórios de NF-e');
INSERT INTO tabelasitens (tabela_id, item, descricao) VALUES
  (25, 1, 'DINHEIRO'), (25, 2, 'CHEQUE'), (25, 3, 'CARTAO DE CREDITO'), (25, 4, 'BOLETO');
-- Regimes tributários (tabela 9) e os CFOPs mais usados, para as pesquisas de cadastro e de CFOP.
INSERT INTO tabelasitens (tabela_id, item, descricao) VALUES
  (9, 1, 'NORMAL'), (9, 2, 'EPP'), (9, 3, 'MICRO'), (9, 4, 'SIMPLES NACIONAL');
INSERT INTO cfo (codigo, descricao, abreviado) VALUES
  ('5101', 'Venda de produção do estabelecimento', 'VENDA DE PRODUCAO'),
  ('5102', 'Venda de mercadoria adquirida ou recebida de terceiros', 'VENDA DE MERCADORIA'),
  ('5405', 'Venda de mercadoria adquirida ou recebida de terceiros em operação com mercadoria sujeita ao regime de substituição tributária, na condição de contribuinte substituído', 'VENDA DE MERCADORIA ST'),
  ('5933', 'Prestação de serviço tributado pelo ISSQN', 'PRESTACAO DE SERVICO'),
  ('5949', 'Outra saída de mercadoria ou prestação de serviço não especificado', 'OUTRA SAIDA'),
  ('6101', 'Venda de produção do estabelecimento', 'VENDA DE PRODUCAO'),
  ('6102', 'Venda de mercadoria adquirida ou recebida de terceiros', 'VENDA DE MERCADORIA'),
  ('6949', 'Outra saída de mercadoria ou prestação de serviço não especificado', 'OUTRA SAIDA');
-- Item 58: servidor de e-mail "smtp|porta|ssl|usuário|senha", o receptor de SMTP do servidor substituto.
INSERT INTO empresa_parametro (empresa_id, item, campo_string) VALUES
  (1, 58, '127.0.0.1|2525|false|nfe@empresateste.com.br|senha');

-- NFS-e municipal (Ns_04_00): cidade da empresa (GINFES, gerador 1), tomador, vendedor, serviços,
-- contas, parâmetros que a tela exige e a configuração da NFS-e
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ns_04_00', 0, 'Emissão de NFS-e'),
  (1, 'ADMIN', 'Ns_03_00', 0, 'Relatório de NFS-e');
INSERT INTO tabelasitens (tabela_id, item, descricao) VALUES (25, 5, 'CREDIARIO'), (25, 6, 'BOLETOS BANCARIOS');
INSERT INTO pais (record_id, nome) VALUES (31, 'BRASIL');
INSERT INTO estados (uf, pais_id) VALUES ('SP', 31);
INSERT INTO cidades (estado_id, nome_cidade, codigo_municipio, sistema_nfse)
  SELECT record_id, 'RIBEIRAO PRETO', 3543402, 1 FROM estados WHERE uf = 'SP'
  UNION ALL SELECT record_id, 'SAO PAULO', 3550308, 0 FROM estados WHERE uf = 'SP';
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (1, 1, '14010000', 'RUA GENERAL OSORIO', '100', 'CENTRO', 'RIBEIRAO PRETO', 'SP');
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual, inscricao_municipal, cnae_fiscal, tipo_empresa) VALUES
  (1, '582000000111', '123456', '6209100', 1);
INSERT INTO diversos_contatos (empresa_id, tipo, local, descricao) VALUES (1, 1, 1, '1632221000'), (1, 3, 1, 'fiscal@empresateste.com.br');
-- tomador (401) e vendedor (402)
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (401, 'SERVICOS ALFA LTDA', '34028316000103'), (402, 'VENDEDOR PADRAO', '52998224725');
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (401, 1, '01310100', 'AVENIDA PAULISTA', '1000', 'BELA VISTA', 'SAO PAULO', 'SP'),
  (402, 1, '14010000', 'RUA GENERAL OSORIO', '200', 'CENTRO', 'RIBEIRAO PRETO', 'SP');
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual, inscricao_municipal, tipo_empresa) VALUES (401, 'ISENTO', '9876543', 1);
INSERT INTO diversos_contatos (empresa_id, tipo, local, descricao) VALUES (401, 1, 1, '1133334444'), (401, 3, 1, 'financeiro@alfa.com.br');
INSERT INTO empresa_clientes (empresa_id, cliente_id, plano_pagamento, tipo_cadastro) VALUES (1, 401, 0, 1), (1, 402, 0, 4);
-- serviços (itens 1.01 e 1.07 da lista da LC 116)
INSERT INTO codigo_servico (tipo, codigo, descricao) VALUES
  (1, '101', 'Analise e desenvolvimento de sistemas'), (1, '107', 'Suporte tecnico em informatica');
INSERT INTO unidade (record_id, abreviado) VALUES (1, 'UN');
INSERT INTO estoque (empresa_id, codigo, nome, tipo, nbs, codigo_servico, unidade) VALUES
  (1, 'SRV001', 'SUPORTE TECNICO EM INFORMATICA', 3, '115013000', '107', 1),
  (1, 'SRV002', 'DESENVOLVIMENTO DE SISTEMAS', 3, '115021000', '101', 1);
INSERT INTO estoque_venda (empresa_id, codigo, tabela, valor) VALUES (1, 'SRV001', 1, 200), (1, 'SRV002', 1, 600);
-- plano de contas: caixa (26), clientes a receber (40) e receita de NFS-e (71)
INSERT INTO plano (empresa_id, descricao) VALUES (1, 'PLANO CONTAS');
INSERT INTO contas (empresa_id, auxiliar, descricao, tipo, situacao, grupo) VALUES
  (1, 1001, 'CAIXA', 11, 3, 1), (1, 1101, 'CLIENTES A RECEBER', 11, 3, 1), (1, 5998, 'RECEITA C/ NFSE', 11, 3, 4);
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string, status) VALUES
  (1, 2, 0, '', false),        -- contas do financeiro específico dos impostos (vazio)
  (1, 5, 0, '', false),        -- sequência do pedido
  (1, 7, 0, '', true),         -- guarda o XML da NFS-e
  (1, 9, 402, '', false),      -- vendedor padrão
  (1, 19, 0, '', false),       -- sequência dos lançamentos
  (1, 26, 1001, '', false),    -- conta de baixa do caixa
  (1, 31, 0, '', false),       -- sequência dos títulos
  (1, 39, 0, '', false),       -- sequência do RPS
  (1, 40, 1101, '', false),    -- conta de débito das vendas
  (1, 48, 0, '', false),       -- logotipo
  (1, 50, 0, '', false),       -- sequência do lote de NFS-e
  (1, 52, 2, '', false),       -- ambiente da NFS-e: 2 = homologação
  (1, 54, 0, '', false),       -- sequência da nota fatura
  (1, 71, 5998, '', false),    -- conta da receita de NFS-e
  (1, 112, 0, '', false);      -- empresa sem controle de caixa
INSERT INTO nota_calculos (empresa_id, tipo_nota, nome_calculo, ativo, percentual, numero, selecionado, descricao) VALUES (1, 14, 'CONFIG_NFS', true, 0, 0, true,
'<?xml version="1.0" encoding="utf-16"?><configuracoes><parametros><tributacao>0</tributacao><operacao>0</operacao><incentivador>1</incentivador><tipo>0</tipo><servico>1</servico><issRetido>2</issRetido><opcaoSimples>1</opcaoSimples><serie>1</serie><codServico>SRV001</codServico><DescServico>SUPORTE TECNICO EM INFORMATICA</DescServico><id_servico>1</id_servico><nbs>115013000</nbs><ISS>5,00</ISS><IRRF>0,00</IRRF><INSS>0,00</INSS><PIS>0,65</PIS><COFINS>3,00</COFINS><CSLL>0,00</CSLL><DestacaISS>False</DestacaISS><NaoGerarFinanceiro>False</NaoGerarFinanceiro><ImprimeValorProduto>True</ImprimeValorProduto><ImprimeUnidadeQuantidade>False</ImprimeUnidadeQuantidade><textoPadrao /><financeiro_especifico>False</financeiro_especifico><NaoGerarPedido>False</NaoGerarPedido><reterIssValor>0,00</reterIssValor><nao_envia_email>False</nao_envia_email><remontaFinanceiro>False</remontaFinanceiro><exigibilidadeISS>0</exigibilidadeISS><enviaArqTxt>False</enviaArqTxt><loginSistema /><ImpostoAproximado>False</ImpostoAproximado><tls>False</tls><modotransmissao>False</modotransmissao><CidadePrestacao>False</CidadePrestacao><EmailContador /><ServicoAtividade>101 - Analise e desenvolvimento de sistemas#620150100#-1#-1|107 - Suporte tecnico em informatica#620910000#-1#-1</ServicoAtividade><CondicoesImpostos><condicao>IRRF#&gt;#666,66#-#0,00#1,50#-#Pessoa Jurídica#1#-</condicao></CondicoesImpostos><ServicosEspecificos /></parametros></configuracoes>');
