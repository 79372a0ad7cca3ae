using System;
using System.Collections.Generic;

using System.ComponentModel;

using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;

using CrystalDecisions.Shared;

using Mestre;

using Meus_Controles;

using System.Data.SqlClient;

using System.Net.Mail;
using System.Security.Cryptography;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using CrystalDecisions.Windows.Forms;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Runtime.ExceptionServices;
using Npgsql;

namespace nota
{
    public partial class Ns_06_00: Form_pai3
    {
        /// <summary>
        /// Images load from this form's resources by control-name keys, so renaming a control also
        /// requires renaming its resource entries.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ns_06_00));
            this.txtDescCondicionado.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            this.txtTotalServico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalServico.casas_decimais_manual = false;
            this.txtTotalServico.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalServico.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtTotalServico.Location = new System.Drawing.Point(719, 318);
            this.txtTotalServico.Name = "txtTotalServico";
            this.txtTotalServico.numero_casas_decimais_manual = 2;
            this.txtTotalServico.Size = new System.Drawing.Size(133, 21);
            this.txtTotalServico.TabIndex = 336;
            this.txtTotalServico.Text = "0,00";
            this.txtTotalServico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtTotalServico, "Total dos Serviços");
            this.txtTotalServico.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtDescIncondicionado
            // 
            this.txtDescIncondicionado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescIncondicionado.casas_decimais_manual = false;
            this.txtDescIncondicionado.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescIncondicionado.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtDescIncondicionado.Location = new System.Drawing.Point(13, 318);
            this.txtDescIncondicionado.Name = "txtDescIncondicionado";
            this.txtDescIncondicionado.numero_casas_decimais_manual = 2;
            this.txtDescIncondicionado.Size = new System.Drawing.Size(98, 21);
            this.txtDescIncondicionado.TabIndex = 331;
            this.txtDescIncondicionado.Text = "0,00";
            this.txtDescIncondicionado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtDescIncondicionado, "Desconto Incondicionado");
            this.txtDescIncondicionado.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtMsgImposto
            // 
            this.txtMsgImposto.BackColor = System.Drawing.Color.Gainsboro;
            this.txtMsgImposto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsgImposto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMsgImposto.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtMsgImposto.Enabled = false;
            this.txtMsgImposto.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsgImposto.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtMsgImposto.Location = new System.Drawing.Point(79, 102);
            this.txtMsgImposto.MaxLength = 1023;
            this.txtMsgImposto.Name = "txtMsgImposto";
            this.txtMsgImposto.ReadOnly = true;
            this.txtMsgImposto.Size = new System.Drawing.Size(775, 18);
            this.txtMsgImposto.TabIndex = 305;
            this.toolTip1.SetToolTip(this.txtMsgImposto, "Valor aproximado dos tributos - Lei da Transparência");
            // 
            // cbCodServico
            // 
            this.cbCodServico.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbCodServico.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCodServico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodServico.DropDownWidth = 500;
            this.cbCodServico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCodServico.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCodServico.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbCodServico.FormattingEnabled = true;
            this.cbCodServico.Location = new System.Drawing.Point(270, 3);
            this.cbCodServico.Name = "cbCodServico";
            this.cbCodServico.Size = new System.Drawing.Size(579, 20);
            this.cbCodServico.TabIndex = 316;
            this.toolTip1.SetToolTip(this.cbCodServico, "Código do Serviço");
            this.cbCodServico.SelectedIndexChanged += new System.EventHandler(this.cbCodServico_SelectedIndexChanged);
            // 
            // btnLocServico
            // 
            this.btnLocServico.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnLocServico.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLocServico.BackgroundImage")));
            this.btnLocServico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLocServico.CorClique = System.Drawing.Color.LightYellow;
            this.btnLocServico.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnLocServico.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnLocServico.CorHover = System.Drawing.Color.LightSkyBlue;
            this.btnLocServico.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnLocServico.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnLocServico.Degrade = false;
            this.btnLocServico.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLocServico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocServico.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLocServico.ForeColor = System.Drawing.Color.White;
            this.btnLocServico.Image = ((System.Drawing.Image)(resources.GetObject("btnLocServico.Image")));
            this.btnLocServico.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLocServico.Location = new System.Drawing.Point(1, 1);
            this.btnLocServico.Name = "btnLocServico";
            this.btnLocServico.Size = new System.Drawing.Size(128, 23);
            this.btnLocServico.TabIndex = 312;
            this.btnLocServico.Text = "Novo Serviço";
            this.btnLocServico.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnLocServico, "Pesquisa um serviço");
            this.btnLocServico.UseVisualStyleBackColor = false;
            this.btnLocServico.Click += new System.EventHandler(this.btnLocServico_Click);
            // 
            // btnFinanceiro
            // 
            this.btnFinanceiro.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFinanceiro.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFinanceiro.BackgroundImage")));
            this.btnFinanceiro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFinanceiro.CorClique = System.Drawing.Color.LightYellow;
            this.btnFinanceiro.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnFinanceiro.CorFocus = System.Drawing.Color.Bisque;
            this.btnFinanceiro.CorHover = System.Drawing.Color.LightCoral;
            this.btnFinanceiro.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnFinanceiro.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnFinanceiro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinanceiro.Degrade = true;
            this.btnFinanceiro.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnFinanceiro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinanceiro.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinanceiro.ForeColor = System.Drawing.Color.White;
            this.btnFinanceiro.Image = ((System.Drawing.Image)(resources.GetObject("btnFinanceiro.Image")));
            this.btnFinanceiro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinanceiro.Location = new System.Drawing.Point(777, 0);
            this.btnFinanceiro.Name = "btnFinanceiro";
            this.btnFinanceiro.Size = new System.Drawing.Size(83, 23);
            this.btnFinanceiro.TabIndex = 359;
            this.btnFinanceiro.Text = "Definir";
            this.btnFinanceiro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnFinanceiro, "Define o Financeiro do RPS");
            this.btnFinanceiro.UseVisualStyleBackColor = true;
            this.btnFinanceiro.Click += new System.EventHandler(this.btnFinanceiro_Click);
            // 
            // ckRemontarFinanceiro
            // 
            this.ckRemontarFinanceiro.BackColor = System.Drawing.Color.Transparent;
            this.ckRemontarFinanceiro.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckRemontarFinanceiro.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckRemontarFinanceiro.Location = new System.Drawing.Point(3, 154);
            this.ckRemontarFinanceiro.Name = "ckRemontarFinanceiro";
            this.ckRemontarFinanceiro.Size = new System.Drawing.Size(187, 28);
            this.ckRemontarFinanceiro.TabIndex = 362;
            this.ckRemontarFinanceiro.TabStop = false;
            this.ckRemontarFinanceiro.Text = "Plano de Pagto vinculado ao cliente";
            this.toolTip1.SetToolTip(this.ckRemontarFinanceiro, "Monta as parcelas com base no plano de pagamento vinculado ao cadastro do cliente" +
        ".");
            this.ckRemontarFinanceiro.UseVisualStyleBackColor = false;
            // 
            // ckEnviaEmailPref
            // 
            this.ckEnviaEmailPref.AutoSize = true;
            this.ckEnviaEmailPref.BackColor = System.Drawing.Color.Transparent;
            this.ckEnviaEmailPref.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckEnviaEmailPref.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckEnviaEmailPref.Location = new System.Drawing.Point(3, 137);
            this.ckEnviaEmailPref.Name = "ckEnviaEmailPref";
            this.ckEnviaEmailPref.Size = new System.Drawing.Size(137, 16);
            this.ckEnviaEmailPref.TabIndex = 361;
            this.ckEnviaEmailPref.TabStop = false;
            this.ckEnviaEmailPref.Text = "Enviar E-mail da NFSe";
            this.toolTip1.SetToolTip(this.ckEnviaEmailPref, "Envia um email ao cliente com um PDF do DANFS-e E o XML");
            this.ckEnviaEmailPref.UseVisualStyleBackColor = false;
            // 
            // ckNaoPedido
            // 
            this.ckNaoPedido.AutoSize = true;
            this.ckNaoPedido.BackColor = System.Drawing.Color.Transparent;
            this.ckNaoPedido.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckNaoPedido.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckNaoPedido.Location = new System.Drawing.Point(3, 20);
            this.ckNaoPedido.Name = "ckNaoPedido";
            this.ckNaoPedido.Size = new System.Drawing.Size(157, 16);
            this.ckNaoPedido.TabIndex = 360;
            this.ckNaoPedido.TabStop = false;
            this.ckNaoPedido.Text = "Não criar Pedido de Venda";
            this.toolTip1.SetToolTip(this.ckNaoPedido, "Ao fechar a nota, não será criado o pedido de venda");
            this.ckNaoPedido.UseVisualStyleBackColor = false;
            // 
            // ckDiscUnidQtd
            // 
            this.ckDiscUnidQtd.BackColor = System.Drawing.Color.Transparent;
            this.ckDiscUnidQtd.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckDiscUnidQtd.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckDiscUnidQtd.Location = new System.Drawing.Point(3, 85);
            this.ckDiscUnidQtd.Name = "ckDiscUnidQtd";
            this.ckDiscUnidQtd.Size = new System.Drawing.Size(184, 34);
            this.ckDiscUnidQtd.TabIndex = 359;
            this.ckDiscUnidQtd.TabStop = false;
            this.ckDiscUnidQtd.Text = "Qtde e Unidade na  Discriminação do Serviço";
            this.toolTip1.SetToolTip(this.ckDiscUnidQtd, "Marcar está opção quando quiser que  ao montar a discriminção  a partir dos serviç" +
        "os também montará o valor junto");
            this.ckDiscUnidQtd.UseVisualStyleBackColor = false;
            // 
            // ckFinanceiroEspecifico
            // 
            this.ckFinanceiroEspecifico.AutoSize = true;
            this.ckFinanceiroEspecifico.BackColor = System.Drawing.Color.Transparent;
            this.ckFinanceiroEspecifico.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFinanceiroEspecifico.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckFinanceiroEspecifico.Location = new System.Drawing.Point(3, 120);
            this.ckFinanceiroEspecifico.Name = "ckFinanceiroEspecifico";
            this.ckFinanceiroEspecifico.Size = new System.Drawing.Size(179, 16);
            this.ckFinanceiroEspecifico.TabIndex = 358;
            this.ckFinanceiroEspecifico.TabStop = false;
            this.ckFinanceiroEspecifico.Text = "Gerar Financeiro dos Impostos";
            this.toolTip1.SetToolTip(this.ckFinanceiroEspecifico, "Cria um lançamento contábil a cada imposto cujo valor seja maior que zero");
            this.ckFinanceiroEspecifico.UseVisualStyleBackColor = false;
            // 
            // ckImprimeDescValor
            // 
            this.ckImprimeDescValor.AutoSize = true;
            this.ckImprimeDescValor.BackColor = System.Drawing.Color.Transparent;
            this.ckImprimeDescValor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckImprimeDescValor.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckImprimeDescValor.Location = new System.Drawing.Point(3, 68);
            this.ckImprimeDescValor.Name = "ckImprimeDescValor";
            this.ckImprimeDescValor.Size = new System.Drawing.Size(197, 16);
            this.ckImprimeDescValor.TabIndex = 357;
            this.ckImprimeDescValor.TabStop = false;
            this.ckImprimeDescValor.Text = "Valor na Discriminação do Serviço";
            this.toolTip1.SetToolTip(this.ckImprimeDescValor, "Marcar está opção quando quiser que  ao montar a discriminção  a partir dos serviç" +
        "os também montará o valor junto");
            this.ckImprimeDescValor.UseVisualStyleBackColor = false;
            // 
            // ckNaoGerarFinanceiroPadrao
            // 
            this.ckNaoGerarFinanceiroPadrao.AutoSize = true;
            this.ckNaoGerarFinanceiroPadrao.BackColor = System.Drawing.Color.Transparent;
            this.ckNaoGerarFinanceiroPadrao.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckNaoGerarFinanceiroPadrao.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckNaoGerarFinanceiroPadrao.Location = new System.Drawing.Point(3, 3);
            this.ckNaoGerarFinanceiroPadrao.Name = "ckNaoGerarFinanceiroPadrao";
            this.ckNaoGerarFinanceiroPadrao.Size = new System.Drawing.Size(130, 16);
            this.ckNaoGerarFinanceiroPadrao.TabIndex = 356;
            this.ckNaoGerarFinanceiroPadrao.TabStop = false;
            this.ckNaoGerarFinanceiroPadrao.Text = "Não Gerar Financeiro";
            this.toolTip1.SetToolTip(this.ckNaoGerarFinanceiroPadrao, "A Opção de não gerar financeiro virá sempre marcada como padrão");
            this.ckNaoGerarFinanceiroPadrao.UseVisualStyleBackColor = false;
            // 
            // ckDestacarIss
            // 
            this.ckDestacarIss.BackColor = System.Drawing.Color.Transparent;
            this.ckDestacarIss.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckDestacarIss.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckDestacarIss.Location = new System.Drawing.Point(3, 37);
            this.ckDestacarIss.Name = "ckDestacarIss";
            this.ckDestacarIss.Size = new System.Drawing.Size(204, 30);
            this.ckDestacarIss.TabIndex = 355;
            this.ckDestacarIss.TabStop = false;
            this.ckDestacarIss.Text = "Somente Destacar ISS(Simples Nacional)";
            this.toolTip1.SetToolTip(this.ckDestacarIss, "Marcar  esta opção quando a empresa for Simples Nacional , deverá destacar o ISS " +
        "porem não deverá fazer nenhum cálculo.");
            this.ckDestacarIss.UseVisualStyleBackColor = false;
            // 
            // txtAuxContabil
            // 
            this.txtAuxContabil.BackColor = System.Drawing.Color.White;
            this.txtAuxContabil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuxContabil.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAuxContabil.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtAuxContabil.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAuxContabil.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAuxContabil.Location = new System.Drawing.Point(312, 302);
            this.txtAuxContabil.MaxLength = 5;
            this.txtAuxContabil.Name = "txtAuxContabil";
            this.txtAuxContabil.Size = new System.Drawing.Size(79, 21);
            this.txtAuxContabil.TabIndex = 364;
            this.toolTip1.SetToolTip(this.txtAuxContabil, "Número Auxiliar do Plano de Contas");
            // 
            // btnAddEspProd
            // 
            this.btnAddEspProd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddEspProd.BackgroundImage")));
            this.btnAddEspProd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddEspProd.CorClique = System.Drawing.Color.LightYellow;
            this.btnAddEspProd.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnAddEspProd.CorFocus = System.Drawing.Color.Bisque;
            this.btnAddEspProd.CorHover = System.Drawing.Color.LightCoral;
            this.btnAddEspProd.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnAddEspProd.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnAddEspProd.Degrade = true;
            this.btnAddEspProd.FlatAppearance.BorderSize = 0;
            this.btnAddEspProd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddEspProd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddEspProd.ForeColor = System.Drawing.Color.White;
            this.btnAddEspProd.Image = ((System.Drawing.Image)(resources.GetObject("btnAddEspProd.Image")));
            this.btnAddEspProd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddEspProd.Location = new System.Drawing.Point(740, 13);
            this.btnAddEspProd.Name = "btnAddEspProd";
            this.btnAddEspProd.Size = new System.Drawing.Size(108, 24);
            this.btnAddEspProd.TabIndex = 358;
            this.btnAddEspProd.Text = "Adicionar";
            this.btnAddEspProd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAddEspProd, "Adiciona novo código de serviço associado a atividade");
            this.btnAddEspProd.UseVisualStyleBackColor = true;
            this.btnAddEspProd.Click += new System.EventHandler(this.btnAddEspProd_Click);
            // 
            // btnAddObras
            // 
            this.btnAddObras.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddObras.BackgroundImage")));
            this.btnAddObras.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddObras.CorClique = System.Drawing.Color.LightYellow;
            this.btnAddObras.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnAddObras.CorFocus = System.Drawing.Color.Bisque;
            this.btnAddObras.CorHover = System.Drawing.Color.LightCoral;
            this.btnAddObras.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnAddObras.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnAddObras.Degrade = true;
            this.btnAddObras.FlatAppearance.BorderSize = 0;
            this.btnAddObras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddObras.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddObras.ForeColor = System.Drawing.Color.White;
            this.btnAddObras.Image = ((System.Drawing.Image)(resources.GetObject("btnAddObras.Image")));
            this.btnAddObras.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddObras.Location = new System.Drawing.Point(740, 13);
            this.btnAddObras.Name = "btnAddObras";
            this.btnAddObras.Size = new System.Drawing.Size(108, 24);
            this.btnAddObras.TabIndex = 358;
            this.btnAddObras.Text = "Adicionar";
            this.btnAddObras.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAddObras, "Adiciona nova condição de impostos");
            this.btnAddObras.UseVisualStyleBackColor = true;
            this.btnAddObras.Click += new System.EventHandler(this.btnAddObras_Click);
            // 
            // txtReterISSApartir
            // 
            this.txtReterISSApartir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReterISSApartir.casas_decimais_manual = false;
            this.txtReterISSApartir.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReterISSApartir.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtReterISSApartir.Location = new System.Drawing.Point(189, 34);
            this.txtReterISSApartir.MaxLength = 6;
            this.txtReterISSApartir.Name = "txtReterISSApartir";
            this.txtReterISSApartir.numero_casas_decimais_manual = 2;
            this.txtReterISSApartir.Size = new System.Drawing.Size(142, 21);
            this.txtReterISSApartir.TabIndex = 359;
            this.txtReterISSApartir.Text = "0,00";
            this.txtReterISSApartir.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtReterISSApartir, "Percentual do ISS Padrão");
            this.txtReterISSApartir.Visible = false;
            // 
            // btnAddImposto
            // 
            this.btnAddImposto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddImposto.BackgroundImage")));
            this.btnAddImposto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddImposto.CorClique = System.Drawing.Color.LightYellow;
            this.btnAddImposto.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnAddImposto.CorFocus = System.Drawing.Color.Bisque;
            this.btnAddImposto.CorHover = System.Drawing.Color.LightCoral;
            this.btnAddImposto.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnAddImposto.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnAddImposto.Degrade = true;
            this.btnAddImposto.FlatAppearance.BorderSize = 0;
            this.btnAddImposto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddImposto.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddImposto.ForeColor = System.Drawing.Color.White;
            this.btnAddImposto.Image = ((System.Drawing.Image)(resources.GetObject("btnAddImposto.Image")));
            this.btnAddImposto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddImposto.Location = new System.Drawing.Point(740, 13);
            this.btnAddImposto.Name = "btnAddImposto";
            this.btnAddImposto.Size = new System.Drawing.Size(108, 24);
            this.btnAddImposto.TabIndex = 358;
            this.btnAddImposto.Text = "Adicionar";
            this.btnAddImposto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAddImposto, "Adiciona nova condição de impostos");
            this.btnAddImposto.UseVisualStyleBackColor = true;
            this.btnAddImposto.Click += new System.EventHandler(this.btnAddImposto_Click);
            // 
            // btnSalvaConfig
            // 
            this.btnSalvaConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSalvaConfig.BackgroundImage")));
            this.btnSalvaConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSalvaConfig.CorClique = System.Drawing.Color.LightYellow;
            this.btnSalvaConfig.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnSalvaConfig.CorFocus = System.Drawing.Color.Bisque;
            this.btnSalvaConfig.CorHover = System.Drawing.Color.LightCoral;
            this.btnSalvaConfig.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnSalvaConfig.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnSalvaConfig.Degrade = true;
            this.btnSalvaConfig.FlatAppearance.BorderSize = 0;
            this.btnSalvaConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalvaConfig.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvaConfig.ForeColor = System.Drawing.Color.White;
            this.btnSalvaConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvaConfig.Image")));
            this.btnSalvaConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvaConfig.Location = new System.Drawing.Point(674, 337);
            this.btnSalvaConfig.Name = "btnSalvaConfig";
            this.btnSalvaConfig.Size = new System.Drawing.Size(183, 43);
            this.btnSalvaConfig.TabIndex = 357;
            this.btnSalvaConfig.Text = "Salvar Configurações";
            this.btnSalvaConfig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnSalvaConfig, "Salvar Configurações");
            this.btnSalvaConfig.UseVisualStyleBackColor = true;
            this.btnSalvaConfig.Click += new System.EventHandler(this.btnSalvaConfig_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.CorClique = System.Drawing.Color.LightYellow;
            this.btnAdd.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnAdd.CorFocus = System.Drawing.Color.Bisque;
            this.btnAdd.CorHover = System.Drawing.Color.LightCoral;
            this.btnAdd.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnAdd.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnAdd.Degrade = true;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(740, 13);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(108, 24);
            this.btnAdd.TabIndex = 358;
            this.btnAdd.Text = "Adicionar";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAdd, "Adiciona novo código de serviço associado a atividade");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtInssPadrao
            // 
            this.txtInssPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInssPadrao.casas_decimais_manual = false;
            this.txtInssPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInssPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtInssPadrao.Location = new System.Drawing.Point(94, 88);
            this.txtInssPadrao.MaxLength = 6;
            this.txtInssPadrao.Name = "txtInssPadrao";
            this.txtInssPadrao.numero_casas_decimais_manual = 2;
            this.txtInssPadrao.Size = new System.Drawing.Size(56, 21);
            this.txtInssPadrao.TabIndex = 287;
            this.txtInssPadrao.Text = "0,00";
            this.txtInssPadrao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtInssPadrao, "Percentual do INSS padrão");
            // 
            // txtCSLLPadrao
            // 
            this.txtCSLLPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCSLLPadrao.casas_decimais_manual = false;
            this.txtCSLLPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCSLLPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCSLLPadrao.Location = new System.Drawing.Point(94, 169);
            this.txtCSLLPadrao.MaxLength = 6;
            this.txtCSLLPadrao.Name = "txtCSLLPadrao";
            this.txtCSLLPadrao.numero_casas_decimais_manual = 2;
            this.txtCSLLPadrao.Size = new System.Drawing.Size(56, 21);
            this.txtCSLLPadrao.TabIndex = 290;
            this.txtCSLLPadrao.Text = "0,00";
            this.txtCSLLPadrao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtCSLLPadrao, "Percentual do CSLL padrão");
            // 
            // txtIRRFPadrao
            // 
            this.txtIRRFPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIRRFPadrao.casas_decimais_manual = false;
            this.txtIRRFPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIRRFPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtIRRFPadrao.Location = new System.Drawing.Point(94, 61);
            this.txtIRRFPadrao.MaxLength = 6;
            this.txtIRRFPadrao.Name = "txtIRRFPadrao";
            this.txtIRRFPadrao.numero_casas_decimais_manual = 2;
            this.txtIRRFPadrao.Size = new System.Drawing.Size(56, 21);
            this.txtIRRFPadrao.TabIndex = 286;
            this.txtIRRFPadrao.Text = "0,00";
            this.txtIRRFPadrao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtIRRFPadrao, "Percentual do IRRF Padrão");
            // 
            // txtISSPadrao
            // 
            this.txtISSPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtISSPadrao.casas_decimais_manual = false;
            this.txtISSPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtISSPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtISSPadrao.Location = new System.Drawing.Point(94, 34);
            this.txtISSPadrao.MaxLength = 6;
            this.txtISSPadrao.Name = "txtISSPadrao";
            this.txtISSPadrao.numero_casas_decimais_manual = 2;
            this.txtISSPadrao.Size = new System.Drawing.Size(56, 21);
            this.txtISSPadrao.TabIndex = 285;
            this.txtISSPadrao.Text = "0,00";
            this.txtISSPadrao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtISSPadrao, "Percentual do ISS Padrão");
            // 
            // txtCofinsPadrao
            // 
            this.txtCofinsPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCofinsPadrao.casas_decimais_manual = false;
            this.txtCofinsPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCofinsPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCofinsPadrao.Location = new System.Drawing.Point(94, 142);
            this.txtCofinsPadrao.MaxLength = 6;
            this.txtCofinsPadrao.Name = "txtCofinsPadrao";
            this.txtCofinsPadrao.numero_casas_decimais_manual = 2;
            this.txtCofinsPadrao.Size = new System.Drawing.Size(56, 21);
            this.txtCofinsPadrao.TabIndex = 289;
            this.txtCofinsPadrao.Text = "0,00";
            this.txtCofinsPadrao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtCofinsPadrao, "Percentual do COFINS padrão");
            // 
            // txtPisPadrao
            // 
            this.txtPisPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPisPadrao.casas_decimais_manual = false;
            this.txtPisPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPisPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtPisPadrao.Location = new System.Drawing.Point(94, 115);
            this.txtPisPadrao.MaxLength = 6;
            this.txtPisPadrao.Name = "txtPisPadrao";
            this.txtPisPadrao.numero_casas_decimais_manual = 2;
            this.txtPisPadrao.Size = new System.Drawing.Size(56, 21);
            this.txtPisPadrao.TabIndex = 288;
            this.txtPisPadrao.Text = "0,00";
            this.txtPisPadrao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtPisPadrao, "Percentual do PIS padrão");
            // 
            // btnLocaServPadrao
            // 
            this.btnLocaServPadrao.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnLocaServPadrao.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLocaServPadrao.BackgroundImage")));
            this.btnLocaServPadrao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLocaServPadrao.CorClique = System.Drawing.Color.LightYellow;
            this.btnLocaServPadrao.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnLocaServPadrao.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnLocaServPadrao.CorHover = System.Drawing.Color.LightSkyBlue;
            this.btnLocaServPadrao.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnLocaServPadrao.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnLocaServPadrao.Degrade = false;
            this.btnLocaServPadrao.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLocaServPadrao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocaServPadrao.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnLocaServPadrao.ForeColor = System.Drawing.Color.White;
            this.btnLocaServPadrao.Image = ((System.Drawing.Image)(resources.GetObject("btnLocaServPadrao.Image")));
            this.btnLocaServPadrao.Location = new System.Drawing.Point(12, 41);
            this.btnLocaServPadrao.Name = "btnLocaServPadrao";
            this.btnLocaServPadrao.Size = new System.Drawing.Size(27, 23);
            this.btnLocaServPadrao.TabIndex = 4013;
            this.btnLocaServPadrao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnLocaServPadrao, "Pesquisa Código de Serviço");
            this.btnLocaServPadrao.UseVisualStyleBackColor = false;
            this.btnLocaServPadrao.Click += new System.EventHandler(this.btnLocaServPadrao_Click);
            // 
            // txtTexoPadraoServicos
            // 
            this.txtTexoPadraoServicos.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTexoPadraoServicos.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTexoPadraoServicos.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtTexoPadraoServicos.Location = new System.Drawing.Point(8, 221);
            this.txtTexoPadraoServicos.MaxLength = 1024;
            this.txtTexoPadraoServicos.Multiline = true;
            this.txtTexoPadraoServicos.Name = "txtTexoPadraoServicos";
            this.txtTexoPadraoServicos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTexoPadraoServicos.Size = new System.Drawing.Size(406, 63);
            this.txtTexoPadraoServicos.TabIndex = 347;
            this.toolTip1.SetToolTip(this.txtTexoPadraoServicos, "Texto padrão que aparecerá em toda descrição serviço");
            // 
            // cbCSTPISCOFINS
            // 
            this.cbCSTPISCOFINS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbCSTPISCOFINS.DropDownHeight = 300;
            this.cbCSTPISCOFINS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCSTPISCOFINS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCSTPISCOFINS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbCSTPISCOFINS.FormattingEnabled = true;
            this.cbCSTPISCOFINS.IntegralHeight = false;
            this.cbCSTPISCOFINS.Items.AddRange(new object[] {
            "00 - Nenhum",
            "01 - Operação Tributável com Alíquota Básica",
            "02 - Operação Tributável com Alíquota Diferenciada",
            "03 - Operação Tributável com Alíquota por Unidade de Medida de Produto",
            "04 - Operação Tributável monofásica - Revenda a Alíquota Zero",
            "05 - Operação Tributável por Substituição Tributária",
            "06 - Operação Tributável a Alíquota Zero",
            "07 - Operação Tributável da Contribuição",
            "08 - Operação sem Incidência da Contribuição",
            "09 - Operação com Suspensão da Contribuição"});
            this.cbCSTPISCOFINS.Location = new System.Drawing.Point(15, 40);
            this.cbCSTPISCOFINS.Name = "cbCSTPISCOFINS";
            this.cbCSTPISCOFINS.Size = new System.Drawing.Size(141, 21);
            this.cbCSTPISCOFINS.TabIndex = 342;
            this.cbCSTPISCOFINS.Tag = "";
            this.toolTip1.SetToolTip(this.cbCSTPISCOFINS, "ISS Retido");
            this.cbCSTPISCOFINS.SelectionChangeCommitted += new System.EventHandler(this.cbCSTPISCOFINS_SelectionChangeCommitted);
            // 
            // cbTipoCancelamento
            // 
            this.cbTipoCancelamento.BackColor = System.Drawing.Color.Gainsboro;
            this.cbTipoCancelamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoCancelamento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoCancelamento.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTipoCancelamento.ForeColor = System.Drawing.Color.DodgerBlue;
            this.cbTipoCancelamento.FormattingEnabled = true;
            this.cbTipoCancelamento.Items.AddRange(new object[] {
            "1 - Erro na Emissão",
            "2 - Serviço não Prestado",
            "9 - Outros"});
            this.cbTipoCancelamento.Location = new System.Drawing.Point(13, 38);
            this.cbTipoCancelamento.Name = "cbTipoCancelamento";
            this.cbTipoCancelamento.Size = new System.Drawing.Size(403, 20);
            this.cbTipoCancelamento.TabIndex = 360;
            this.toolTip1.SetToolTip(this.cbTipoCancelamento, "Se é optante ou não pelo simples nacional");
            this.cbTipoCancelamento.Visible = false;
            this.cbTipoCancelamento.SelectedIndexChanged += new System.EventHandler(this.cbTipoCancelamento_SelectedIndexChanged);
            // 
            // btnConfirmaCanc
            // 
            this.btnConfirmaCanc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConfirmaCanc.BackgroundImage")));
            this.btnConfirmaCanc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfirmaCanc.CorClique = System.Drawing.Color.LightYellow;
            this.btnConfirmaCanc.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnConfirmaCanc.CorFocus = System.Drawing.Color.Bisque;
            this.btnConfirmaCanc.CorHover = System.Drawing.Color.LightCoral;
            this.btnConfirmaCanc.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnConfirmaCanc.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnConfirmaCanc.Degrade = true;
            this.btnConfirmaCanc.FlatAppearance.BorderSize = 0;
            this.btnConfirmaCanc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirmaCanc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirmaCanc.ForeColor = System.Drawing.Color.White;
            this.btnConfirmaCanc.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirmaCanc.Image")));
            this.btnConfirmaCanc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmaCanc.Location = new System.Drawing.Point(153, 136);
            this.btnConfirmaCanc.Name = "btnConfirmaCanc";
            this.btnConfirmaCanc.Size = new System.Drawing.Size(108, 24);
            this.btnConfirmaCanc.TabIndex = 359;
            this.btnConfirmaCanc.Text = "Confirmar";
            this.btnConfirmaCanc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnConfirmaCanc, "Adiciona novo código de serviço associado a atividade");
            this.btnConfirmaCanc.UseVisualStyleBackColor = true;
            this.btnConfirmaCanc.Click += new System.EventHandler(this.btnConfirmaCanc_Click);
            // 
            // imgAtalhos
            // 
            this.imgAtalhos.BackColor = System.Drawing.Color.Transparent;
            this.imgAtalhos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgAtalhos.Dock = System.Windows.Forms.DockStyle.Right;
            this.imgAtalhos.Image = ((System.Drawing.Image)(resources.GetObject("imgAtalhos.Image")));
            this.imgAtalhos.Location = new System.Drawing.Point(836, 0);
            this.imgAtalhos.Name = "imgAtalhos";
            this.imgAtalhos.Size = new System.Drawing.Size(40, 45);
            this.imgAtalhos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgAtalhos.TabIndex = 217;
            this.imgAtalhos.TabStop = false;
            this.toolTip1.SetToolTip(this.imgAtalhos, "Ver atalhos");
            this.imgAtalhos.Click += new System.EventHandler(this.imgAtalhos_Click);
            // 
            // cbPISCofinsRetido
            // 
            this.cbPISCofinsRetido.BackColor = System.Drawing.Color.Gainsboro;
            this.cbPISCofinsRetido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPISCofinsRetido.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPISCofinsRetido.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbPISCofinsRetido.FormattingEnabled = true;
            this.cbPISCofinsRetido.Items.AddRange(new object[] {
            "1 - PIS/COFINS Retido",
            "2 - PIS/COFINS Não Retido",
            "3 - PIS Retido/COFINS Não Retido",
            "4 - PIS Não Retido/COFINS Retido"});
            this.cbPISCofinsRetido.Location = new System.Drawing.Point(607, 40);
            this.cbPISCofinsRetido.Name = "cbPISCofinsRetido";
            this.cbPISCofinsRetido.Size = new System.Drawing.Size(112, 21);
            this.cbPISCofinsRetido.TabIndex = 345;
            this.cbPISCofinsRetido.Tag = "";
            this.toolTip1.SetToolTip(this.cbPISCofinsRetido, "ISS Retido");
            // 
            // txtBCPISCofins
            // 
            this.txtBCPISCofins.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBCPISCofins.casas_decimais_manual = false;
            this.txtBCPISCofins.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBCPISCofins.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtBCPISCofins.Location = new System.Drawing.Point(177, 40);
            this.txtBCPISCofins.Name = "txtBCPISCofins";
            this.txtBCPISCofins.numero_casas_decimais_manual = 2;
            this.txtBCPISCofins.Size = new System.Drawing.Size(98, 21);
            this.txtBCPISCofins.TabIndex = 347;
            this.txtBCPISCofins.Text = "0,00";
            this.txtBCPISCofins.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtBCPISCofins, "Valor do ISS Retido");
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label41.Location = new System.Drawing.Point(14, 72);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(64, 12);
            this.label41.TabIndex = 322;
            this.label41.Text = "Tipo de DPS";
            this.toolTip1.SetToolTip(this.label41, "Tipo de Emissão do RPS");
            // 
            // cbTipoNFSe
            // 
            this.cbTipoNFSe.BackColor = System.Drawing.Color.Gainsboro;
            this.cbTipoNFSe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoNFSe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoNFSe.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTipoNFSe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.cbTipoNFSe.FormattingEnabled = true;
            this.cbTipoNFSe.Items.AddRange(new object[] {
            "0 - DPS Normal",
            "1 - DPS Substituição"});
            this.cbTipoNFSe.Location = new System.Drawing.Point(14, 86);
            this.cbTipoNFSe.Name = "cbTipoNFSe";
            this.cbTipoNFSe.Size = new System.Drawing.Size(151, 20);
            this.cbTipoNFSe.TabIndex = 310;
            this.toolTip1.SetToolTip(this.cbTipoNFSe, "0 - RPS normal será gerado\r\n1 - RPS de substituição será gerado. Você deverá ref" +
        "erenciar o RPS a ser substituido e este será cancelado na prefeitura");
            this.cbTipoNFSe.SelectedValueChanged += new System.EventHandler(this.cbTipoRPS_SelectedIndexChanged);
            this.cbTipoNFSe.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label23.Location = new System.Drawing.Point(469, 72);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(119, 12);
            this.label23.TabIndex = 344;
            this.label23.Text = "Motivo da Substituição";
            this.toolTip1.SetToolTip(this.label23, "Motivo da Substituição");
            this.label23.Visible = false;
            // 
            // cbMotivoSubst
            // 
            this.cbMotivoSubst.BackColor = System.Drawing.Color.Gainsboro;
            this.cbMotivoSubst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMotivoSubst.DropDownWidth = 400;
            this.cbMotivoSubst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMotivoSubst.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMotivoSubst.ForeColor = System.Drawing.Color.DodgerBlue;
            this.cbMotivoSubst.FormattingEnabled = true;
            this.cbMotivoSubst.Items.AddRange(new object[] {
            "00 - Nenhum",
            "01 - Desenquadramento de NFS-e do Simples Nacional",
            "02 - Enquadramento de NFS-e no Simples Nacional",
            "03 - Inclusão Retroativa de Imunidade/Isenção para NFS-e",
            "04 - Exclusão Retroativa de Imunidade/Isenção para NFS-e",
            "05 - Rejeição de NFS-e pelo tomador ou pelo intermediário se responsável pelo r" +
                "ecolhimento do tributo",
            "99 - Outros"});
            this.cbMotivoSubst.Location = new System.Drawing.Point(469, 86);
            this.cbMotivoSubst.Name = "cbMotivoSubst";
            this.cbMotivoSubst.Size = new System.Drawing.Size(190, 20);
            this.cbMotivoSubst.TabIndex = 343;
            this.toolTip1.SetToolTip(this.cbMotivoSubst, "Motivo da substituição da NFS-e");
            this.cbMotivoSubst.Visible = false;
            this.cbMotivoSubst.SelectedIndexChanged += new System.EventHandler(this.cbMotivoSubst_SelectedIndexChanged);
            this.cbMotivoSubst.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // dtEmissao
            // 
            this.dtEmissao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEmissao.Location = new System.Drawing.Point(739, 44);
            this.dtEmissao.Name = "dtEmissao";
            this.dtEmissao.Size = new System.Drawing.Size(107, 21);
            this.dtEmissao.TabIndex = 306;
            this.toolTip1.SetToolTip(this.dtEmissao, "Data de Emissão do RPS");
            this.dtEmissao.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // dtCompetencia
            // 
            this.dtCompetencia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCompetencia.Location = new System.Drawing.Point(618, 44);
            this.dtCompetencia.Name = "dtCompetencia";
            this.dtCompetencia.Size = new System.Drawing.Size(115, 21);
            this.dtCompetencia.TabIndex = 340;
            this.toolTip1.SetToolTip(this.dtCompetencia, "Data de Emissão do RPS");
            this.dtCompetencia.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // dateInicioEvento
            // 
            this.dateInicioEvento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateInicioEvento.Location = new System.Drawing.Point(187, 20);
            this.dateInicioEvento.Name = "dateInicioEvento";
            this.dateInicioEvento.Size = new System.Drawing.Size(115, 21);
            this.dateInicioEvento.TabIndex = 400;
            this.toolTip1.SetToolTip(this.dateInicioEvento, "Data de Emissão do RPS");
            // 
            // dateFimEvento
            // 
            this.dateFimEvento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFimEvento.Location = new System.Drawing.Point(308, 20);
            this.dateFimEvento.Name = "dateFimEvento";
            this.dateFimEvento.Size = new System.Drawing.Size(107, 21);
            this.dateFimEvento.TabIndex = 398;
            this.toolTip1.SetToolTip(this.dateFimEvento, "Data de Emissão do RPS");
            // 
            // txtNIFIntermed
            // 
            this.txtNIFIntermed.BackColor = System.Drawing.SystemColors.Window;
            this.txtNIFIntermed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNIFIntermed.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNIFIntermed.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtNIFIntermed.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNIFIntermed.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtNIFIntermed.Location = new System.Drawing.Point(621, 114);
            this.txtNIFIntermed.MaxLength = 40;
            this.txtNIFIntermed.Name = "txtNIFIntermed";
            this.txtNIFIntermed.Size = new System.Drawing.Size(68, 18);
            this.txtNIFIntermed.TabIndex = 395;
            this.txtNIFIntermed.Tipo = Meus_Controles.TextBox_global.TipoValida.INSCRICAO_CPF_CNPJ;
            this.toolTip1.SetToolTip(this.txtNIFIntermed, "CEP do Cliente");
            // 
            // txtEndeIntermed
            // 
            this.txtEndeIntermed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndeIntermed.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEndeIntermed.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtEndeIntermed.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEndeIntermed.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtEndeIntermed.Location = new System.Drawing.Point(617, 150);
            this.txtEndeIntermed.MaxLength = 255;
            this.txtEndeIntermed.Name = "txtEndeIntermed";
            this.txtEndeIntermed.Size = new System.Drawing.Size(225, 18);
            this.txtEndeIntermed.TabIndex = 399;
            this.toolTip1.SetToolTip(this.txtEndeIntermed, "Endereço do Cliente");
            // 
            // btnPesqIntermed
            // 
            this.btnPesqIntermed.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnPesqIntermed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPesqIntermed.BackgroundImage")));
            this.btnPesqIntermed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPesqIntermed.CorClique = System.Drawing.Color.LightYellow;
            this.btnPesqIntermed.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnPesqIntermed.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnPesqIntermed.CorHover = System.Drawing.Color.LightSkyBlue;
            this.btnPesqIntermed.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnPesqIntermed.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnPesqIntermed.Degrade = false;
            this.btnPesqIntermed.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPesqIntermed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesqIntermed.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnPesqIntermed.ForeColor = System.Drawing.Color.White;
            this.btnPesqIntermed.Image = ((System.Drawing.Image)(resources.GetObject("btnPesqIntermed.Image")));
            this.btnPesqIntermed.Location = new System.Drawing.Point(3, 1);
            this.btnPesqIntermed.Name = "btnPesqIntermed";
            this.btnPesqIntermed.Size = new System.Drawing.Size(27, 23);
            this.btnPesqIntermed.TabIndex = 4013;
        }
    }
}
