-- Dados de uma instalação nova: a empresa (um registro de diversos), o usuário e seus menus.
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (1, 'EMPRESA TESTE LTDA', '11222333000181');
SELECT setval('diversos_record_id_seq', 100);
INSERT INTO empresa_senhas (empresa_id, usuario, senha, tipo) VALUES (1, 'ADMIN', 'ADMIN', 2);
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ge_84_00', 0, 'Relatórios de NF-e'),
  (1, 'ADMIN', 'Nt_03_00', 1, 'Configurações fiscais NF-e'),
  (1, 'ADMIN', 'Ge_79_50', 0, 'Formação de preço e regras de tributação'),
  (1, 'ADMIN', 'Ge_81_00', 0, 'Central de NF-e'),
  (1, 'ADMIN', 'Md_01_00', 0, 'Manifesto eletrônico (MDF-e)'),
  (1, 'ADMIN', 'Nt_08_00', 2, 'Emissão de NFC-e');
INSERT INTO tabelasitens (tabela_id, item, descricao) VALUES
  (25, 1, 'DINHEIRO'), (25, 2, 'CHEQUE'), (25, 3, 'CARTAO DE CREDITO'), (25, 4, 'BOLETO'), (25, 5, 'CREDIARIO');
-- Endereço (SP) e dados jurídicos da empresa; parâmetros que a central de NF-e lê: 12 e 26 (status false
-- ligam a cópia para a contabilidade e o arquivo dos XML), 46 último lote, 47 ambiente (1 = homologação),
-- 112 (status false: empresa sem caixa); o 58 (e-mail) vem abaixo.
INSERT INTO pais (record_id, nome) VALUES (31, 'BRASIL');
INSERT INTO estados (record_id, uf, pais_id) VALUES (26, 'SP', 31), (13, 'MG', 31);
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual, inscricao_municipal, nome_fantasia, tipo_empresa) VALUES (1, '110042490114', '0102030405', 'EMPRESA TESTE', 1);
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
-- Item 35: status true = não envia os impostos à contabilidade (Nt_03_00 mostra o inverso em "Enviar impostos à contabilidade").
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string, status) VALUES (1, 35, 0, '', true);
-- Modelos de equipamento SAT (mensagens tipo 21: "modelo|biblioteca"), para a configuração do SAT e da impressora da NFC-e.
INSERT INTO mensagens (empresa_id, tipo, numero, descricao) VALUES
  (1, '21', 1, 'SAT GENERICO|sat.dll'),
  (1, '21', 2, 'SAT ELGIN SMART|dllsat.dll');

-- NFS-e nacional (Ns_06_00): cidades do PR, vendedor, tomadores, serviços com NBS e os códigos de
-- tributação nacional (tipo 2; os itens da LC 116, o plano, a conta 5998 e os parâmetros 2 a 71 vêm
-- com a NFS-e municipal, abaixo; a inscrição municipal da empresa, com os dados jurídicos acima).
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES (1, 'ADMIN', 'Ns_06_00', 0, 'NFS-e Nacional');
INSERT INTO estados (record_id, uf, pais_id) VALUES (16, 'PR', 31);
INSERT INTO cidades (estado_id, nome_cidade, codigo_municipio) VALUES (16, 'CURITIBA', 4106902), (16, 'LONDRINA', 4113700);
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
INSERT INTO contatitulos (empresa, conta, titulos) VALUES (1, 1201, 5);
-- 105: último DPS (os demais parâmetros que a tela exige vêm com os da NFS-e municipal, abaixo)
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string, status) VALUES (1, 105, 0, '', false);
INSERT INTO unidade (record_id, abreviado) VALUES (3, 'UN'), (4, 'HR');
INSERT INTO estoque (empresa_id, codigo, nome, unidade, codigo_servico, tipo, nbs) VALUES
  (1, 'NFS001', 'DESENVOLVIMENTO DE SISTEMAS', 4, '101', 3, '115021000'),
  (1, 'NFS002', 'SUPORTE TECNICO EM INFORMATICA', 4, '107', 3, '115013000');
INSERT INTO estoque_venda (empresa_id, codigo, tabela, valor) VALUES (1, 'NFS001', 1, 150), (1, 'NFS002', 1, 80);
INSERT INTO codigo_servico (tipo, codigo, descricao) VALUES
  (2, '010101', 'Análise e desenvolvimento de sistemas'), (2, '010701', 'Suporte técnico em informática, inclusive instalação, configuração e manutenção de programas de computação e bancos de dados');
