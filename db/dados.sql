-- Dados de uma instalação nova: a empresa (um registro de diversos), o usuário e seus menus.
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (1, 'EMPRESA TESTE LTDA', '11222333000181');
SELECT setval('diversos_record_id_seq', 100);
INSERT INTO empresa_senhas (empresa_id, usuario) VALUES (1, 'ADMIN');
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ge_84_00', 0, 'Relatórios de NF-e'),
  (1, 'ADMIN', 'Md_01_00', 0, 'Manifesto eletrônico (MDF-e)');
INSERT INTO tabelasitens (tabela_id, item, descricao) VALUES
  (25, 1, 'DINHEIRO'), (25, 2, 'CHEQUE'), (25, 3, 'CARTAO DE CREDITO'), (25, 4, 'BOLETO');

-- Item 58: servidor de e-mail "smtp|porta|ssl|usuário|senha", o receptor de SMTP do servidor substituto.
INSERT INTO empresa_parametro (empresa_id, item, campo_string) VALUES
  (1, 58, '127.0.0.1|2525|false|nfe@empresateste.com.br|senha');

-- MDF-e: endereço e IE da empresa, o módulo não contratado (homologação), sequência (1), logotipo (48), um
-- proprietário de veículo, um condutor, duas NF-e da empresa e cidades de SP e MG.
INSERT INTO pais (record_id, nome) VALUES (31, 'BRASIL');
INSERT INTO estados (record_id, uf, pais_id) VALUES (26, 'SP', 31), (13, 'MG', 31);
INSERT INTO cidades (estado_id, nome_cidade, codigo_municipio) VALUES
  (26, 'São Paulo', 3550308), (26, 'Campinas', 3509502), (26, 'Santos', 3548500),
  (13, 'Belo Horizonte', 3106200), (13, 'Uberlândia', 3170206), (13, 'Juiz de Fora', 3136702);
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES
  (301, 'TRANSPORTADORA PROPRIETARIA LTDA', '11444777000161'), (302, 'JOAO DA SILVA', '52998224725');
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (1, 1, '01310100', 'AVENIDA PAULISTA', '1000', 'BELA VISTA', 'São Paulo', 'SP'),
  (301, 1, '13010000', 'RUA DAS TRANSPORTADORAS', '50', 'CENTRO', 'Campinas', 'SP'),
  (302, 1, '30110000', 'RUA DOS MOTORISTAS', '10', 'CENTRO', 'Belo Horizonte', 'MG');
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual) VALUES (1, '111222333444'), (301, '244555666777');
INSERT INTO empresa_clientes (empresa_id, cliente_id, contratado, tipo_cadastro) VALUES (1, 1, false, NULL), (1, 301, false, 3), (1, 302, false, 3);
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string) VALUES (1, 1, 0, ''), (1, 48, 0, '');
INSERT INTO nota (empresa_id, nota, modelo_nota, uso, data_emissao, nfe_chave_acesso, protocolo_nfe, total, peso_bruto) VALUES
  (1, 1001, 9, 6, '2024-01-15', '35240111222333000181550010000010011079269196', '135240000001001', 1500.00, 120.500),
  (1, 1002, 9, 6, '2024-01-15', '35240111222333000181550010000010021079348387', '135240000001002', 2500.00, 310.000);
