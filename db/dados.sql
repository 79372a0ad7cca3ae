-- Dados de uma instalação nova: a empresa (um registro de diversos), o usuário e seus menus.
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (1, 'EMPRESA TESTE LTDA', '11222333000181');
SELECT setval('diversos_record_id_seq', 100);
INSERT INTO empresa_senhas (empresa_id, usuario, senha, tipo) VALUES (1, 'ADMIN', 'ADMIN', 2);
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ge_84_00', 0, 'Relatórios de NF-e'),
  (1, 'ADMIN', 'Nt_03_00', 1, 'Configurações fiscais NF-e'),
  (1, 'ADMIN', 'Ge_79_50', 0, 'Formação de preço e regras de tributação'),
  (1, 'ADMIN', 'Ge_81_00', 0, 'Central de NF-e'),
  (1, 'ADMIN', 'Md_01_00', 0, 'Manifesto eletrônico (MDF-e)');
INSERT INTO tabelasitens (tabela_id, item, descricao) VALUES
  (25, 1, 'DINHEIRO'), (25, 2, 'CHEQUE'), (25, 3, 'CARTAO DE CREDITO'), (25, 4, 'BOLETO');
-- Endereço (SP) e dados jurídicos da empresa; parâmetros que a central de NF-e lê: 12 e 26 (status false
-- ligam a cópia para a contabilidade e o arquivo dos XML), 46 último lote, 47 ambiente (1 = homologação),
-- 112 (status false: empresa sem caixa); o 58 (e-mail) vem abaixo.
INSERT INTO pais (record_id, nome) VALUES (31, 'BRASIL');
INSERT INTO estados (record_id, uf, pais_id) VALUES (26, 'SP', 31), (13, 'MG', 31);
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual, nome_fantasia, tipo_empresa) VALUES (1, '110042490114', 'EMPRESA TESTE', 1);
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (1, 1, '01001-000', 'PRACA DA SE', '100', 'SE', 'SAO PAULO', 'SP');
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string, status) VALUES
  (1, 12, 0, '', false), (1, 26, 0, '', false), (1, 46, 0, '', false), (1, 47, 1, '', false),
  (1, 112, 0, '', false);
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
-- Modelos de equipamento SAT (mensagens tipo 21: "modelo|biblioteca"), para a configuração do SAT e da impressora da NFC-e.
INSERT INTO mensagens (empresa_id, tipo, numero, descricao) VALUES
  (1, '21', 1, 'SAT GENERICO|sat.dll'),
  (1, '21', 2, 'SAT ELGIN SMART|dllsat.dll');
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
-- Configuração fiscal inicial da NF-e (21/52) e da NFC-e (22/53), no formato que a tela Nt_03_00 grava.
INSERT INTO nota_calculos (empresa_id, tipo_nota, nome_calculo, ativo, percentual, numero, selecionado, descricao) VALUES
  (1, 21, 'CONFIG_NFE', true, 0, 52, true, '<configuracoes><parametros><Tipo_regime>3</Tipo_regime><Serie_nota>1</Serie_nota><Serie_nfce>1</Serie_nfce><Cfop_padrao>5102</Cfop_padrao><Calcula_ICMS>1</Calcula_ICMS><Calcula_IPI>1</Calcula_IPI><CalculaPIS>1</CalculaPIS><CalculaCOFINS>1</CalculaCOFINS><Monitoracao>True</Monitoracao><Tipo_endereco_padrao>COMERCIAL</Tipo_endereco_padrao></parametros></configuracoes>'),
  (1, 22, 'CONFIG_NFCE', true, 0, 53, true, '<configuracoes><parametros><Tipo_regime>3</Tipo_regime><Serie_nota>1</Serie_nota><Serie_nfce>1</Serie_nfce><Cfop_padrao>5102</Cfop_padrao><Calcula_ICMS>1</Calcula_ICMS><CalculaPIS>1</CalculaPIS><CalculaCOFINS>1</CalculaCOFINS><Monitoracao>True</Monitoracao><VersaoQrcode>2</VersaoQrcode></parametros></configuracoes>');

-- MDF-e: o módulo não contratado (homologação), sequência (1), logotipo (48), um proprietário de veículo,
-- um condutor, duas NF-e da empresa e cidades de SP e MG.
INSERT INTO cidades (estado_id, nome_cidade, codigo_municipio) VALUES
  (26, 'SAO PAULO', 3550308), (26, 'Campinas', 3509502), (26, 'Santos', 3548500),
  (13, 'Belo Horizonte', 3106200), (13, 'Uberlândia', 3170206), (13, 'Juiz de Fora', 3136702);
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES
  (301, 'TRANSPORTADORA PROPRIETARIA LTDA', '11444777000161'), (302, 'JOAO DA SILVA', '52998224725');
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (301, 1, '13010000', 'RUA DAS TRANSPORTADORAS', '50', 'CENTRO', 'Campinas', 'SP'),
  (302, 1, '30110000', 'RUA DOS MOTORISTAS', '10', 'CENTRO', 'Belo Horizonte', 'MG');
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual) VALUES (301, '244555666777');
INSERT INTO empresa_clientes (empresa_id, cliente_id, contratado, tipo_cadastro) VALUES (1, 1, false, NULL), (1, 301, false, 3), (1, 302, false, 3);
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string) VALUES (1, 1, 0, ''), (1, 48, 0, '');
INSERT INTO nota (empresa_id, nota, modelo_nota, uso, data_emissao, nfe_chave_acesso, protocolo_nfe, total, peso_bruto) VALUES
  (1, 1001, 9, 6, '2024-01-15', '35240111222333000181550010000010011079269196', '135240000001001', 1500.00, 120.500),
  (1, 1002, 9, 6, '2024-01-15', '35240111222333000181550010000010021079348387', '135240000001002', 2500.00, 310.000);