INSERT INTO classificacao_fiscal (empresa_id, uf, cf, codigo, percentual, aliq_estadual, aliq_municipal, chave) VALUES
  (1, 'SP', '2', '115021000', 13.45, 0, 2.00, 'IBPT'), (1, 'SP', '2', '115013000', 13.45, 0, 2.00, 'IBPT');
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
  (1, 22, 'CONFIG_NFCE', true, 0, 53, true, '<configuracoes><parametros><Tipo_regime>3</Tipo_regime><Serie_nota>1</Serie_nota><Serie_nfce>1</Serie_nfce><Cfop_padrao>5102</Cfop_padrao><Calcula_ICMS>1</Calcula_ICMS><CalculaPIS>1</CalculaPIS><CalculaCOFINS>1</CalculaCOFINS><Monitoracao>True</Monitoracao><VersaoQrcode>2</VersaoQrcode><CodigoSegurancaConsumidor>1|CSCHOMOLOGACAO0000000000000000000</CodigoSegurancaConsumidor><Email_contador>contador@escritorio.com.br</Email_contador></parametros></configuracoes>');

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
-- CT-e Simplificado (Cp_06_00): o menu; mais uma cidade de SP; contas do caixa (parâmetro 26) e do conhecimento; parâmetros
-- 110 (último CT-e), 19 e 31 (sequências dos lançamentos e títulos) e 115 (conta do conhecimento e,
-- separados por " | ", CFOP, série, RNTRC, modal, situação tributária, versão, orientação, tomador, produto
-- predominante, e-mail do contador, e-mail do CT-e, ambiente 2 = homologação, CNPJs autorizados); um tomador com
-- endereço em Campinas e duas NF-e da empresa (com o caixa da venda) para as entregas.
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES (1, 'ADMIN', 'Cp_06_00', 0, 'CT-e Simplificado');
INSERT INTO cidades (estado_id, nome_cidade, codigo_municipio)
  SELECT e.record_id, c.nome, c.codigo FROM estados e,
    (VALUES ('SAO CARLOS', 3548906)) AS c(nome, codigo)
  WHERE e.uf = 'SP';
INSERT INTO cfo (codigo, descricao, abreviado) VALUES
  ('5353', 'Prestação de serviço de transporte a estabelecimento comercial', 'PREST. SERV. TRANSPORTE'),
  ('6353', 'Prestação de serviço de transporte a estabelecimento comercial', 'PREST. SERV. TRANSPORTE');
INSERT INTO contas (empresa_id, auxiliar, descricao) VALUES
  (1, 1101, 'CAIXA'), (1, 1201, 'CLIENTES A RECEBER'), (1, 3101, 'RECEITA DE FRETES');
UPDATE empresa_parametro SET campo_valor = 1101 WHERE empresa_id = 1 AND item = 26;
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string) VALUES
  (1, 110, 0, ''), (1, 19, 0, ''), (1, 31, 0, ''),
  (1, 115, 3101, '5353 | 1 | 12345678 | 0 | 0 | 4.00 | 0 | 3 | CARGA GERAL |  | False | 2 | ');
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (221, 'TRANSPORTES CLIENTE LTDA', '33444555000181');
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (221, 1, '13010-000', 'RUA DOS CLIENTES', '200', 'CENTRO', 'Campinas', 'SP');
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual) VALUES (221, '244123456119');
INSERT INTO diversos_contatos (empresa_id, tipo, local, descricao) VALUES (221, 3, 1, 'financeiro@clientetransportes.com.br');
INSERT INTO empresa_clientes (empresa_id, cliente_id, plano_pagamento, tipo_cadastro) VALUES (1, 221, 0, 1);
INSERT INTO nota (empresa_id, nota, modelo_nota, uso, data_emissao, cliente_id, nfe_chave_acesso, protocolo_nfe, total) VALUES
  (1, 2001, 9, 6, '2025-01-15', 221, '35250111222333000181550010000020011079269192', '135250000002001', 1500.00),
  (1, 2002, 9, 6, '2025-01-15', 221, '35250111222333000181550010000020021134579248', '135250000002002', 2500.00);
