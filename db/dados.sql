-- Dados de uma instalação nova: a empresa (um registro de diversos), o usuário e seus menus.
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (1, 'EMPRESA TESTE LTDA', '11222333000181');
SELECT setval('diversos_record_id_seq', 100);
INSERT INTO empresa_senhas (empresa_id, usuario) VALUES (1, 'ADMIN');
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ge_84_00', 0, 'Relatórios de NF-e');
INSERT INTO tabelasitens (tabela_id, item, descricao) VALUES
  (25, 1, 'DINHEIRO'), (25, 2, 'CHEQUE'), (25, 3, 'CARTAO DE CREDITO'), (25, 4, 'BOLETO');
-- Item 58: servidor de e-mail "smtp|porta|ssl|usuário|senha", o receptor de SMTP do servidor substituto.
INSERT INTO empresa_parametro (empresa_id, item, campo_string) VALUES
  (1, 58, '127.0.0.1|2525|false|nfe@empresateste.com.br|senha');

-- NFS-e nacional (Ns_06_00): endereço e inscrição municipal da empresa, cidades, contas, parâmetros,
-- vendedor, tomadores e serviços com código de tributação nacional e NBS.
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES (1, 'ADMIN', 'Ns_06_00', 0, 'NFS-e Nacional');
INSERT INTO pais (record_id, nome) VALUES (31, 'BRASIL');
INSERT INTO estados (record_id, uf, pais_id) VALUES (16, 'PR', 31), (25, 'SP', 31);
INSERT INTO cidades (estado_id, nome_cidade, codigo_municipio) VALUES (16, 'CURITIBA', 4106902), (16, 'LONDRINA', 4113700), (25, 'SAO PAULO', 3550308);
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, complemento, bairro, cidade, estado) VALUES
  (1, 1, '80010000', 'RUA XV DE NOVEMBRO', '100', 'SALA 1', 'CENTRO', 'CURITIBA', 'PR');
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual, inscricao_municipal, tipo_empresa) VALUES (1, '1234567890', '0102030405', 3);
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES
  (11, 'CLIENTE SERVICOS LTDA', '45723174000110'), (12, 'VENDEDOR PADRAO', '12345678909'),
  (13, 'JOSE DA SILVA', '98765432100'), (14, 'TOMADOR SEM DOCUMENTO', '');
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, complemento, bairro, cidade, estado) VALUES
  (11, 1, '01001000', 'PRACA DA SE', '50', '', 'SE', 'SAO PAULO', 'SP'),
  (12, 1, '80010000', 'RUA XV DE NOVEMBRO', '200', '', 'CENTRO', 'CURITIBA', 'PR'),
  (13, 1, '86010000', 'AVENIDA PARANA', '10', '', 'CENTRO', 'LONDRINA', 'PR'),
  (14, 1, '80010000', 'RUA XV DE NOVEMBRO', '300', '', 'CENTRO', 'CURITIBA', 'PR');
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual, inscricao_municipal, tipo_empresa) VALUES
  (11, '', '998877', 3), (13, '', '', 1), (14, '', '', 1);
INSERT INTO diversos_contatos (empresa_id, tipo, local, descricao) VALUES
  (1, 3, 1, 'empresa@teste.com.br'), (11, 1, 1, '1132104000'), (11, 3, 1, 'financeiro@clienteservicos.com.br'), (13, 3, 1, 'jose@exemplo.com.br');
INSERT INTO empresa_clientes (empresa_id, cliente_id, plano_pagamento, tipo_cadastro) VALUES
  (1, 11, 0, 1), (1, 12, 0, 4), (1, 13, 0, 1), (1, 14, 0, 1);
INSERT INTO plano (empresa_id, descricao) VALUES (1, 'PLANO CONTAS');
INSERT INTO contas (empresa_id, auxiliar, descricao) VALUES
  (1, 1001, 'CAIXA'), (1, 1102, 'CLIENTES A RECEBER'), (1, 1201, 'DUPLICATAS A RECEBER'), (1, 5998, 'RECEITA C/ NFSE');
INSERT INTO contatitulos (empresa, conta, titulos) VALUES (1, 1201, 5);
-- 52 = 2: homologação (produção restrita); 105: último DPS
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string, status) VALUES
  (1, 2, 0, '', false), (1, 5, 0, '', false), (1, 7, 0, '', true), (1, 19, 0, '', false), (1, 26, 1001, '', false),
  (1, 31, 0, '', false), (1, 39, 0, '', false), (1, 40, 1102, '', false), (1, 48, 0, '', false), (1, 50, 0, '', false),
  (1, 52, 2, '', false), (1, 54, 0, '', false), (1, 71, 5998, '', false), (1, 105, 0, '', false);
INSERT INTO unidade (record_id, abreviado) VALUES (3, 'UN'), (4, 'HR');
INSERT INTO estoque (empresa_id, codigo, nome, unidade, codigo_servico, tipo, nbs) VALUES
  (1, 'SRV001', 'DESENVOLVIMENTO DE SISTEMAS', 4, '101', 3, '115021000'),
  (1, 'SRV002', 'SUPORTE TECNICO EM INFORMATICA', 4, '107', 3, '115013000');
INSERT INTO estoque_venda (empresa_id, codigo, tabela, valor) VALUES (1, 'SRV001', 1, 150), (1, 'SRV002', 1, 80);
INSERT INTO codigo_servico (tipo, codigo, descricao) VALUES
  (1, '101', 'Análise e desenvolvimento de sistemas'), (1, '107', 'Suporte técnico em informática'),
  (2, '010101', 'Análise e desenvolvimento de sistemas'), (2, '010701', 'Suporte técnico em informática, inclusive instalação, configuração e manutenção de programas de computação e bancos de dados');
INSERT INTO classificacao_fiscal (empresa_id, uf, cf, codigo, percentual, aliq_estadual, aliq_municipal, chave) VALUES
  (1, 'PR', '2', '115021000', 13.45, 0, 2.00, 'IBPT'), (1, 'PR', '2', '115013000', 13.45, 0, 2.00, 'IBPT');
