using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using Meus_Controles;
using Npgsql;
using Mestre;
using System.IO.Compression;


using System.Windows.Forms;
using System.Security.AccessControl;

using System.Net.Mail;

using System.Security.Cryptography.X509Certificates;

using MessagingToolkit.QRCode.Codec;

namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {
        #region Inicializar Component

        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ns_06_00));
            // 
            // tabMae
            // 
            this.tabMae.Controls.Add(this.tabRPS);
            this.tabMae.Controls.Add(this.tabDanfe);
            this.tabMae.Controls.Add(this.tabXML);
            this.tabMae.Controls.Add(this.tabMonitoracao);
            this.tabMae.Controls.Add(this.tabConfig);
            this.tabMae.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabMae.ImageList = this.imageList1;
            this.tabMae.Location = new System.Drawing.Point(6, 48);
            this.tabMae.myBackColor = System.Drawing.Color.White;
            this.tabMae.Name = "tabMae";
            this.tabMae.SelectedIndex = 0;
            this.tabMae.Size = new System.Drawing.Size(892, 414);
            this.tabMae.TabIndex = 257;
            this.tabMae.SelectedIndexChanged += new System.EventHandler(this.tabMae_SelectedIndexChanged);
            // 
            // tabRPS
            // 
            this.tabRPS.AutoScroll = true;
            this.tabRPS.BackColor = System.Drawing.Color.White;
            this.tabRPS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabRPS.Controls.Add(this.pnTotalizadores);
            this.tabRPS.Controls.Add(this.pnServicos);
            this.tabRPS.Controls.Add(this.pnFinanceiro);
            this.tabRPS.Controls.Add(this.pnDadosGerais);
            this.tabRPS.Controls.Add(this.pnDadosTomador);
            this.tabRPS.Controls.Add(this.pnEmitente);
            this.tabRPS.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tabRPS.ImageIndex = 2;
            this.tabRPS.Location = new System.Drawing.Point(4, 25);
            this.tabRPS.Name = "tabRPS";
            this.tabRPS.Padding = new System.Windows.Forms.Padding(3);
            this.tabRPS.Size = new System.Drawing.Size(884, 385);
            this.tabRPS.TabIndex = 0;
            this.tabRPS.Text = "DPS";
            // 
            // cbClassCBSIBS
            // 
            this.cbClassCBSIBS.Items.AddRange(new object[] {
            "000001-Situações tributadas integralmente pelo IBS e CBS.",
            "000002-Exploração de via, observado o art. 11 da Lei Complementar nº 214, de 2025.",
            "000003-Regime automotivo - projetos incentivados, observado o art. 311 da Lei Complementar nº 214, de 2025.",
            "000004-Regime automotivo - projetos incentivados, observado o art. 312 da Lei Complementar nº 214, de 2025.",
            "010001-Operações do FGTS não realizadas pela Caixa Econômica Federal, observado o art. 212 da Lei Complementar nº 214, de 2025.",
            "011001-Planos de assistência funerária, observado o art. 236 da Lei Complementar nº 214, de 2025.",
            "011002-Planos de assistência à saúde, observado o art. 237 da Lei Complementar nº 214, de 2025.",
            "011003-Intermediação de planos de assistência à saúde, observado o art. 240 da Lei Complementar nº 214, de 2025.",
            "011004-Concursos e prognósticos, observado o art. 246 da Lei Complementar nº 214, de 2025.",
            "011005-Planos de assistência à saúde de animais domésticos, observado o art. 243 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items"),
            resources.GetString("cbClassCBSIBS.Items1"),
            resources.GetString("cbClassCBSIBS.Items2"),
            resources.GetString("cbClassCBSIBS.Items3"),
            resources.GetString("cbClassCBSIBS.Items4"),
            resources.GetString("cbClassCBSIBS.Items5"),
            resources.GetString("cbClassCBSIBS.Items6"),
            resources.GetString("cbClassCBSIBS.Items7"),
            resources.GetString("cbClassCBSIBS.Items8"),
            resources.GetString("cbClassCBSIBS.Items9"),
            resources.GetString("cbClassCBSIBS.Items10"),
            resources.GetString("cbClassCBSIBS.Items11"),
            resources.GetString("cbClassCBSIBS.Items12"),
            resources.GetString("cbClassCBSIBS.Items13"),
            resources.GetString("cbClassCBSIBS.Items14"),
            resources.GetString("cbClassCBSIBS.Items15"),
            resources.GetString("cbClassCBSIBS.Items16"),
            resources.GetString("cbClassCBSIBS.Items17"),
            resources.GetString("cbClassCBSIBS.Items18"),
            resources.GetString("cbClassCBSIBS.Items19"),
            "200021-Serviços de transporte público coletivo de passageiros ferroviário e hidroviário urbanos, semiurbanos e metropolitanos, observado o art. 285 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items20"),
            resources.GetString("cbClassCBSIBS.Items21"),
            resources.GetString("cbClassCBSIBS.Items22"),
            resources.GetString("cbClassCBSIBS.Items23"),
            resources.GetString("cbClassCBSIBS.Items24"),
            "200027-Operações de locação, cessão onerosa e arrendamento de bens imóveis, observado o art. 261 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items25"),
            resources.GetString("cbClassCBSIBS.Items26"),
            resources.GetString("cbClassCBSIBS.Items27"),
            resources.GetString("cbClassCBSIBS.Items28"),
            resources.GetString("cbClassCBSIBS.Items29"),
            resources.GetString("cbClassCBSIBS.Items30"),
            resources.GetString("cbClassCBSIBS.Items31"),
            resources.GetString("cbClassCBSIBS.Items32"),
            "200036-Fornecimento de produtos agropecuários, aquícolas, pesqueiros, florestais e extrativistas vegetais in natura, observado o art. 137 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items33"),
            resources.GetString("cbClassCBSIBS.Items34"),
            resources.GetString("cbClassCBSIBS.Items35"),
            resources.GetString("cbClassCBSIBS.Items36"),
            resources.GetString("cbClassCBSIBS.Items37"),
            "200042-Operações relacionadas ao fornecimento de serviço de educação desportiva, classificado no código 1.2205.12.00 da NBS, observado o art. 141 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items38"),
            resources.GetString("cbClassCBSIBS.Items39"),
            resources.GetString("cbClassCBSIBS.Items40"),
            "200046-Operações com bens imóveis, observado o art. 261 da Lei Complementar nº 214, de 2025.",
            "200047-Bares e Restaurantes, observado o art. 275 da Lei Complementar nº 214, de 2025.",
            "200048-Hotelaria, Parques de Diversão e Parques Temáticos, observado o art. 281 da Lei Complementar nº 214, de 2025.",
            "200049-Transporte coletivo de passageiros rodoviário, ferroviário e hidroviário intermunicipais e interestaduais, observado o art. 286 da Lei Complementar nº 214, de 2025.",
            "200050-Serviços de transporte aéreo regional coletivo de passageiros ou de carga, observado o art. 287 da Lei Complementar nº 214, de 2025.",
            "200051-Agências de Turismo, observado o art. 289 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items41"),
            "210001-Redutor social aplicado uma única vez na alienação de bem imóvel residencial novo, observado o art. 259 da Lei Complementar nº 214, de 2025.",
            "210002-Redutor social aplicado uma única vez na alienação de lote residencial, observado o art. 259 da Lei Complementar nº 214, de 2025.",
            "210003-Redutor social em operações de locação, cessão onerosa e arrendamento de bens imóveis de uso residencial, observado o art. 260 da Lei Complementar nº 214, de 2025.",
            "220001-Incorporação imobiliária submetida ao regime especial de tributação, observado o art. 485 da Lei Complementar nº 214, de 2025.",
            "220002-Incorporação imobiliária submetida ao regime especial de tributação, observado o art. 485 da Lei Complementar nº 214, de 2025.",
            "220003-Alienação de imóvel decorrente de parcelamento do solo, observado o art. 486 da Lei Complementar nº 214, de 2025.",
            "221001-Locação, cessão onerosa ou arrendamento de bem imóvel com alíquota sobre a receita bruta, observado o art. 487 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items42"),
            "410001-Fornecimento de bonificações quando constem do respectivo documento fiscal e que não dependam de evento posterior, observado o art. 5º da Lei Complementar nº 214, de 2025.",
            "410002-Transferências entre estabelecimentos pertencentes ao mesmo contribuinte, observado o art. 6º da Lei Complementar nº 214, de 2025.",
            "410003-Doações, observado o art. 6º da Lei Complementar nº 214, de 2025.",
            "410004-Exportações de bens e serviços, observado o art. 8º da Lei Complementar nº 214, de 2025.",
            "410005-Fornecimentos realizados pela União, pelos Estados, pelo Distrito Federal e pelos Municípios, observado o art. 9º da Lei Complementar nº 214, de 2025.",
            "410006-Fornecimentos realizados por entidades religiosas e templos de qualquer culto, inclusive suas organizações assistenciais e beneficentes, observado o art. 9º da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items43"),
            "410008-Fornecimentos de livros, jornais, periódicos e do papel destinado a sua impressão, observado o art. 9º da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items44"),
            "410010-\"Fornecimentos de serviço de comunicação nas modalidades de radiodifusão sonora e de sons e imagens de recepção livre e ",
            " gratuita, observado o art. 9º da Lei Complementar nº 214, de 2025.\"",
            "410011-Fornecimentos de ouro, quando definido em lei como ativo financeiro ou instrumento cambial, observado o art. 9º da Lei Complementar nº 214, de 2025.",
            "410012-Fornecimento de condomínio edilício não optante pelo regime regular, observado o art. 26 da Lei Complementar nº 214, de 2025.",
            "410013-Exportações de combustíveis, observado o art. 98 da Lei Complementar nº 214, de 2025.",
            "410014-Fornecimento de produtor rural não contribuinte, observado o art. 164 da Lei Complementar nº 214, de 2025.",
            "410015-Fornecimento por transportador autônomo não contribuinte, observado o art. 169 da Lei Complementar nº 214, de 2025.",
            "410016-Fornecimento ou aquisição de resíduos sólidos, observado o art. 170 da Lei Complementar nº 214, de 2025.",
            "410017-Aquisição de bem móvel com crédito presumido sob condição de revenda realizada, observado o art. 171 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items45"),
            "410019-Exclusão da gorjeta na base de cálculo no fornecimento de alimentação, observado o art. 274 da Lei Complementar nº 214, de 2025.",
            "410020-Exclusão do valor de intermediação na base de cálculo no fornecimento de alimentação, observado o art. 274 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items46"),
            "510002-Operações, sujeitas a diferimento, com insumos agropecuários e aquícolas destinados a produtor rural contribuinte, observado o art. 138 da Lei Complementar nº 214, de 2025.",
            "550001-Exportações de bens materiais, observado o art. 82 da Lei Complementar nº 214, de 2025.",
            "550002-Regime de Trânsito, observado o art. 84 da Lei Complementar nº 214, de 2025.",
            "550003-Regimes de Depósito, observado o art. 85 da Lei Complementar nº 214, de 2025.",
            "550004-Regimes de Depósito, observado o art. 87 da Lei Complementar nº 214, de 2025.",
            "550005-Regimes de Depósito, observado o art. 87 da Lei Complementar nº 214, de 2025.",
            "550006-Regimes de Permanência Temporária, observado o art. 88 da Lei Complementar nº 214, de 2025.",
            "550007-Regimes de Aperfeiçoamento, observado o art. 90 da Lei Complementar nº 214, de 2025.",
            "550008-Importação de bens para o Regime de Repetro-Temporário, de que tratam o inciso I do art. 93 da Lei Complementar nº 214, de 2025.",
            "550009-GNL-Temporário, de que trata o inciso II do art. 93 da Lei Complementar nº 214, de 2025.",
            "550010-Repetro-Permanente, de que trata o inciso III do art. 93 da Lei Complementar nº 214, de 2025.",
            "550011-Repetro-Industrialização, de que trata o inciso IV do art. 93 da Lei Complementar nº 214, de 2025.",
            "550012-Repetro-Nacional, de que trata o inciso V do art. 93 da Lei Complementar nº 214, de 2025.",
            "550013-Repetro-Entreposto, de que trata o inciso VI do art. 93 da Lei Complementar nº 214, de 2025.",
            "550014-Zona de Processamento de Exportação, observado os arts. 99, 100 e 102 da Lei Complementar nº 214, de 2025.",
            "550015-Regime Tributário para Incentivo à Modernização e à Ampliação da Estrutura Portuária - Reporto, observado o art. 105 da Lei Complementar nº 214, de 2025.",
            "550016-Regime Especial de Incentivos para o Desenvolvimento da Infraestrutura - Reidi, observado o art. 106 da Lei Complementar nº 214, de 2025.",
            "550017-Regime Tributário para Incentivo à Atividade Econômica Naval – Renaval, observado o art. 107 da Lei Complementar nº 214, de 2025.",
            "550018-Desoneração da aquisição de bens de capital, , observado o art. 109 da Lei Complementar nº 214, de 2025.",
            "550019-Importação de bem material por indústria incentivada para utilização na Zona Franca de Manaus, observado o art. 443 da Lei Complementar nº 214, de 2025.",
            "550020-Áreas de livre comércio, observado o art. 461 da Lei Complementar nº 214, de 2025.",
            "620001-Tributação monofásica sobre combustíveis, observados os art. 172 e   art. 179 I da Lei Complementar nº 214, de 2025.",
            "620002-Tributação monofásica com responsabilidade pela retenção sobre combustíveis, observado o art. 178 da Lei Complementar nº 214, de 2025.",
            "620003-Tributação monofásica com tributos retidos por responsabilidade sobre combustíveis, observado o art. 178 da Lei Complementar nº 214, de 2025.",
            "620004-Tributação monofásica sobre mistura de EAC com gasolina A em percentual superior ou inferior ao obrigatório, observado o art. 179 da Lei Complementar nº 214, de 2025.",
            "620005-Tributação monofásica sobre combustíveis cobrada anteriormente, observador o art. 180 da Lei Complementar nº 214, de 2025.",
            "800001-Fusão, cisão ou incorporação, observado o art. 55 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items47"),
            "810001-Crédito presumido sobre o valor apurado nos fornecimentos a partir da Zona Franca de Manaus, observado o art. 450 da Lei Complementar nº 214, de 2025.",
            "820001-Documento com informações de fornecimento de serviços de planos de assinstência à saúde, mas com tributação realizada por outro meio, observado o art. 235 da Lei Complementar nº 214, de 2025.",
            "820002-Documento com informações de fornecimento de serviços de planos de assinstência funerária, mas com tributação realizada por outro meio, observado o art. 236 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbClassCBSIBS.Items48"),
            "820004-Documento com informações de prestação de serviços de consursos de prognósticos, mas com tributação realizada por outro meio, observado o art. 248 da Lei Complementar nº 214, de 2025.",
            "820005-Documento com informações de alienação de bens imóveis, mas com tributação realizada por outro meio,, observado o art. 254 da Lei Complementar nº 214, de 2025."});
            this.cbClassCBSIBS.Location = new System.Drawing.Point(216, 24);
            this.cbClassCBSIBS.Name = "cbClassCBSIBS";
            this.cbClassCBSIBS.Size = new System.Drawing.Size(271, 21);
            this.cbClassCBSIBS.TabIndex = 402;
            this.toolTip1.SetToolTip(this.cbClassCBSIBS, "Código de Classificação Tributária do IBS e CBS ");
            this.cbClassCBSIBS.Visible = false;
            // 
            // cbCstIBSCBS
            // 
            this.cbCstIBSCBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbCstIBSCBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCstIBSCBS.Enabled = false;
            this.cbCstIBSCBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCstIBSCBS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCstIBSCBS.ForeColor = System.Drawing.Color.Navy;
            this.cbCstIBSCBS.FormattingEnabled = true;
            this.cbCstIBSCBS.Items.AddRange(new object[] {
            "000-Tributação integral",
            "010-Tributação com alíquotas uniformes",
            "011-Tributação com alíquotas uniformes reduzidas",
            "200-Alíquota reduzida",
            "210-Redução de alíquota com redutor de base de cálculo",
            "220-Alíquota fixa",
            "221-Alíquota fixa proporcional",
            "222-Redução de base de cálculo",
            "400-Isenção",
            "410-Imunidade e não incidência",
            "510-Diferimento",
            "550-Suspensão",
            "620-Tributação monofásica",
            "800-Transferência de crédito",
            "810-Ajustes",
            "820-Tributação em declaração de regime específico"});
            this.cbCstIBSCBS.Location = new System.Drawing.Point(8, 24);
            this.cbCstIBSCBS.Name = "cbCstIBSCBS";
            this.cbCstIBSCBS.Size = new System.Drawing.Size(192, 21);
            this.cbCstIBSCBS.TabIndex = 404;
            this.toolTip1.SetToolTip(this.cbCstIBSCBS, "Selecione o código da Situação Tributária do IBS/CBS");
            this.cbCstIBSCBS.Visible = false;
            // 
            // txtCIBObra
            // 
            this.txtCIBObra.BackColor = System.Drawing.Color.White;
            this.txtCIBObra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCIBObra.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCIBObra.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCIBObra.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCIBObra.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCIBObra.Location = new System.Drawing.Point(631, 67);
            this.txtCIBObra.MaxLength = 8;
            this.txtCIBObra.Name = "txtCIBObra";
            this.txtCIBObra.Size = new System.Drawing.Size(152, 21);
            this.txtCIBObra.TabIndex = 378;
            this.toolTip1.SetToolTip(this.txtCIBObra, "Código Imobiliário Brasileiro");
            // 
            // ckCalculaISS
            // 
            this.ckCalculaISS.AutoSize = true;
            this.ckCalculaISS.BackColor = System.Drawing.Color.Transparent;
            this.ckCalculaISS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCalculaISS.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckCalculaISS.Location = new System.Drawing.Point(12, 38);
            this.ckCalculaISS.Name = "ckCalculaISS";
            this.ckCalculaISS.Size = new System.Drawing.Size(52, 17);
            this.ckCalculaISS.TabIndex = 357;
            this.ckCalculaISS.TabStop = false;
            this.ckCalculaISS.Text = "ISS:";
            this.ckCalculaISS.UseVisualStyleBackColor = false;
            // 
            // ckCalculaIRRF
            // 
            this.ckCalculaIRRF.AutoSize = true;
            this.ckCalculaIRRF.BackColor = System.Drawing.Color.Transparent;
            this.ckCalculaIRRF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCalculaIRRF.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckCalculaIRRF.Location = new System.Drawing.Point(12, 65);
            this.ckCalculaIRRF.Name = "ckCalculaIRRF";
            this.ckCalculaIRRF.Size = new System.Drawing.Size(60, 17);
            this.ckCalculaIRRF.TabIndex = 358;
            this.ckCalculaIRRF.TabStop = false;
            this.ckCalculaIRRF.Text = "IRRF:";
            this.ckCalculaIRRF.UseVisualStyleBackColor = false;
            // 
            // ckCalculaINSS
            // 
            this.ckCalculaINSS.AutoSize = true;
            this.ckCalculaINSS.BackColor = System.Drawing.Color.Transparent;
            this.ckCalculaINSS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCalculaINSS.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckCalculaINSS.Location = new System.Drawing.Point(12, 95);
            this.ckCalculaINSS.Name = "ckCalculaINSS";
            this.ckCalculaINSS.Size = new System.Drawing.Size(61, 17);
            this.ckCalculaINSS.TabIndex = 359;
            this.ckCalculaINSS.TabStop = false;
            this.ckCalculaINSS.Text = "INSS:";
            this.ckCalculaINSS.UseVisualStyleBackColor = false;
            // 
            // ckCalculaCSLL
            // 
            this.ckCalculaCSLL.AutoSize = true;
            this.ckCalculaCSLL.BackColor = System.Drawing.Color.Transparent;
            this.ckCalculaCSLL.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCalculaCSLL.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckCalculaCSLL.Location = new System.Drawing.Point(12, 173);
            this.ckCalculaCSLL.Name = "ckCalculaCSLL";
            this.ckCalculaCSLL.Size = new System.Drawing.Size(60, 17);
            this.ckCalculaCSLL.TabIndex = 362;
            this.ckCalculaCSLL.TabStop = false;
            this.ckCalculaCSLL.Text = "CSLL:";
            this.ckCalculaCSLL.UseVisualStyleBackColor = false;
            // 
            // ckCalculaCofins
            // 
            this.ckCalculaCofins.AutoSize = true;
            this.ckCalculaCofins.BackColor = System.Drawing.Color.Transparent;
            this.ckCalculaCofins.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCalculaCofins.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckCalculaCofins.Location = new System.Drawing.Point(12, 146);
            this.ckCalculaCofins.Name = "ckCalculaCofins";
            this.ckCalculaCofins.Size = new System.Drawing.Size(78, 17);
            this.ckCalculaCofins.TabIndex = 361;
            this.ckCalculaCofins.TabStop = false;
            this.ckCalculaCofins.Text = "COFINS:";
            this.ckCalculaCofins.UseVisualStyleBackColor = false;
            // 
            // ckCalculaPIS
            // 
            this.ckCalculaPIS.AutoSize = true;
            this.ckCalculaPIS.BackColor = System.Drawing.Color.Transparent;
            this.ckCalculaPIS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCalculaPIS.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckCalculaPIS.Location = new System.Drawing.Point(12, 120);
            this.ckCalculaPIS.Name = "ckCalculaPIS";
            this.ckCalculaPIS.Size = new System.Drawing.Size(52, 17);
            this.ckCalculaPIS.TabIndex = 360;
            this.ckCalculaPIS.TabStop = false;
            this.ckCalculaPIS.Text = "PIS:";
            this.ckCalculaPIS.UseVisualStyleBackColor = false;
            // 
            // ckCalculaIBSUF
            // 
            this.ckCalculaIBSUF.AutoSize = true;
            this.ckCalculaIBSUF.BackColor = System.Drawing.Color.Transparent;
            this.ckCalculaIBSUF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCalculaIBSUF.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckCalculaIBSUF.Location = new System.Drawing.Point(12, 203);
            this.ckCalculaIBSUF.Name = "ckCalculaIBSUF";
            this.ckCalculaIBSUF.Size = new System.Drawing.Size(73, 17);
            this.ckCalculaIBSUF.TabIndex = 364;
            this.ckCalculaIBSUF.TabStop = false;
            this.ckCalculaIBSUF.Text = "IBS UF:";
            this.ckCalculaIBSUF.UseVisualStyleBackColor = false;
            // 
            // ckCalculaCBS
            // 
            this.ckCalculaCBS.AutoSize = true;
            this.ckCalculaCBS.BackColor = System.Drawing.Color.Transparent;
            this.ckCalculaCBS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCalculaCBS.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckCalculaCBS.Location = new System.Drawing.Point(12, 254);
            this.ckCalculaCBS.Name = "ckCalculaCBS";
            this.ckCalculaCBS.Size = new System.Drawing.Size(54, 17);
            this.ckCalculaCBS.TabIndex = 366;
            this.ckCalculaCBS.TabStop = false;
            this.ckCalculaCBS.Text = "CBS:";
            this.ckCalculaCBS.UseVisualStyleBackColor = false;
            // 
            // toolTip2
            // 
            this.toolTip2.IsBalloon = true;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip2.ToolTipTitle = "Informação";
            // 
            // nfIcon
            // 
            this.nfIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.nfIcon.BalloonTipTitle = "Informação";
            this.nfIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("nfIcon.Icon")));
            this.nfIcon.Text = "Gerar NFS-e";
            this.nfIcon.Visible = true;
            // 
            // pnTotalizadores
            // 
            this.pnTotalizadores.BackColor = System.Drawing.Color.White;
            this.pnTotalizadores.Controls.Add(this.txtVDeducaoReducao);
            this.pnTotalizadores.Controls.Add(this.label148);
            this.pnTotalizadores.Controls.Add(this.txtDescDedRed);
            this.pnTotalizadores.Controls.Add(this.lblDescricaoReducao);
            this.pnTotalizadores.Controls.Add(this.tabImpostos);
            this.pnTotalizadores.Controls.Add(this.txtTotalReceber);
            this.pnTotalizadores.Controls.Add(this.txtTotalRetencoes);
            this.pnTotalizadores.Controls.Add(this.txtPDeducaoReducao);
            this.pnTotalizadores.Controls.Add(this.txtBaseCalculo);
            this.pnTotalizadores.Controls.Add(this.txtValorLiquido);
            this.pnTotalizadores.Controls.Add(this.txtDescCondicionado);
            this.pnTotalizadores.Controls.Add(this.txtTotalServico);
            this.pnTotalizadores.Controls.Add(this.txtDescIncondicionado);
            this.pnTotalizadores.Controls.Add(this.label29);
            this.pnTotalizadores.Controls.Add(this.label_outras_retencoes);
            this.pnTotalizadores.Controls.Add(this.label_deducao);
            this.pnTotalizadores.Controls.Add(this.label_base_calculo);
            this.pnTotalizadores.Controls.Add(this.label_valor_liquido);
            this.pnTotalizadores.Controls.Add(this.label_des_condicionado);
            this.pnTotalizadores.Controls.Add(this.label_desc_incondicionado);
            this.pnTotalizadores.Controls.Add(this.label_total_servico);
            this.pnTotalizadores.Controls.Add(this.pnTopoTotalizadores);
            this.pnTotalizadores.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTotalizadores.ForeColor = System.Drawing.Color.Red;
            this.pnTotalizadores.Location = new System.Drawing.Point(3, 1167);
            this.pnTotalizadores.Name = "pnTotalizadores";
            this.pnTotalizadores.Size = new System.Drawing.Size(861, 420);
            this.pnTotalizadores.TabIndex = 8;
            this.pnTotalizadores.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.BackColor = System.Drawing.Color.Transparent;
            this.label148.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label148.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label148.Location = new System.Drawing.Point(470, 261);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(95, 12);
            this.label148.TabIndex = 381;
            this.label148.Text = "Dedução/Redução";
            // 
            // txtDescDedRed
            // 
            this.txtDescDedRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescDedRed.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescDedRed.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtDescDedRed.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescDedRed.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtDescDedRed.Location = new System.Drawing.Point(122, 277);
            this.txtDescDedRed.MaxLength = 60;
            this.txtDescDedRed.Name = "txtDescDedRed";
            this.txtDescDedRed.Size = new System.Drawing.Size(233, 18);
            this.txtDescDedRed.TabIndex = 378;
            // 
            // lblDescricaoReducao
            // 
            this.lblDescricaoReducao.AutoSize = true;
            this.lblDescricaoReducao.BackColor = System.Drawing.Color.Transparent;
            this.lblDescricaoReducao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricaoReducao.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblDescricaoReducao.Location = new System.Drawing.Point(120, 261);
            this.lblDescricaoReducao.Name = "lblDescricaoReducao";
            this.lblDescricaoReducao.Size = new System.Drawing.Size(214, 13);
            this.lblDescricaoReducao.TabIndex = 377;
            this.lblDescricaoReducao.Text = "Descrição da Dedução/Redução";
            // 
            // tabImpostos
            // 
            this.tabImpostos.AllowDrop = true;
            this.tabImpostos.Controls.Add(this.tabIss);
            this.tabImpostos.Controls.Add(this.tabIrrf);
            this.tabImpostos.Controls.Add(this.tabInss);
            this.tabImpostos.Controls.Add(this.tabCsll);
            this.tabImpostos.Controls.Add(this.tabPisCofins);
            this.tabImpostos.Controls.Add(this.tabPage4);
            this.tabImpostos.Controls.Add(this.tabPage6);
            this.tabImpostos.Controls.Add(this.tabPage8);
            this.tabImpostos.Location = new System.Drawing.Point(5, 26);
            this.tabImpostos.Name = "tabImpostos";
            this.tabImpostos.SelectedIndex = 0;
            this.tabImpostos.Size = new System.Drawing.Size(847, 209);
            this.tabImpostos.TabIndex = 348;
            // 
            // tabIss
            // 
            this.tabIss.BackColor = System.Drawing.Color.Gainsboro;
            this.tabIss.Controls.Add(this.txtNumeroProcessoISS);
            this.tabIss.Controls.Add(this.label53);
            this.tabIss.Controls.Add(this.cbISSRetido);
            this.tabIss.Controls.Add(this.cbTpBenefMunicipal);
            this.tabIss.Controls.Add(this.txtAliquotaISS);
            this.tabIss.Controls.Add(this.txtValorISSRetido);
            this.tabIss.Controls.Add(this.txtValorAlqISS);
            this.tabIss.Controls.Add(this.cbExigINSS);
            this.tabIss.Controls.Add(this.cbTipoImunidadeIss);
            this.tabIss.Controls.Add(this.label45);
            this.tabIss.Controls.Add(this.label31);
            this.tabIss.Controls.Add(this.label119);
            this.tabIss.Controls.Add(this.label5);
            this.tabIss.Controls.Add(this.label_iss);
            this.tabIss.Controls.Add(this.label7);
            this.tabIss.Controls.Add(this.label_valor_iss_retido);
            this.tabIss.Location = new System.Drawing.Point(4, 22);
            this.tabIss.Name = "tabIss";
            this.tabIss.Padding = new System.Windows.Forms.Padding(3);
            this.tabIss.Size = new System.Drawing.Size(839, 183);
            this.tabIss.TabIndex = 0;
            this.tabIss.Text = "ISS";
            // 
            // txtNumeroProcessoISS
            // 
            this.txtNumeroProcessoISS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeroProcessoISS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroProcessoISS.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtNumeroProcessoISS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroProcessoISS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtNumeroProcessoISS.Location = new System.Drawing.Point(434, 86);
            this.txtNumeroProcessoISS.MaxLength = 30;
            this.txtNumeroProcessoISS.Name = "txtNumeroProcessoISS";
            this.txtNumeroProcessoISS.Size = new System.Drawing.Size(233, 18);
            this.txtNumeroProcessoISS.TabIndex = 380;
            this.txtNumeroProcessoISS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label53.Location = new System.Drawing.Point(432, 70);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(141, 13);
            this.label53.TabIndex = 379;
            this.label53.Text = "Número do Processo";
            // 
            // cbExigINSS
            // 
            this.cbExigINSS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbExigINSS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExigINSS.DropDownWidth = 400;
            this.cbExigINSS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbExigINSS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbExigINSS.ForeColor = System.Drawing.Color.DodgerBlue;
            this.cbExigINSS.FormattingEnabled = true;
            this.cbExigINSS.Items.AddRange(new object[] {
            "0 - Não Definir",
            "1 - Exigibilidade do ISSQN Suspensa por Decisão Judicial",
            "2 - Exigibilidade do ISSQN Suspensa por Processo Administrativo"});
            this.cbExigINSS.Location = new System.Drawing.Point(6, 83);
            this.cbExigINSS.Name = "cbExigINSS";
            this.cbExigINSS.Size = new System.Drawing.Size(240, 20);
            this.cbExigINSS.TabIndex = 354;
            this.cbExigINSS.SelectionChangeCommitted += new System.EventHandler(this.cbExigINSS_SelectionChangeCommitted);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label45.Location = new System.Drawing.Point(6, 67);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(97, 13);
            this.label45.TabIndex = 353;
            this.label45.Text = "Exigib. do ISS";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label31.Location = new System.Drawing.Point(82, 25);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(51, 12);
            this.label31.TabIndex = 342;
            this.label31.Text = "Valor ISS";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.BackColor = System.Drawing.Color.Transparent;
            this.label119.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label119.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label119.Location = new System.Drawing.Point(252, 67);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(97, 12);
            this.label119.TabIndex = 340;
            this.label119.Text = "Tipo de Imunidade";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label5.Location = new System.Drawing.Point(446, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 12);
            this.label5.TabIndex = 352;
            this.label5.Text = "Tipo Benef. Municipal";
            this.label5.Visible = false;
            this.label5.Click += new System.EventHandler(this.label5_Click_2);
            // 
            // label_iss
            // 
            this.label_iss.AutoSize = true;
            this.label_iss.BackColor = System.Drawing.Color.Transparent;
            this.label_iss.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_iss.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label_iss.Location = new System.Drawing.Point(9, 24);
            this.label_iss.Name = "label_iss";
            this.label_iss.Size = new System.Drawing.Size(43, 12);
            this.label_iss.TabIndex = 277;
            this.label_iss.Text = "ISS(%)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label7.Location = new System.Drawing.Point(177, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 12);
            this.label7.TabIndex = 309;
            this.label7.Text = "ISS Retido";
            // 
            // label_valor_iss_retido
            // 
            this.label_valor_iss_retido.AutoSize = true;
            this.label_valor_iss_retido.BackColor = System.Drawing.Color.Transparent;
            this.label_valor_iss_retido.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_valor_iss_retido.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label_valor_iss_retido.Location = new System.Drawing.Point(341, 27);
            this.label_valor_iss_retido.Name = "label_valor_iss_retido";
            this.label_valor_iss_retido.Size = new System.Drawing.Size(87, 12);
            this.label_valor_iss_retido.TabIndex = 313;
            this.label_valor_iss_retido.Text = "Valor ISS Retido";
            // 
            // tabIrrf
            // 
            this.tabIrrf.BackColor = System.Drawing.Color.Gainsboro;
            this.tabIrrf.Controls.Add(this.txtValorIRRF);
            this.tabIrrf.Controls.Add(this.label_irrf);
            this.tabIrrf.Controls.Add(this.txtAliquotaIRRF);
            this.tabIrrf.Location = new System.Drawing.Point(4, 22);
            this.tabIrrf.Name = "tabIrrf";
            this.tabIrrf.Padding = new System.Windows.Forms.Padding(3);
            this.tabIrrf.Size = new System.Drawing.Size(839, 183);
            this.tabIrrf.TabIndex = 1;
            this.tabIrrf.Text = "IRRF";
            // 
            // label_irrf
            // 
            this.label_irrf.AutoSize = true;
            this.label_irrf.BackColor = System.Drawing.Color.Transparent;
            this.label_irrf.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_irrf.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label_irrf.Location = new System.Drawing.Point(4, 23);
            this.label_irrf.Name = "label_irrf";
            this.label_irrf.Size = new System.Drawing.Size(51, 12);
            this.label_irrf.TabIndex = 267;
            this.label_irrf.Text = "IRRF(%)";
            // 
            // tabInss
            // 
            this.tabInss.BackColor = System.Drawing.Color.Gainsboro;
            this.tabInss.Controls.Add(this.txtValorINSS);
            this.tabInss.Controls.Add(this.label_inss);
            this.tabInss.Controls.Add(this.txtAliquotaInss);
            this.tabInss.Location = new System.Drawing.Point(4, 22);
            this.tabInss.Name = "tabInss";
            this.tabInss.Padding = new System.Windows.Forms.Padding(3);
            this.tabInss.Size = new System.Drawing.Size(839, 183);
            this.tabInss.TabIndex = 2;
            this.tabInss.Text = "INSS";
            // 
            // label_inss
            // 
            this.label_inss.AutoSize = true;
            this.label_inss.BackColor = System.Drawing.Color.Transparent;
            this.label_inss.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_inss.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label_inss.Location = new System.Drawing.Point(8, 25);
            this.label_inss.Name = "label_inss";
            this.label_inss.Size = new System.Drawing.Size(50, 12);
            this.label_inss.TabIndex = 269;
            this.label_inss.Text = "INSS(%)";
            // 
            // tabCsll
            // 
            this.tabCsll.BackColor = System.Drawing.Color.Gainsboro;
            this.tabCsll.Controls.Add(this.txtValorCSLL);
            this.tabCsll.Controls.Add(this.txtAliquotaCSLL);
            this.tabCsll.Controls.Add(this.label_csll);
            this.tabCsll.Location = new System.Drawing.Point(4, 22);
            this.tabCsll.Name = "tabCsll";
            this.tabCsll.Padding = new System.Windows.Forms.Padding(3);
            this.tabCsll.Size = new System.Drawing.Size(839, 183);
            this.tabCsll.TabIndex = 3;
            this.tabCsll.Text = "CSLL";
            // 
            // label_csll
            // 
            this.label_csll.AutoSize = true;
            this.label_csll.BackColor = System.Drawing.Color.Transparent;
            this.label_csll.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_csll.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label_csll.Location = new System.Drawing.Point(4, 25);
            this.label_csll.Name = "label_csll";
            this.label_csll.Size = new System.Drawing.Size(50, 12);
            this.label_csll.TabIndex = 275;
            this.label_csll.Text = "CSLL(%)";
            // 
            // tabPisCofins
            // 
            this.tabPisCofins.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPisCofins.Controls.Add(this.txtValorCofins);
            this.tabPisCofins.Controls.Add(this.label_pis);
            this.tabPisCofins.Controls.Add(this.txtBCPISCofins);
            this.tabPisCofins.Controls.Add(this.label_cofins);
            this.tabPisCofins.Controls.Add(this.cbPISCofinsRetido);
            this.tabPisCofins.Controls.Add(this.label98);
            this.tabPisCofins.Controls.Add(this.cbCSTPISCOFINS);
            this.tabPisCofins.Controls.Add(this.label55);
            this.tabPisCofins.Controls.Add(this.txtAliquotaCofins);
            this.tabPisCofins.Controls.Add(this.label56);
            this.tabPisCofins.Controls.Add(this.txtAliquotaPIS);
            this.tabPisCofins.Controls.Add(this.txtValorPIS);
            this.tabPisCofins.Location = new System.Drawing.Point(4, 22);
            this.tabPisCofins.Name = "tabPisCofins";
            this.tabPisCofins.Padding = new System.Windows.Forms.Padding(3);
            this.tabPisCofins.Size = new System.Drawing.Size(839, 183);
            this.tabPisCofins.TabIndex = 4;
            this.tabPisCofins.Text = "PIS/COFINS";
            // 
            // label_pis
            // 
            this.label_pis.AutoSize = true;
            this.label_pis.BackColor = System.Drawing.Color.Transparent;
            this.label_pis.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_pis.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label_pis.Location = new System.Drawing.Point(295, 21);
            this.label_pis.Name = "label_pis";
            this.label_pis.Size = new System.Drawing.Size(44, 12);
            this.label_pis.TabIndex = 271;
            this.label_pis.Text = "PIS(%)";
            // 
            // label_cofins
            // 
            this.label_cofins.AutoSize = true;
            this.label_cofins.BackColor = System.Drawing.Color.Transparent;
            this.label_cofins.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_cofins.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label_cofins.Location = new System.Drawing.Point(452, 21);
            this.label_cofins.Name = "label_cofins";
            this.label_cofins.Size = new System.Drawing.Size(64, 12);
            this.label_cofins.TabIndex = 273;
            this.label_cofins.Text = "COFINS(%)";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.BackColor = System.Drawing.Color.Transparent;
            this.label98.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label98.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label98.Location = new System.Drawing.Point(15, 26);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(88, 12);
            this.label98.TabIndex = 341;
            this.label98.Text = "CST PIS/COFINS";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label55.Location = new System.Drawing.Point(607, 25);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(103, 12);
            this.label55.TabIndex = 343;
            this.label55.Text = "PIS/COFINS Retido";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label56.Location = new System.Drawing.Point(177, 25);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(83, 12);
            this.label56.TabIndex = 346;
            this.label56.Text = "BC PIS/COFINS";
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage4.Controls.Add(this.cbTipoOperacaoIBS);
            this.tabPage4.Controls.Add(this.label33);
            this.tabPage4.Controls.Add(this.cbClassCBSIBS);
            this.tabPage4.Controls.Add(this.cbCstIBSCBS);
            this.tabPage4.Controls.Add(this.label79);
            this.tabPage4.Controls.Add(this.label77);
            this.tabPage4.Controls.Add(this.cbCidadeIncIBS);
            this.tabPage4.Controls.Add(this.cbUFIncIBS);
            this.tabPage4.Controls.Add(this.label26);
            this.tabPage4.Controls.Add(this.label30);
            this.tabPage4.Controls.Add(this.cbDestServicoIBSCBS);
            this.tabPage4.Controls.Add(this.cbTipoEnteGovIBSCBS);
            this.tabPage4.Controls.Add(this.cbOpUsoConsumoIBSCBS);
            this.tabPage4.Controls.Add(this.cbFinalidadeEmiIBSCBS);
            this.tabPage4.Controls.Add(this.txtReducaoCBS);
            this.tabPage4.Controls.Add(this.txtReducaoIBSMun);
            this.tabPage4.Controls.Add(this.txtReducaoIBSUf);
            this.tabPage4.Controls.Add(this.txtPercCBS);
            this.tabPage4.Controls.Add(this.txtPercIBSMun);
            this.tabPage4.Controls.Add(this.txtPercIBSUF);
            this.tabPage4.Controls.Add(this.txtReducaoIBSCBSGov);
            this.tabPage4.Controls.Add(this.label147);
            this.tabPage4.Controls.Add(this.txtDifIBS);
            this.tabPage4.Controls.Add(this.label146);
            this.tabPage4.Controls.Add(this.txtDifIBSMun);
            this.tabPage4.Controls.Add(this.label145);
            this.tabPage4.Controls.Add(this.txtDifIBSEstadual);
            this.tabPage4.Controls.Add(this.cbCodClassCredPreIBSCBS);
            this.tabPage4.Controls.Add(this.label144);
            this.tabPage4.Controls.Add(this.label142);
            this.tabPage4.Controls.Add(this.label140);
            this.tabPage4.Controls.Add(this.label122);
            this.tabPage4.Controls.Add(this.label121);
            this.tabPage4.Controls.Add(this.label132);
            this.tabPage4.Controls.Add(this.label130);
            this.tabPage4.Controls.Add(this.label81);
            this.tabPage4.Controls.Add(this.label112);
            this.tabPage4.Controls.Add(this.label111);
            this.tabPage4.Controls.Add(this.label110);
            this.tabPage4.Controls.Add(this.label94);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(839, 183);
            this.tabPage4.TabIndex = 5;
            this.tabPage4.Text = "IBS/CBS";
            // 
            // cbTipoOperacaoIBS
            // 
            this.cbTipoOperacaoIBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbTipoOperacaoIBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoOperacaoIBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoOperacaoIBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTipoOperacaoIBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTipoOperacaoIBS.FormattingEnabled = true;
            this.cbTipoOperacaoIBS.Items.AddRange(new object[] {
            "0 – Nenhum",
            "1 – Fornecimento com pagamento posterior;",
            "2 - Recebimento do pagamento com fornecimento já realizado;",
            "3 – Fornecimento com pagamento já realizado;",
            "4 – Recebimento do pagamento com fornecimento posterior;",
            "5 – Fornecimento e recebimento do pagamento concomitantes."});
            this.cbTipoOperacaoIBS.Location = new System.Drawing.Point(10, 157);
            this.cbTipoOperacaoIBS.Name = "cbTipoOperacaoIBS";
            this.cbTipoOperacaoIBS.Size = new System.Drawing.Size(212, 20);
            this.cbTipoOperacaoIBS.TabIndex = 406;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label33.Location = new System.Drawing.Point(10, 142);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(91, 12);
            this.label33.TabIndex = 407;
            this.label33.Text = "Tipo de Operação";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.BackColor = System.Drawing.Color.Transparent;
            this.label79.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label79.Location = new System.Drawing.Point(214, 8);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(139, 12);
            this.label79.TabIndex = 403;
            this.label79.Text = "Cód. Classificação IBS/CBS";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label79.Visible = false;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.BackColor = System.Drawing.Color.Transparent;
            this.label77.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label77.Location = new System.Drawing.Point(8, 9);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(69, 12);
            this.label77.TabIndex = 405;
            this.label77.Text = "CST IBS/CBS";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label77.Visible = false;
            // 
            // cbCidadeIncIBS
            // 
            this.cbCidadeIncIBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbCidadeIncIBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCidadeIncIBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCidadeIncIBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCidadeIncIBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbCidadeIncIBS.FormattingEnabled = true;
            this.cbCidadeIncIBS.Location = new System.Drawing.Point(567, 24);
            this.cbCidadeIncIBS.Name = "cbCidadeIncIBS";
            this.cbCidadeIncIBS.Size = new System.Drawing.Size(250, 20);
            this.cbCidadeIncIBS.TabIndex = 401;
            this.cbCidadeIncIBS.SelectedIndexChanged += new System.EventHandler(this.cbCidadeIncIBS_SelectedIndexChanged);
            this.cbCidadeIncIBS.Click += new System.EventHandler(this.cbCidadeIncIBS_Click);
            // 
            // cbUFIncIBS
            // 
            this.cbUFIncIBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbUFIncIBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUFIncIBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUFIncIBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUFIncIBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbUFIncIBS.FormattingEnabled = true;
            this.cbUFIncIBS.Items.AddRange(new object[] {
            "AC",
            "AL",
            "AM",
            "AP",
            "BA",
            "CE",
            "DF",
            "ES",
            "GO",
            "MA",
            "MG",
            "MS",
            "MT",
            "PA",
            "PB",
            "PE",
            "PI",
            "PR",
            "RJ",
            "RN",
            "RO",
            "RR",
            "RS",
            "SC",
            "SE",
            "SP",
            "TO"});
            this.cbUFIncIBS.Location = new System.Drawing.Point(493, 24);
            this.cbUFIncIBS.Name = "cbUFIncIBS";
            this.cbUFIncIBS.Size = new System.Drawing.Size(69, 20);
            this.cbUFIncIBS.TabIndex = 399;
            this.cbUFIncIBS.SelectedIndexChanged += new System.EventHandler(this.cbUFIncIBS_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label26.Location = new System.Drawing.Point(566, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(153, 12);
            this.label26.TabIndex = 400;
            this.label26.Text = "Cidade da Incidência IBS/CBS";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label30.Location = new System.Drawing.Point(493, 8);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(39, 12);
            this.label30.TabIndex = 398;
            this.label30.Text = "UF INC";
            // 
            // cbDestServicoIBSCBS
            // 
            this.cbDestServicoIBSCBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbDestServicoIBSCBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDestServicoIBSCBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDestServicoIBSCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDestServicoIBSCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbDestServicoIBSCBS.FormattingEnabled = true;
            this.cbDestServicoIBSCBS.Items.AddRange(new object[] {
            "0 – O tomador identificado na NFS-e é o adquirente e o destinatário do fornecimento (tomador = adquirente = destinatário);",
            resources.GetString("cbDestServicoIBSCBS.Items"),
            "2 - O adquirente e o destinatário são a mesma pessoa, mas diferente do tomador de serviços; (tomador  ≠ adquirente = destinatário)",
            "3 - O tomador e o destinatário são a mesma pessoa, diferente do adquirente; (tomador =  destinatário ≠ adquirente)",
            "4 - O tomador, o adquirente e o destinatário são pessoas distintas que devem ser identificadas. (tomador ≠ adquirente ≠ destinatário)"});
            this.cbDestServicoIBSCBS.Location = new System.Drawing.Point(684, 157);
            this.cbDestServicoIBSCBS.Name = "cbDestServicoIBSCBS";
            this.cbDestServicoIBSCBS.Size = new System.Drawing.Size(147, 20);
            this.cbDestServicoIBSCBS.TabIndex = 388;
            // 
            // cbTipoEnteGovIBSCBS
            // 
            this.cbTipoEnteGovIBSCBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbTipoEnteGovIBSCBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoEnteGovIBSCBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoEnteGovIBSCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTipoEnteGovIBSCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTipoEnteGovIBSCBS.FormattingEnabled = true;
            this.cbTipoEnteGovIBSCBS.Items.AddRange(new object[] {
            "0 = Nenhum",
            "1 = União ",
            "2 = Estado ",
            "3 = Distrito Federal ",
            "4 = Município",
            "9 = Outro"});
            this.cbTipoEnteGovIBSCBS.Location = new System.Drawing.Point(602, 65);
            this.cbTipoEnteGovIBSCBS.Name = "cbTipoEnteGovIBSCBS";
            this.cbTipoEnteGovIBSCBS.Size = new System.Drawing.Size(136, 20);
            this.cbTipoEnteGovIBSCBS.TabIndex = 384;
            // 
            // cbOpUsoConsumoIBSCBS
            // 
            this.cbOpUsoConsumoIBSCBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbOpUsoConsumoIBSCBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpUsoConsumoIBSCBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOpUsoConsumoIBSCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOpUsoConsumoIBSCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbOpUsoConsumoIBSCBS.FormattingEnabled = true;
            this.cbOpUsoConsumoIBSCBS.Items.AddRange(new object[] {
            "0 = Não",
            "1 = Sim"});
            this.cbOpUsoConsumoIBSCBS.Location = new System.Drawing.Point(449, 64);
            this.cbOpUsoConsumoIBSCBS.Name = "cbOpUsoConsumoIBSCBS";
            this.cbOpUsoConsumoIBSCBS.Size = new System.Drawing.Size(147, 20);
            this.cbOpUsoConsumoIBSCBS.TabIndex = 382;
            // 
            // cbFinalidadeEmiIBSCBS
            // 
            this.cbFinalidadeEmiIBSCBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbFinalidadeEmiIBSCBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFinalidadeEmiIBSCBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFinalidadeEmiIBSCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFinalidadeEmiIBSCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbFinalidadeEmiIBSCBS.FormattingEnabled = true;
            this.cbFinalidadeEmiIBSCBS.Items.AddRange(new object[] {
            "0 = NFS-e regular"});
            this.cbFinalidadeEmiIBSCBS.Location = new System.Drawing.Point(8, 64);
            this.cbFinalidadeEmiIBSCBS.Name = "cbFinalidadeEmiIBSCBS";
            this.cbFinalidadeEmiIBSCBS.Size = new System.Drawing.Size(147, 20);
            this.cbFinalidadeEmiIBSCBS.TabIndex = 380;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.BackColor = System.Drawing.Color.Transparent;
            this.label147.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label147.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label147.Location = new System.Drawing.Point(679, 95);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(66, 12);
            this.label147.TabIndex = 396;
            this.label147.Text = "Dif CBS (%)";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.BackColor = System.Drawing.Color.Transparent;
            this.label146.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label146.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label146.Location = new System.Drawing.Point(589, 95);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(85, 12);
            this.label146.TabIndex = 394;
            this.label146.Text = "Dif IBS Mun(%)";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.BackColor = System.Drawing.Color.Transparent;
            this.label145.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label145.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label145.Location = new System.Drawing.Point(490, 95);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(96, 12);
            this.label145.TabIndex = 392;
            this.label145.Text = "Dif IBS Estad (%)";
            // 
            // label144
            // 
            this.label144.AutoSize = true;
        }

        #endregion
    }
}