INSERT INTO caixa_movimento (empresa_id, tipo, nota, modelo_nota, uso, vencimento, pedido, parcela, valor) VALUES
  (1, 1, 2001, 9, 6, '2025-01-15', 501, 1, 1500.00), (1, 1, 2002, 9, 6, '2025-01-15', 502, 1, 2500.00);
-- Classificações tributárias do IBS/CBS (Cp_01_40): tributação integral e uma com redução de 60%.
INSERT INTO reducao_base (codigo, pred_ibs, pred_cbs, ind_trib_regular, ind_credito_presumido, ind_gestornocred) VALUES
  ('000001', 0, 0, -1, -1, 0), ('200001', 60, 60, -1, -1, 1);

-- NFS-e municipal (Ns_04_00): a cidade da empresa (SAO PAULO, gerador 2 da própria prefeitura) e
-- RIBEIRAO PRETO (GINFES, gerador 1); inscrição municipal e CNAE da empresa; tomador, vendedor,
-- serviços, contas, os parâmetros que a tela exige e a configuração da NFS-e
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ns_04_00', 0, 'Emissão de NFS-e'),
  (1, 'ADMIN', 'Ns_03_00', 0, 'Relatório de NFS-e');
INSERT INTO tabelasitens (tabela_id, item, descricao) VALUES (25, 6, 'BOLETOS BANCARIOS');
UPDATE cidades SET sistema_nfse = 2 WHERE estado_id = 26 AND nome_cidade = 'SAO PAULO';
INSERT INTO cidades (estado_id, nome_cidade, codigo_municipio, sistema_nfse) VALUES (26, 'RIBEIRAO PRETO', 3543402, 1);
UPDATE diversos_juridica SET inscricao_municipal = '12345678', cnae_fiscal = '6209100' WHERE empresa_id = 1;
INSERT INTO diversos_contatos (empresa_id, tipo, local, descricao) VALUES (1, 1, 1, '1132221000'), (1, 3, 1, 'fiscal@empresateste.com.br');
-- tomador (401) e vendedor (402)
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (401, 'SERVICOS ALFA LTDA', '34028316000103'), (402, 'VENDEDOR PADRAO', '11144477735');
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (401, 1, '01310100', 'AVENIDA PAULISTA', '1000', 'BELA VISTA', 'SAO PAULO', 'SP'),
  (402, 1, '01001000', 'RUA DIREITA', '200', 'SE', 'SAO PAULO', 'SP');
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual, inscricao_municipal, tipo_empresa) VALUES (401, 'ISENTO', '98765432', 1);
INSERT INTO diversos_contatos (empresa_id, tipo, local, descricao) VALUES (401, 1, 1, '1133334444'), (401, 3, 1, 'financeiro@alfa.com.br');
INSERT INTO empresa_clientes (empresa_id, cliente_id, plano_pagamento, tipo_cadastro) VALUES (1, 401, 0, 1), (1, 402, 0, 4);
-- serviços (itens 1.01 e 1.07 da lista da LC 116)
INSERT INTO codigo_servico (tipo, codigo, descricao) VALUES
  (1, '101', 'Analise e desenvolvimento de sistemas'), (1, '107', 'Suporte tecnico em informatica');
INSERT INTO unidade (record_id, abreviado) VALUES (1, 'UN');
INSERT INTO estoque (empresa_id, codigo, nome, tipo, nbs, codigo_servico, unidade) VALUES
  (1, 'SRV107', 'SUPORTE TECNICO EM INFORMATICA', 3, '115013000', '107', 1),
  (1, 'SRV101', 'DESENVOLVIMENTO DE SISTEMAS', 3, '115021000', '101', 1);
INSERT INTO estoque_venda (empresa_id, codigo, tabela, valor) VALUES (1, 'SRV107', 1, 200), (1, 'SRV101', 1, 600);
-- contas: caixa (26) e clientes a receber (40) do plano acima; receita de NFS-e (71)
INSERT INTO plano (empresa_id, descricao) VALUES (1, 'PLANO CONTAS');
INSERT INTO contas (empresa_id, auxiliar, descricao, tipo, situacao, grupo) VALUES (1, 5998, 'RECEITA C/ NFSE', 11, 3, 4);
UPDATE empresa_parametro SET campo_valor = 1101 WHERE empresa_id = 1 AND item = 26;
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string, status) VALUES
  (1, 2, 0, '', false),        -- contas do financeiro específico dos impostos (vazio)
  (1, 5, 0, '', false),        -- sequência do pedido
  (1, 7, 0, '', true),         -- guarda o XML da NFS-e
  (1, 9, 402, '', false),      -- vendedor padrão
  (1, 39, 0, '', false),       -- sequência do RPS
  (1, 40, 1201, '', false),    -- conta de débito das vendas
  (1, 50, 0, '', false),       -- sequência do lote de NFS-e
  (1, 52, 2, '', false),       -- ambiente da NFS-e: 2 = homologação
  (1, 54, 0, '', false),       -- sequência da nota fatura
  (1, 71, 5998, '', false);    -- conta da receita de NFS-e
