-- Dados de uma instalação nova: a empresa (um registro de diversos), o usuário e seus menus.
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (1, 'EMPRESA TESTE LTDA', '11222333000181');
SELECT setval('diversos_record_id_seq', 100);
INSERT INTO empresa_senhas (empresa_id, usuario) VALUES (1, 'ADMIN');
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ge_84_00', 0, 'Relatórios de NF-e');
INSERT INTO tabelasitens (tabela_id, item, descricao) VALUES
  (25, 1, 'DINHEIRO'), (25, 2, 'CHEQUE'), (25, 3, 'CARTAO DE CREDITO'), (25, 4, 'BOLETO');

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
INSERT INTO tabelasitens (tabela_id, item, descricao) VALUES
  (9, 1, 'NORMAL'), (9, 4, 'SIMPLES NACIONAL');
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
INSERT INTO estoque (empresa_id, codigo, produto, unidade, codigo_servico) VALUES
  (1, 'SRV001', 'SERVICO DE MANUTENCAO', 1, '1401');
INSERT INTO pedido (empresa_id, pedido, uso, situacao, cliente_id, emissao) VALUES
  (1, 700, 7, true, 501, '2024-03-01');
INSERT INTO pedido_item (empresa_id, uso, pedido, codigo, produto, unitario, quantidade, pis, cofins) VALUES
  (1, 7, 700, 'SRV001', 'MANUTENCAO PREVENTIVA DA LINHA 2', 1500, 1, 0.65, 3);
INSERT INTO centro_custo (record_id, empresa_id, auxiliar, grupo, sequencia, filho, descricao) VALUES
  (1, 1, 1, 0, 1, 0, 'PRESIDENCIA'), (2, 1, 2, 1, 1, 1, 'ADMINISTRATIVO'),
  (3, 1, 3, 1, 2, 1, 'PRODUCAO'), (4, 1, 4, 2, 1, 3, 'MANUTENCAO');
SELECT setval('centro_custo_record_id_seq', 100);
