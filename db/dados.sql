-- Dados de uma instalação nova: a empresa (um registro de diversos), o usuário e seus menus.
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (1, 'EMPRESA TESTE LTDA', '11222333000181');
SELECT setval('diversos_record_id_seq', 100);
INSERT INTO empresa_senhas (empresa_id, usuario, senha, tipo) VALUES (1, 'ADMIN', 'ADMIN', 2);
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ge_84_00', 0, 'Relatórios de NF-e'),
  (1, 'ADMIN', 'Ge_79_50', 0, 'Formação de preço e regras de tributação');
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
-- Casas decimais do preço unitário (parâmetro 29).
INSERT INTO empresa_parametro (empresa_id, item, campo_valor)
  SELECT 1, 29, 2 WHERE NOT EXISTS (SELECT 1 FROM empresa_parametro WHERE empresa_id = 1 AND item = 29);
-- Duas regras de tributação (Ge_79_50): venda tributada normal e venda com substituição tributária.
INSERT INTO regras (empresa_id, numero, cst_icms_origem, cst_icms, cst_ipi, cst_pis, cst_cofins, icms, redBaseICMS, MVA, aliqInterna,
    ipi, pis, cofins, CFOP_incluir, CFOP_excluir, NCM_incluir, NCM_excluir, estados, cenq, mensagem,
    icms_base_ipi, frete_icms, seguro_icms, outras_icms, frete_ipi, frete_pis, frete_cofins) VALUES
  (1, 1, '0', '00', '50', '01', '01', 18, 0, 0, 0, 5, 1.65, 7.6, '5102|6102', '', '', '', '', '999', '',
    true, true, false, false, true, true, true),
  (1, 2, '0', '10', '53', '04', '04', 12, 0, 40, 18, 0, 0, 0, '5405|6404', '', '22030000|22021000', '', 'SP|MG', '999',
    'ICMS retido por substituição tributária', false, false, false, false, false, false, false);
-- CFOPs das regras de tributação que faltam acima.
INSERT INTO cfo (codigo, descricao, abreviado) VALUES
  ('5910', 'Remessa em bonificação, doação ou brinde', 'BONIFICACAO'),
  ('6404', 'Venda de mercadoria sujeita ao regime de substituição tributária, cujo imposto já tenha sido retido anteriormente', 'VENDA DE MERCADORIA ST');

-- NFS-e de entrada (Ns_05_00): menu, país/UF/cidades, endereço da empresa, plano de contas (caixa,
-- fornecedores, despesas grupo 3, impostos grupo 2), parâmetros 26, 66, 71, 121 (conta e favorecido de
-- cada imposto), 122 (gerais: cálculo manual; ISS retido; listar notas a importar; despesa padrão), um
-- fornecedor, os favorecidos dos impostos, um serviço no estoque, um pedido de compra fechado (uso 7)
-- e a árvore de centros de custo.
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ns_05_00', 0, 'Entrada de NFS-e');
INSERT INTO pais (record_id, nome) VALUES (31, 'BRASIL') ON CONFLICT DO NOTHING;
INSERT INTO estados (record_id, uf, pais_id) VALUES (35, 'SP', 31) ON CONFLICT DO NOTHING;
INSERT INTO cidades (record_id, estado_id, nome_cidade, codigo_municipio) VALUES
  (3548906, 35, 'SAO CARLOS', 3548906), (3503208, 35, 'ARARAQUARA', 3503208) ON CONFLICT DO NOTHING;
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (1, 1, '13560-000', 'RUA EPISCOPAL', '100', 'CENTRO', 'SAO CARLOS', 'SP');
INSERT INTO contas (empresa_id, auxiliar, descricao, grupo, situacao) VALUES
  (1, 1001, 'CAIXA', 1, 3), (1, 1002, 'FORNECEDORES', 2, 3),
  (1, 3001, 'SERVICOS DE TERCEIROS', 3, 3), (1, 3002, 'MANUTENCAO E REPAROS', 3, 3),
  (1, 2101, 'ISS A RECOLHER', 2, 3), (1, 2102, 'IRRF A RECOLHER', 2, 3), (1, 2103, 'INSS A RECOLHER', 2, 3),
  (1, 2104, 'PIS/COFINS/CSLL A RECOLHER', 2, 3);
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES
  (501, 'ALFA MANUTENCAO INDUSTRIAL LTDA', '45678901000155'),
  (502, 'PREFEITURA MUNICIPAL DE SAO CARLOS', '45358249000101'),
  (503, 'RECEITA FEDERAL DO BRASIL', '00394460000141');
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (501, 1, '14801-000', 'AVENIDA BRASIL', '250', 'VILA XAVIER', 'ARARAQUARA', 'SP'),
  (502, 1, '13560-000', 'RUA EPISCOPAL', '1575', 'CENTRO', 'SAO CARLOS', 'SP'),
  (503, 1, '13560-000', 'RUA SAO JOAQUIM', '500', 'CENTRO', 'SAO CARLOS', 'SP');
INSERT INTO diversos_juridica (empresa_id, inscricao_municipal, tipo_empresa) VALUES (501, '12345', 1);
INSERT INTO empresa_clientes (empresa_id, cliente_id, tipo_cadastro) VALUES (1, 501, 2), (1, 502, 2), (1, 503, 2);
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string) VALUES
  (1, 26, 1001, ''), (1, 66, 1002, ''), (1, 71, 0, ''),
  (1, 121, 0, 'ISS;2101;502|INSS;2103;503|IRRF;2102;503|CSLL;2104;503|PIS;2104;503|COFINS;2104;503|IBS UF;0;0|IBS MUN;0;0|CBS;0;0'),
  (1, 122, 0, 'False;NÃO;True;3001');
INSERT INTO estoque (empresa_id, codigo, nome, tipo, unidade, codigo_servico) VALUES
  (1, 'SRV001', 'SERVICO DE MANUTENCAO', 3, 1, '1401');
INSERT INTO pedido (empresa_id, pedido, uso, situacao, cliente_id, emissao) VALUES
  (1, 700, 7, true, 501, '2024-03-01');
INSERT INTO pedido_item (empresa_id, uso, pedido, codigo, produto, unitario, quantidade, pis, cofins) VALUES
  (1, 7, 700, 'SRV001', 'MANUTENCAO PREVENTIVA DA LINHA 2', 1500, 1, 0.65, 3);
INSERT INTO centro_custo (record_id, empresa_id, auxiliar, grupo, sequencia, filho, descricao) VALUES
  (1, 1, 1, 0, 1, 0, 'PRESIDENCIA'), (2, 1, 2, 1, 1, 1, 'ADMINISTRATIVO'),
  (3, 1, 3, 1, 2, 1, 'PRODUCAO'), (4, 1, 4, 2, 1, 3, 'MANUTENCAO');
SELECT setval('centro_custo_record_id_seq', 100);