INSERT INTO nota_calculos (empresa_id, tipo_nota, nome_calculo, ativo, percentual, numero, selecionado, descricao) VALUES (1, 14, 'CONFIG_NFS', true, 0, 0, true,
'<?xml version="1.0" encoding="utf-16"?><configuracoes><parametros><tributacao>0</tributacao><operacao>0</operacao><incentivador>1</incentivador><tipo>0</tipo><servico>1</servico><issRetido>2</issRetido><opcaoSimples>1</opcaoSimples><serie>1</serie><codServico>SRV107</codServico><DescServico>SUPORTE TECNICO EM INFORMATICA</DescServico><id_servico>1</id_servico><nbs>115013000</nbs><ISS>5,00</ISS><IRRF>0,00</IRRF><INSS>0,00</INSS><PIS>0,65</PIS><COFINS>3,00</COFINS><CSLL>0,00</CSLL><DestacaISS>False</DestacaISS><NaoGerarFinanceiro>False</NaoGerarFinanceiro><ImprimeValorProduto>True</ImprimeValorProduto><ImprimeUnidadeQuantidade>False</ImprimeUnidadeQuantidade><textoPadrao /><financeiro_especifico>False</financeiro_especifico><NaoGerarPedido>False</NaoGerarPedido><reterIssValor>0,00</reterIssValor><nao_envia_email>False</nao_envia_email><remontaFinanceiro>False</remontaFinanceiro><exigibilidadeISS>0</exigibilidadeISS><enviaArqTxt>False</enviaArqTxt><loginSistema /><ImpostoAproximado>False</ImpostoAproximado><tls>False</tls><modotransmissao>False</modotransmissao><CidadePrestacao>False</CidadePrestacao><EmailContador /><ServicoAtividade>101 - Analise e desenvolvimento de sistemas#02800#-1#-1|107 - Suporte tecnico em informatica#02919#-1#-1</ServicoAtividade><CondicoesImpostos><condicao>IRRF#&gt;#666,66#-#0,00#1,50#-#Pessoa Jurídica#1#-</condicao></CondicoesImpostos><ServicosEspecificos /></parametros></configuracoes>');

-- NFS-e de entrada (Ns_05_00): menu, cidades, plano de contas (a conta caixa do parâmetro 26 vem acima;
-- fornecedores, despesas grupo 3, impostos grupo 2), parâmetros 66, 71 (a linha é a da NFS-e acima), 121 (conta e favorecido de
-- cada imposto), 122 (gerais: cálculo manual; ISS retido; listar notas a importar; despesa padrão), um
-- fornecedor, os favorecidos dos impostos, um serviço no estoque, um pedido de compra fechado (uso 7)
-- e a árvore de centros de custo.
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Ns_05_00', 0, 'Entrada de NFS-e');
INSERT INTO cidades (estado_id, nome_cidade, codigo_municipio) VALUES (26, 'ARARAQUARA', 3503208);
INSERT INTO contas (empresa_id, auxiliar, descricao, grupo, situacao) VALUES
  (1, 1002, 'FORNECEDORES', 2, 3),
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
  (1, 66, 1002, ''),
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

-- Emissão pela tela de pedidos (Nt_02_00): ICMS interno de SP, um cliente e uma transportadora de SP, dois
-- produtos, a conta da receita (25; o caixa 26, os clientes 40 e a sequência da NFC-e, o 2, vêm acima), as sequências da NF-e
-- (45) e do CF-e (69), as casas decimais da quantidade (53), dois pedidos fechados com
-- as parcelas no caixa (5001 a prazo para a NF-e, 5002 à vista para o CF-e), a NF-e gerando o financeiro, a mensagem da CFOP 5102, as
-- alíquotas aproximadas (IBPT), a configuração do SAT (10/50) e os menus da emissão.
UPDATE estados SET icms = 18 WHERE uf = 'SP';
UPDATE nota_calculos SET descricao = replace(descricao, '</parametros>', '<Gera_financeiro>True</Gera_financeiro></parametros>') WHERE empresa_id = 1 AND tipo_nota = 21 AND numero = 52;
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES
  (411, 'COMERCIAL EXEMPLO LTDA', '45997418000153'), (412, 'TRANSPORTES RAPIDOS LTDA', '61829374000109');
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (411, 1, '01310100', 'AVENIDA PAULISTA', '1500', 'BELA VISTA', 'SAO PAULO', 'SP'),
  (412, 1, '13015000', 'RUA DO TRANSPORTE', '200', 'CENTRO', 'Campinas', 'SP');
INSERT INTO diversos_juridica (empresa_id, inscricao_estadual, contribuinte) VALUES (411, '111222333444', 1), (412, '244111222333', 1);
INSERT INTO diversos_contatos (empresa_id, tipo, local, descricao) VALUES (411, 1, 1, '1133335555'), (411, 3, 2, 'nfe@comercialexemplo.com.br'), (411, 3, 1, 'compras@comercialexemplo.com.br');
INSERT INTO empresa_clientes (empresa_id, cliente_id, plano_pagamento, contratado, tipo_cadastro) VALUES (1, 411, 0, false, 1), (1, 412, 0, false, 5);
INSERT INTO contas (empresa_id, auxiliar, descricao, situacao) VALUES (1, 101, 'RECEITA DE VENDAS', 4);
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string, status) VALUES
  (1, 25, 101, '', false), (1, 45, 1100, '', false), (1, 53, 2, '', false), (1, 69, 0, '', false);
INSERT INTO estoque (empresa_id, codigo, nome, tipo, cf_codigo, st, cst_ipi, cst_pis, aliquota_pis, cst_cofins, aliquota_cofins, peso, gtin, unidade) VALUES
  (1, 'P001', 'PARAFUSO SEXTAVADO M10', 0, '73181500', '000', '50', '01', 1.65, '01', 7.6, 0.050, '7891234567895', 1),
  (1, 'P002', 'PORCA SEXTAVADA M10', 0, '73181600', '000', '50', '01', 1.65, '01', 7.6, 0.020, '', 1);
INSERT INTO pedido (empresa_id, pedido, uso, cliente_id, emissao, total_pedido, itens, caixa, situacao) VALUES
  (1, 5001, 1, 411, CURRENT_DATE, 250.00, 2, false, true), (1, 5002, 1, 411, CURRENT_DATE, 20.00, 1, true, true);
INSERT INTO pedido_item (empresa_id, pedido, uso, item, codigo, produto, quantidade, unitario, cfo, icms_percentual, ipi, unidade) VALUES
  (1, 5001, 1, 1, 'P001', 'PARAFUSO SEXTAVADO M10', 100, 1.50, '5102', 18, 5, 'UN'),
  (1, 5001, 1, 2, 'P002', 'PORCA SEXTAVADA M10', 200, 0.50, '5102', 18, 5, 'UN'),
  (1, 5002, 1, 1, 'P001', 'PARAFUSO SEXTAVADO M10', 10, 2.00, '5102', 18, 0, 'UN');
INSERT INTO caixa_movimento (empresa_id, tipo, nota, modelo_nota, uso, vencimento, pedido, parcela, valor, auxiliar) VALUES
  (1, 4, 0, 0, 1, CURRENT_DATE + 30, 5001, 1, 250.00, 1201), (1, 1, 0, 0, 1, CURRENT_DATE, 5002, 1, 20.00, 1101);
INSERT INTO mensagens (empresa_id, tipo, numero, sequencia, descricao) VALUES (1, '2', 5102, 1, 'VENDA DE MERCADORIA ADQUIRIDA DE TERCEIROS');
INSERT INTO classificacao_fiscal (empresa_id, codigo, uf, percentual, aliq_estadual, aliq_municipal, chave) VALUES
  (1, '73181500', 'SP', 13.45, 18, 0, '24.1.A'), (1, '73181600', 'SP', 13.45, 18, 0, '24.1.A');
INSERT INTO nota_calculos (empresa_id, tipo_nota, nome_calculo, ativo, percentual, numero, selecionado, descricao) VALUES
  (1, 10, 'CONFIG_SAT', true, 0, 50, true, '<configuracoes><parametros><Tipo_regime>3</Tipo_regime><Cfop_padrao>5102</Cfop_padrao><Calcula_ICMS>1</Calcula_ICMS><CalculaPIS>1</CalculaPIS><CalculaCOFINS>1</CalculaCOFINS></parametros><DataSet1><dtSAT><codigo_ativacao>123456789</codigo_ativacao><caixa_padrao>1</caixa_padrao><dados_adicionais>OBRIGADO PELA PREFERENCIA</dados_adicionais><versaoSAT>0.08</versaoSAT><assinaturaSat>SGR-SAT SISTEMA DE GESTAO E RETAGUARDA DO SAT</assinaturaSat><ativarSAT>True</ativarSAT><modeloSat>0</modeloSat><impressaoDireta>False</impressaoDireta></dtSAT></DataSet1></configuracoes>');
INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES
  (1, 'ADMIN', 'Nt_02_00', 0, 'Emissão de nota pelo pedido (NF-e)'),
  (1, 'ADMIN', 'Nt_02_00', 22, 'Cupom fiscal (CF-e SAT)'),
  (1, 'ADMIN', 'Nt_02_50', 0, 'Escolher o documento a emitir');

-- NFC-e (Nt_08_00): os parâmetros que a tela exige ao abrir e que faltam acima (64 importação, 67 tipo do plano), a
-- conta de crediário (tipo 2 do contatitulos acima), o IBPT do NCM vendido, um consumidor, dois produtos e o pedido
-- 801, fechado no caixa aberto hoje e pago em dinheiro.
UPDATE contatitulos SET tipo = 2 WHERE empresa = 1 AND conta = 1201 AND titulos = 5;
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, campo_string, status) VALUES (1, 64, 0, '', false), (1, 67, 0, '', false);
INSERT INTO classificacao_fiscal (empresa_id, codigo, uf, percentual, aliq_estadual, aliq_municipal, chave) VALUES
  (1, '21069090', 'SP', 13.45, 18, 0, '24.2.E');
INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (451, 'MARIA CONSUMIDORA', '12345678909');
INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES
  (451, 1, '01310100', 'AVENIDA PAULISTA', '1000', 'BELA VISTA', 'SAO PAULO', 'SP');
INSERT INTO diversos_contatos (empresa_id, tipo, local, descricao) VALUES (451, 3, 2, 'maria@consumidora.com.br');
INSERT INTO empresa_clientes (empresa_id, cliente_id, plano_pagamento, tipo_cadastro, cfo) VALUES (1, 451, 0, 1, '5102');
INSERT INTO estoque (empresa_id, codigo, nome, cf_codigo, st, icms, cst_pis, aliquota_pis, cst_cofins, aliquota_cofins, peso) VALUES
  (1, 'P101', 'SUCO DE LARANJA 1L', '21069090', '00', 18, '01', 1.65, '01', 7.6, 1.05),
  (1, 'P102', 'BISCOITO INTEGRAL 200G', '21069090', '00', 18, '01', 1.65, '01', 7.6, 0.2);
INSERT INTO caixa (empresa_id, usuario, abertura_dia, status) VALUES (1, 'CAIXA', CURRENT_DATE, true);
INSERT INTO pedido (empresa_id, pedido, uso, cliente_id, emissao, total_pedido, itens, caixa, situacao) VALUES
  (1, 801, 1, 451, CURRENT_DATE, 25.80, 2, true, true);
INSERT INTO pedido_item (empresa_id, pedido, uso, item, codigo, produto, quantidade, unitario, cfo, icms_percentual) VALUES
  (1, 801, 1, 1, 'P101', 'SUCO DE LARANJA 1L', 2, 8.90, '5102', 18),
  (1, 801, 1, 2, 'P102', 'BISCOITO INTEGRAL 200G', 2, 4.00, '5102', 18);
INSERT INTO caixa_movimento (empresa_id, tipo, nota, modelo_nota, uso, vencimento, caixa_id, pedido, parcela, valor, diversos_id, cnpj_cic, nome_conta, data, auxiliar)
  SELECT 1, 1, 0, 0, 1, CURRENT_DATE, record_id, 801, 1, 25.80, 451, '12345678909', 'MARIA CONSUMIDORA', CURRENT_DATE, 1101 FROM caixa WHERE status AND abertura_dia = CURRENT_DATE LIMIT 1;
