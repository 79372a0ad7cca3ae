using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Net.Mail;
using System.Net.Sockets;
using Meus_Controles;
using padrao;
using Ionic.Zip;
using System.Security.Authentication;
using System.Web.Services;
using CrystalDecisions.CrystalReports.Engine;
using dataset;
using System.Security.Cryptography;
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using System.Net.Http;
using System.Web;
using Npgsql;
using NpgsqlTypes;

namespace nota
{
    public partial class Cp_06_00 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// The three state drop-downs share ds and "dtEstado.uf" here; Cp_06_00_Shown gives each
        /// its own binding position, so choosing a state in one leaves the others.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cp_06_00));
            this.txtRNTRCPadrao.Location = new System.Drawing.Point(631, 38);
            this.txtRNTRCPadrao.MaxLength = 8;
            this.txtRNTRCPadrao.Name = "txtRNTRCPadrao";
            this.txtRNTRCPadrao.Size = new System.Drawing.Size(126, 21);
            this.txtRNTRCPadrao.TabIndex = 4023;
            this.txtRNTRCPadrao.Tipo = Meus_Controles.TextBox_global.TipoValida.Numerico;
            this.toolTip1.SetToolTip(this.txtRNTRCPadrao, "Digite o Registro Nacional de Transportadores Rodoviários de Carga");
            this.btnAtSchemas.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAtSchemas.BackgroundImage")));
            this.btnAtSchemas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAtSchemas.CorClique = System.Drawing.Color.Gold;
            this.btnAtSchemas.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnAtSchemas.CorFocus = System.Drawing.Color.Bisque;
            this.btnAtSchemas.CorHover = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnAtSchemas.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnAtSchemas.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnAtSchemas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAtSchemas.Degrade = true;
            this.btnAtSchemas.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAtSchemas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAtSchemas.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAtSchemas.ForeColor = System.Drawing.Color.White;
            this.btnAtSchemas.Image = ((System.Drawing.Image)(resources.GetObject("btnAtSchemas.Image")));
            this.btnAtSchemas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAtSchemas.Location = new System.Drawing.Point(881, 96);
            this.btnAtSchemas.Name = "btnAtSchemas";
            this.btnAtSchemas.Size = new System.Drawing.Size(180, 36);
            this.btnAtSchemas.TabIndex = 1087;
            this.btnAtSchemas.Text = "Atualizar schemas";
            this.btnAtSchemas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAtSchemas, "Salvar Configurações");
            this.btnAtSchemas.UseVisualStyleBackColor = true;
            this.btnAtSchemas.Click += new System.EventHandler(this.btnAtSchemas_Click);
            // 
            // cbVersaoCte
            // 
            this.cbVersaoCte.BackColor = System.Drawing.Color.White;
            this.cbVersaoCte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVersaoCte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVersaoCte.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbVersaoCte.FormattingEnabled = true;
            this.cbVersaoCte.Items.AddRange(new object[] {
            "4.00"});
            this.cbVersaoCte.Location = new System.Drawing.Point(763, 40);
            this.cbVersaoCte.Name = "cbVersaoCte";
            this.cbVersaoCte.Size = new System.Drawing.Size(103, 21);
            this.cbVersaoCte.TabIndex = 1085;
            this.toolTip1.SetToolTip(this.cbVersaoCte, "Tomador do Serviço(Caso for Outros, deverá ser informado abaixo)");
            // 
            // cbCodSitTribPadrao
            // 
            this.cbCodSitTribPadrao.BackColor = System.Drawing.Color.White;
            this.cbCodSitTribPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodSitTribPadrao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCodSitTribPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbCodSitTribPadrao.FormattingEnabled = true;
            this.cbCodSitTribPadrao.Items.AddRange(new object[] {
            "00 - TRIBUTAÇÃO NORMAL DO ICMS",
            "20 - TRIBUTAÇÃO COM REDUÇÃO DE BC DE ICMS",
            "40 - ICMS ISENÇÃO",
            "41 - ICMS NÃO TRIBUTADO",
            "51 - ICMS DIFERIDO",
            "60 - ICMS COBRADO ANTERIORMENTE POR SUBST. TRIB",
            "90 - ICMS OUTROS",
            "90 - ICMS DEVIDO A UF DE ORIGEM DA PRESTAÇÃO",
            "SIMPLES NACIONAL"});
            this.cbCodSitTribPadrao.Location = new System.Drawing.Point(18, 85);
            this.cbCodSitTribPadrao.Name = "cbCodSitTribPadrao";
            this.cbCodSitTribPadrao.Size = new System.Drawing.Size(245, 21);
            this.cbCodSitTribPadrao.TabIndex = 518;
            this.toolTip1.SetToolTip(this.cbCodSitTribPadrao, "Classificação Tributária do");
            this.btnSalvarConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSalvarConfig.BackgroundImage")));
            this.btnSalvarConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSalvarConfig.CorClique = System.Drawing.Color.Gold;
            this.btnSalvarConfig.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnSalvarConfig.CorFocus = System.Drawing.Color.Bisque;
            this.btnSalvarConfig.CorHover = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnSalvarConfig.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnSalvarConfig.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnSalvarConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalvarConfig.Degrade = true;
            this.btnSalvarConfig.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSalvarConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalvarConfig.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvarConfig.ForeColor = System.Drawing.Color.White;
            this.btnSalvarConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvarConfig.Image")));
            this.btnSalvarConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvarConfig.Location = new System.Drawing.Point(397, 192);
            this.btnSalvarConfig.Name = "btnSalvarConfig";
            this.btnSalvarConfig.Size = new System.Drawing.Size(175, 36);
            this.btnSalvarConfig.TabIndex = 478;
            this.btnSalvarConfig.Text = "Salvar Configurações";
            this.btnSalvarConfig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnSalvarConfig, "Salvar Configurações");
            this.btnSalvarConfig.UseVisualStyleBackColor = true;
            this.btnSalvarConfig.Click += new System.EventHandler(this.btnSalvarConfig_Click);
            // 
            // txtEmailContador
            // 
            this.txtEmailContador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailContador.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtEmailContador.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtEmailContador.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailContador.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtEmailContador.Location = new System.Drawing.Point(18, 138);
            this.txtEmailContador.MaxLength = 60;
            this.txtEmailContador.Name = "txtEmailContador";
            this.txtEmailContador.Size = new System.Drawing.Size(391, 21);
            this.txtEmailContador.TabIndex = 464;
            this.toolTip1.SetToolTip(this.txtEmailContador, "E-Mail do Contador que será enviado os MDF-es em monitoração");
            // 
            // cbTipoTranspPadrao
            // 
            this.cbTipoTranspPadrao.BackColor = System.Drawing.Color.White;
            this.cbTipoTranspPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoTranspPadrao.DropDownWidth = 250;
            this.cbTipoTranspPadrao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoTranspPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTipoTranspPadrao.FormattingEnabled = true;
            this.cbTipoTranspPadrao.Items.AddRange(new object[] {
            "01-Rodoviário",
            "02-Aéreo",
            "03-Aquaviário",
            "04-Ferroviário",
            "05-Dutoviário",
            "06 - Transporte de Pessoas",
            "07 - Transporte de Valores",
            "08 - Excesso de Bagagem"});
            this.cbTipoTranspPadrao.Location = new System.Drawing.Point(447, 37);
            this.cbTipoTranspPadrao.Name = "cbTipoTranspPadrao";
            this.cbTipoTranspPadrao.Size = new System.Drawing.Size(178, 21);
            this.cbTipoTranspPadrao.TabIndex = 460;
            this.toolTip1.SetToolTip(this.cbTipoTranspPadrao, "Modal");
            // 
            // cbOrientacao
            // 
            this.cbOrientacao.BackColor = System.Drawing.Color.White;
            this.cbOrientacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrientacao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOrientacao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbOrientacao.FormattingEnabled = true;
            this.cbOrientacao.Items.AddRange(new object[] {
            "1 - Retrato",
            "2 - Paisagem"});
            this.cbOrientacao.Location = new System.Drawing.Point(314, 37);
            this.cbOrientacao.Name = "cbOrientacao";
            this.cbOrientacao.Size = new System.Drawing.Size(111, 21);
            this.cbOrientacao.TabIndex = 451;
            this.toolTip1.SetToolTip(this.cbOrientacao, "Formato de impressão do");
            // 
            // rbHomo
            // 
            this.rbHomo.AutoSize = true;
            this.rbHomo.BackColor = System.Drawing.Color.Transparent;
            this.rbHomo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbHomo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.rbHomo.Location = new System.Drawing.Point(23, 52);
            this.rbHomo.Name = "rbHomo";
            this.rbHomo.Size = new System.Drawing.Size(113, 17);
            this.rbHomo.TabIndex = 446;
            this.rbHomo.Text = "Homologação";
            this.toolTip1.SetToolTip(this.rbHomo, "O valor da nota irá diretamente para conta Estoque");
            this.rbHomo.UseVisualStyleBackColor = false;
            // 
            // btnAddEntrega
            // 
            this.btnAddEntrega.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddEntrega.BackgroundImage")));
            this.btnAddEntrega.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddEntrega.CorClique = System.Drawing.Color.Gold;
            this.btnAddEntrega.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnAddEntrega.CorFocus = System.Drawing.Color.Bisque;
            this.btnAddEntrega.CorHover = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnAddEntrega.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnAddEntrega.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnAddEntrega.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddEntrega.Degrade = true;
            this.btnAddEntrega.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAddEntrega.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddEntrega.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddEntrega.ForeColor = System.Drawing.Color.White;
            this.btnAddEntrega.Image = ((System.Drawing.Image)(resources.GetObject("btnAddEntrega.Image")));
            this.btnAddEntrega.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddEntrega.Location = new System.Drawing.Point(619, 51);
            this.btnAddEntrega.Name = "btnAddEntrega";
            this.btnAddEntrega.Size = new System.Drawing.Size(91, 25);
            this.btnAddEntrega.TabIndex = 514;
            this.btnAddEntrega.Text = "Adicionar";
            this.btnAddEntrega.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAddEntrega, "Adicionar uma medida de carga");
            this.btnAddEntrega.UseVisualStyleBackColor = true;
            this.btnAddEntrega.Click += new System.EventHandler(this.btnAddEntrega_Click);
            // 
            // txtCaracteristicaTransp
            // 
            this.txtCaracteristicaTransp.BackColor = System.Drawing.Color.White;
            this.txtCaracteristicaTransp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaracteristicaTransp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCaracteristicaTransp.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCaracteristicaTransp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaracteristicaTransp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCaracteristicaTransp.Location = new System.Drawing.Point(45, 193);
            this.txtCaracteristicaTransp.MaxLength = 15;
            this.txtCaracteristicaTransp.Name = "txtCaracteristicaTransp";
            this.txtCaracteristicaTransp.Size = new System.Drawing.Size(470, 21);
            this.txtCaracteristicaTransp.TabIndex = 1086;
            this.txtCaracteristicaTransp.TabStop = false;
            this.toolTip1.SetToolTip(this.txtCaracteristicaTransp, "Chave de Acesso");
            this.txtCaracteristicaTransp.Enter += new System.EventHandler(this.txtCaracteristicaTransp_Enter);
            this.txtCaracteristicaTransp.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtCaracteristicaServ
            // 
            this.txtCaracteristicaServ.BackColor = System.Drawing.Color.White;
            this.txtCaracteristicaServ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaracteristicaServ.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCaracteristicaServ.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCaracteristicaServ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaracteristicaServ.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCaracteristicaServ.Location = new System.Drawing.Point(531, 193);
            this.txtCaracteristicaServ.MaxLength = 30;
            this.txtCaracteristicaServ.Name = "txtCaracteristicaServ";
            this.txtCaracteristicaServ.Size = new System.Drawing.Size(498, 21);
            this.txtCaracteristicaServ.TabIndex = 1088;
            this.txtCaracteristicaServ.TabStop = false;
            this.toolTip1.SetToolTip(this.txtCaracteristicaServ, "Chave de Acesso");
            this.txtCaracteristicaServ.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbTomador
            // 
            this.cbTomador.BackColor = System.Drawing.Color.White;
            this.cbTomador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTomador.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTomador.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTomador.FormattingEnabled = true;
            this.cbTomador.Items.AddRange(new object[] {
            "0-Remetente",
            "1-Expedidor",
            "2-Recebedor",
            "3-Destinatário",
            "4-Terceiro"});
            this.cbTomador.Location = new System.Drawing.Point(85, 3);
            this.cbTomador.Name = "cbTomador";
            this.cbTomador.Size = new System.Drawing.Size(177, 21);
            this.cbTomador.TabIndex = 1090;
            this.toolTip1.SetToolTip(this.cbTomador, "Tomador do Serviço(Caso for Outros, deverá ser informado abaixo)");
            this.cbTomador.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtSiglaAeroporto
            // 
            this.txtSiglaAeroporto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSiglaAeroporto.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtSiglaAeroporto.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSiglaAeroporto.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtSiglaAeroporto.Location = new System.Drawing.Point(836, 34);
            this.txtSiglaAeroporto.MaxLength = 9;
            this.txtSiglaAeroporto.Name = "txtSiglaAeroporto";
            this.txtSiglaAeroporto.Size = new System.Drawing.Size(211, 21);
            this.txtSiglaAeroporto.TabIndex = 465;
            this.toolTip1.SetToolTip(this.txtSiglaAeroporto, "Sigla ou código interno da Filial/Porto/Estação/ Aeroporto de Origem");
            this.txtSiglaAeroporto.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbCidadeEnvioCTe
            // 
            this.cbCidadeEnvioCTe.BackColor = System.Drawing.Color.White;
            this.cbCidadeEnvioCTe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCidadeEnvioCTe.DropDownWidth = 150;
            this.cbCidadeEnvioCTe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCidadeEnvioCTe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCidadeEnvioCTe.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbCidadeEnvioCTe.FormattingEnabled = true;
            this.cbCidadeEnvioCTe.Location = new System.Drawing.Point(596, 148);
            this.cbCidadeEnvioCTe.Name = "cbCidadeEnvioCTe";
            this.cbCidadeEnvioCTe.Size = new System.Drawing.Size(244, 21);
            this.cbCidadeEnvioCTe.TabIndex = 1097;
            this.toolTip1.SetToolTip(this.cbCidadeEnvioCTe, "Cidade de descarregamento");
            this.cbCidadeEnvioCTe.SelectedIndexChanged += new System.EventHandler(this.cbCidadeEnvioCTe_SelectedIndexChanged);
            this.cbCidadeEnvioCTe.Click += new System.EventHandler(this.cbCidadeEnvioCTe_Click);
            // 
            // cbUFEnvioCTe
            // 
            this.cbUFEnvioCTe.BackColor = System.Drawing.Color.White;
            this.cbUFEnvioCTe.DataSource = this.ds;
            this.cbUFEnvioCTe.DisplayMember = "dtEstado.uf";
            this.cbUFEnvioCTe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUFEnvioCTe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUFEnvioCTe.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbUFEnvioCTe.FormattingEnabled = true;
            this.cbUFEnvioCTe.Location = new System.Drawing.Point(531, 148);
            this.cbUFEnvioCTe.Name = "cbUFEnvioCTe";
            this.cbUFEnvioCTe.Size = new System.Drawing.Size(48, 21);
            this.cbUFEnvioCTe.TabIndex = 1094;
            this.toolTip1.SetToolTip(this.cbUFEnvioCTe, "UF do início da prestação");
            this.cbUFEnvioCTe.ValueMember = "dtEstado.uf";
            this.cbUFEnvioCTe.SelectedIndexChanged += new System.EventHandler(this.cbUFEnvioCTe_SelectedIndexChanged);
            // 
            // cbUFInicio
            // 
            this.cbUFInicio.BackColor = System.Drawing.Color.White;
            this.cbUFInicio.DataSource = this.ds;
            this.cbUFInicio.DisplayMember = "dtEstado.uf";
            this.cbUFInicio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUFInicio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUFInicio.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbUFInicio.FormattingEnabled = true;
            this.cbUFInicio.Location = new System.Drawing.Point(852, 148);
            this.cbUFInicio.Name = "cbUFInicio";
            this.cbUFInicio.Size = new System.Drawing.Size(60, 21);
            this.cbUFInicio.TabIndex = 1098;
            this.toolTip1.SetToolTip(this.cbUFInicio, "UF do início da prestação");
            this.cbUFInicio.ValueMember = "dtEstado.uf";
            // 
            // cbUFFim
            // 
            this.cbUFFim.BackColor = System.Drawing.Color.White;
            this.cbUFFim.DataSource = this.ds;
            this.cbUFFim.DisplayMember = "dtEstado.uf";
            this.cbUFFim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUFFim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUFFim.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbUFFim.FormattingEnabled = true;
            this.cbUFFim.Location = new System.Drawing.Point(924, 148);
            this.cbUFFim.Name = "cbUFFim";
            this.cbUFFim.Size = new System.Drawing.Size(61, 21);
            this.cbUFFim.TabIndex = 1100;
            this.toolTip1.SetToolTip(this.cbUFFim, "UF do início da prestação");
            this.cbUFFim.ValueMember = "dtEstado.uf";
            // 
            // ckPrestServTransp
            // 
            this.ckPrestServTransp.AutoSize = true;
            this.ckPrestServTransp.ForeColor = System.Drawing.Color.Red;
            this.ckPrestServTransp.Location = new System.Drawing.Point(307, 6);
            this.ckPrestServTransp.Name = "ckPrestServTransp";
            this.ckPrestServTransp.Size = new System.Drawing.Size(370, 16);
            this.ckPrestServTransp.TabIndex = 507;
            this.ckPrestServTransp.Text = "Habilitar Campos prestações de serviço de transporte interestaduais";
            this.toolTip1.SetToolTip(this.ckPrestServTransp, "Situação da Requisição");
            this.ckPrestServTransp.UseVisualStyleBackColor = true;
            this.ckPrestServTransp.CheckedChanged += new System.EventHandler(this.ckPrestServTransp_CheckedChanged);
            this.ckPrestServTransp.Click += new System.EventHandler(this.ckPrestServTransp_Click);
            // 
            // txtValIcmsPartInicio
            // 
            this.txtValIcmsPartInicio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValIcmsPartInicio.casas_decimais_manual = false;
            this.txtValIcmsPartInicio.Enabled = false;
            this.txtValIcmsPartInicio.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValIcmsPartInicio.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValIcmsPartInicio.Location = new System.Drawing.Point(499, 81);
            this.txtValIcmsPartInicio.MaxLength = 16;
            this.txtValIcmsPartInicio.Name = "txtValIcmsPartInicio";
            this.txtValIcmsPartInicio.numero_casas_decimais_manual = 2;
            this.txtValIcmsPartInicio.Size = new System.Drawing.Size(118, 18);
            this.txtValIcmsPartInicio.TabIndex = 503;
            this.txtValIcmsPartInicio.Text = "0,00";
            this.txtValIcmsPartInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValIcmsPartInicio, "Valor do ICMS de partilha para a UF de\r\ninício da prestação do serviço de transpo" +
        "rte");
            this.txtValIcmsPartInicio.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtBCIcmsUfFim
            // 
            this.txtBCIcmsUfFim.BackColor = System.Drawing.Color.White;
            this.txtBCIcmsUfFim.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBCIcmsUfFim.casas_decimais_manual = false;
            this.txtBCIcmsUfFim.Enabled = false;
            this.txtBCIcmsUfFim.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBCIcmsUfFim.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtBCIcmsUfFim.Location = new System.Drawing.Point(6, 45);
            this.txtBCIcmsUfFim.MaxLength = 16;
            this.txtBCIcmsUfFim.Name = "txtBCIcmsUfFim";
            this.txtBCIcmsUfFim.numero_casas_decimais_manual = 2;
            this.txtBCIcmsUfFim.Size = new System.Drawing.Size(118, 18);
            this.txtBCIcmsUfFim.TabIndex = 496;
            this.txtBCIcmsUfFim.Text = "0,00";
            this.txtBCIcmsUfFim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtBCIcmsUfFim, "Valor da BC do ICMS na UF de término da\r\nprestação do serviço de transporte");
            this.txtBCIcmsUfFim.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtAliqIntUFFim
            // 
            this.txtAliqIntUFFim.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliqIntUFFim.casas_decimais_manual = false;
            this.txtAliqIntUFFim.Enabled = false;
            this.txtAliqIntUFFim.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliqIntUFFim.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliqIntUFFim.Location = new System.Drawing.Point(255, 45);
            this.txtAliqIntUFFim.MaxLength = 16;
            this.txtAliqIntUFFim.Name = "txtAliqIntUFFim";
            this.txtAliqIntUFFim.numero_casas_decimais_manual = 2;
            this.txtAliqIntUFFim.Size = new System.Drawing.Size(118, 18);
            this.txtAliqIntUFFim.TabIndex = 498;
            this.txtAliqIntUFFim.Text = "0,00";
            this.txtAliqIntUFFim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliqIntUFFim, "Alíquota interna da UF de término da\r\nprestação do serviço de transporte");
            this.txtAliqIntUFFim.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtPartilhaICMS
            // 
            this.txtPartilhaICMS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPartilhaICMS.casas_decimais_manual = false;
            this.txtPartilhaICMS.Enabled = false;
            this.txtPartilhaICMS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPartilhaICMS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtPartilhaICMS.Location = new System.Drawing.Point(377, 45);
            this.txtPartilhaICMS.MaxLength = 16;
            this.txtPartilhaICMS.Name = "txtPartilhaICMS";
            this.txtPartilhaICMS.numero_casas_decimais_manual = 2;
            this.txtPartilhaICMS.Size = new System.Drawing.Size(118, 18);
            this.txtPartilhaICMS.TabIndex = 499;
            this.txtPartilhaICMS.Text = "0,00";
            this.txtPartilhaICMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtPartilhaICMS, "Percentual provisório de partilha entre os estados");
            this.txtPartilhaICMS.Visible = false;
            this.txtPartilhaICMS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValICMSPartFim
            // 
            this.txtValICMSPartFim.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValICMSPartFim.casas_decimais_manual = false;
            this.txtValICMSPartFim.Enabled = false;
            this.txtValICMSPartFim.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValICMSPartFim.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValICMSPartFim.Location = new System.Drawing.Point(501, 45);
            this.txtValICMSPartFim.MaxLength = 16;
            this.txtValICMSPartFim.Name = "txtValICMSPartFim";
            this.txtValICMSPartFim.numero_casas_decimais_manual = 2;
            this.txtValICMSPartFim.Size = new System.Drawing.Size(118, 18);
            this.txtValICMSPartFim.TabIndex = 500;
            this.txtValICMSPartFim.Text = "0,00";
            this.txtValICMSPartFim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValICMSPartFim, "Valor do ICMS de partilha para a UF de\r\ntérmino da prestação do serviço de\r\ntrans" +
        "porte");
            this.txtValICMSPartFim.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtICMSCombPobreza
            // 
            this.txtICMSCombPobreza.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtICMSCombPobreza.casas_decimais_manual = false;
            this.txtICMSCombPobreza.Enabled = false;
            this.txtICMSCombPobreza.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtICMSCombPobreza.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtICMSCombPobreza.Location = new System.Drawing.Point(130, 45);
            this.txtICMSCombPobreza.MaxLength = 16;
            this.txtICMSCombPobreza.Name = "txtICMSCombPobreza";
            this.txtICMSCombPobreza.numero_casas_decimais_manual = 2;
            this.txtICMSCombPobreza.Size = new System.Drawing.Size(118, 18);
            this.txtICMSCombPobreza.TabIndex = 497;
            this.txtICMSCombPobreza.Text = "0,00";
            this.txtICMSCombPobreza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtICMSCombPobreza, "Percentual de ICMS correspondente ao\r\nFundo de Combate à pobreza na UF de\r\ntérmino" +
        " da prestação\r\n");
            this.txtICMSCombPobreza.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtAliqInterUF
            // 
            this.txtAliqInterUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliqInterUF.casas_decimais_manual = false;
            this.txtAliqInterUF.Enabled = false;
            this.txtAliqInterUF.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliqInterUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliqInterUF.Location = new System.Drawing.Point(254, 81);
            this.txtAliqInterUF.MaxLength = 16;
            this.txtAliqInterUF.Name = "txtAliqInterUF";
            this.txtAliqInterUF.numero_casas_decimais_manual = 2;
            this.txtAliqInterUF.Size = new System.Drawing.Size(118, 18);
            this.txtAliqInterUF.TabIndex = 502;
            this.txtAliqInterUF.Text = "0,00";
            this.txtAliqInterUF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliqInterUF, "Alíquota interestadual das UF envolvidas");
            this.txtAliqInterUF.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValICMSCombPobreza
            // 
            this.txtValICMSCombPobreza.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValICMSCombPobreza.casas_decimais_manual = false;
            this.txtValICMSCombPobreza.Enabled = false;
            this.txtValICMSCombPobreza.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValICMSCombPobreza.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValICMSCombPobreza.Location = new System.Drawing.Point(130, 81);
            this.txtValICMSCombPobreza.MaxLength = 16;
            this.txtValICMSCombPobreza.Name = "txtValICMSCombPobreza";
            this.txtValICMSCombPobreza.numero_casas_decimais_manual = 2;
            this.txtValICMSCombPobreza.Size = new System.Drawing.Size(118, 18);
            this.txtValICMSCombPobreza.TabIndex = 501;
            this.txtValICMSCombPobreza.Text = "0,00";
            this.txtValICMSCombPobreza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValICMSCombPobreza, "Valor de ICMS correspondente ao Fundo\r\nde Combate à pobreza na UF de término\r\nda " +
        "prestação");
            this.txtValICMSCombPobreza.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbTomadorPadrao
            // 
            this.cbTomadorPadrao.BackColor = System.Drawing.Color.White;
            this.cbTomadorPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTomadorPadrao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTomadorPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTomadorPadrao.FormattingEnabled = true;
            this.cbTomadorPadrao.Items.AddRange(new object[] {
            "0-Remetente",
            "1-Expedidor",
            "2-Recebedor",
            "3-Destinatário",
            "4-Terceiro"});
            this.cbTomadorPadrao.Location = new System.Drawing.Point(269, 85);
            this.cbTomadorPadrao.Name = "cbTomadorPadrao";
            this.cbTomadorPadrao.Size = new System.Drawing.Size(177, 21);
            this.cbTomadorPadrao.TabIndex = 4029;
            this.toolTip1.SetToolTip(this.cbTomadorPadrao, "Tomador do Serviço(Caso for Outros, deverá ser informado abaixo)");
            // 
            // txtProdutoPredominantePadrao
            // 
            this.txtProdutoPredominantePadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProdutoPredominantePadrao.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtProdutoPredominantePadrao.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtProdutoPredominantePadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProdutoPredominantePadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtProdutoPredominantePadrao.Location = new System.Drawing.Point(450, 85);
            this.txtProdutoPredominantePadrao.MaxLength = 60;
            this.txtProdutoPredominantePadrao.Name = "txtProdutoPredominantePadrao";
            this.txtProdutoPredominantePadrao.Size = new System.Drawing.Size(391, 21);
            this.txtProdutoPredominantePadrao.TabIndex = 4032;
            this.toolTip1.SetToolTip(this.txtProdutoPredominantePadrao, "E-Mail do Contador que será enviado os MDF-es em monitoração");
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "Notepad Bloc notes 2.PNG");
            this.imageList3.Images.SetKeyName(1, "caminhao.png");
            this.imageList3.Images.SetKeyName(2, "aereo.png");
            this.imageList3.Images.SetKeyName(3, "importacao.gif");
            this.imageList3.Images.SetKeyName(4, "train.png");
            this.imageList3.Images.SetKeyName(5, "pipe.png");
            this.imageList3.Images.SetKeyName(6, "excluir__20x20.png");
            // 
            // bsNotas
            // 
            this.bsNotas.DataSource = this.ds;
            this.bsNotas.DataMember = "dtNotas";
            // 
            // bsCaixa
            // 
            this.bsCaixa.DataMember = "caixa_movimento";
            // 
            // bsImpostos
            // 
            this.bsImpostos.DataSource = this.ds;
            this.bsImpostos.DataMember = "dtImpostos";
            // 
            // bsCarga
            // 
            this.bsCarga.DataSource = this.ds;
            this.bsCarga.DataMember = "dtQtdCarga";
            // 
            // bsCNPJAut
            // 
            this.bsCNPJAut.DataSource = this.ds;
            this.bsCNPJAut.DataMember = "dtCNPJAut";
            // 
            // bsFinanceiro
            // 
            this.bsFinanceiro.DataSource = this.ds;
            this.bsFinanceiro.DataMember = "dtFinanceiro";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbrNovo,
            this.tbrImportaXML,
            this.tbrImportarCTe,
            this.tbrSalvarCTe,
            this.tbrEnviarCTe,
            this.tbrEstornarCTe,
            this.tbrCancelarCTe});
            this.toolStrip1.Location = new System.Drawing.Point(0, 908);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1089, 25);
            this.toolStrip1.TabIndex = 260;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbrNovo
            // 
            this.tbrNovo.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrNovo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrNovo.ForeColor = System.Drawing.Color.White;
            this.tbrNovo.Image = ((System.Drawing.Image)(resources.GetObject("tbrNovo.Image")));
            this.tbrNovo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrNovo.Name = "tbrNovo";
            this.tbrNovo.Size = new System.Drawing.Size(94, 22);
            this.tbrNovo.Text = "Novo CT-e";
            this.tbrNovo.Click += new System.EventHandler(this.tbrNovo_Click);
            // 
            // tbrImportaXML
            // 
            this.tbrImportaXML.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrImportaXML.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrImportaXML.ForeColor = System.Drawing.Color.White;
            this.tbrImportaXML.Image = ((System.Drawing.Image)(resources.GetObject("tbrImportaXML.Image")));
            this.tbrImportaXML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrImportaXML.Name = "tbrImportaXML";
            this.tbrImportaXML.Size = new System.Drawing.Size(97, 22);
            this.tbrImportaXML.Text = "Novo(XML)";
            // 
            // tbrImportarCTe
            // 
            this.tbrImportarCTe.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrImportarCTe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrImportarCTe.ForeColor = System.Drawing.Color.White;
            this.tbrImportarCTe.Image = ((System.Drawing.Image)(resources.GetObject("tbrImportarCTe.Image")));
            this.tbrImportarCTe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrImportarCTe.Name = "tbrImportarCTe";
            this.tbrImportarCTe.Size = new System.Drawing.Size(120, 22);
            this.tbrImportarCTe.Text = "Importar CT-e";
            this.tbrImportarCTe.Click += new System.EventHandler(this.tbrImportarCTe_Click);
            // 
            // tbrSalvarCTe
            // 
            this.tbrSalvarCTe.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrSalvarCTe.Enabled = false;
            this.tbrSalvarCTe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrSalvarCTe.ForeColor = System.Drawing.Color.White;
            this.tbrSalvarCTe.Image = ((System.Drawing.Image)(resources.GetObject("tbrSalvarCTe.Image")));
            this.tbrSalvarCTe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrSalvarCTe.Name = "tbrSalvarCTe";
            this.tbrSalvarCTe.Size = new System.Drawing.Size(103, 22);
            this.tbrSalvarCTe.Text = "Salvar CT-e";
            this.tbrSalvarCTe.Click += new System.EventHandler(this.tbrSalvarCTe_Click);
            // 
            // tbrEnviarCTe
            // 
            this.tbrEnviarCTe.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrEnviarCTe.Enabled = false;
            this.tbrEnviarCTe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrEnviarCTe.ForeColor = System.Drawing.Color.White;
            this.tbrEnviarCTe.Image = ((System.Drawing.Image)(resources.GetObject("tbrEnviarCTe.Image")));
            this.tbrEnviarCTe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrEnviarCTe.Name = "tbrEnviarCTe";
            this.tbrEnviarCTe.Size = new System.Drawing.Size(103, 22);
            this.tbrEnviarCTe.Text = "Enviar CT-e";
            this.tbrEnviarCTe.Click += new System.EventHandler(this.tbrEnviarCTe_Click);
            // 
            // tbrEstornarCTe
            // 
            this.tbrEstornarCTe.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrEstornarCTe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrEstornarCTe.ForeColor = System.Drawing.Color.White;
            this.tbrEstornarCTe.Image = ((System.Drawing.Image)(resources.GetObject("tbrEstornarCTe.Image")));
            this.tbrEstornarCTe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrEstornarCTe.Name = "tbrEstornarCTe";
            this.tbrEstornarCTe.Size = new System.Drawing.Size(117, 22);
            this.tbrEstornarCTe.Text = "Estornar CT-e";
            this.tbrEstornarCTe.Visible = false;
            this.tbrEstornarCTe.Click += new System.EventHandler(this.tbrEstornarCTe_Click);
            // 
            // tbrCancelarCTe
            // 
            this.tbrCancelarCTe.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrCancelarCTe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrCancelarCTe.ForeColor = System.Drawing.Color.White;
            this.tbrCancelarCTe.Image = ((System.Drawing.Image)(resources.GetObject("tbrCancelarCTe.Image")));
            this.tbrCancelarCTe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrCancelarCTe.Name = "tbrCancelarCTe";
            this.tbrCancelarCTe.Size = new System.Drawing.Size(118, 22);
            this.tbrCancelarCTe.Text = "Cancelar CT-e";
            this.tbrCancelarCTe.Visible = false;
            this.tbrCancelarCTe.Click += new System.EventHandler(this.tbrCancelarCTe_Click);
            // 
            // tabMae
            // 
            this.tabMae.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabMae.Controls.Add(this.tabCTe);
            this.tabMae.Controls.Add(this.tabPreview);
            this.tabMae.Controls.Add(this.tabXML);
            this.tabMae.Controls.Add(this.tabMonitoracao);
            this.tabMae.Controls.Add(this.tabConfig);
            this.tabMae.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMae.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabMae.ImageList = this.imageList1;
            this.tabMae.Location = new System.Drawing.Point(0, 45);
            this.tabMae.Name = "tabMae";
            this.tabMae.SelectedIndex = 0;
            this.tabMae.Size = new System.Drawing.Size(1089, 717);
            this.tabMae.TabIndex = 261;
            this.tabMae.SelectedIndexChanged += new System.EventHandler(this.tabMae_SelectedIndexChanged);
            // 
            // tabCTe
            // 
            this.tabCTe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabCTe.BackgroundImage")));
            this.tabCTe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabCTe.Controls.Add(this.pnFundo);
            this.tabCTe.ImageKey = "relatorio16x19.gif";
            this.tabCTe.Location = new System.Drawing.Point(4, 26);
            this.tabCTe.Name = "tabCTe";
            this.tabCTe.Padding = new System.Windows.Forms.Padding(3);
            this.tabCTe.Size = new System.Drawing.Size(1081, 687);
            this.tabCTe.TabIndex = 0;
            this.tabCTe.Text = "CT-e";
            this.tabCTe.UseVisualStyleBackColor = true;
            // 
            // pnFundo
            // 
            this.pnFundo.AutoScroll = true;
            this.pnFundo.BackColor = System.Drawing.Color.White;
            this.pnFundo.Controls.Add(this.pnDadosAdicionais);
            this.pnFundo.Controls.Add(this.pnImpostos);
            this.pnFundo.Controls.Add(this.pnTransportadora);
            this.pnFundo.Controls.Add(this.pnFaturamento);
            this.pnFundo.Controls.Add(this.pnParticipantes);
            this.pnFundo.Controls.Add(this.pnCidades);
            this.pnFundo.Controls.Add(this.pnDadosGerais);
            this.pnFundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFundo.Location = new System.Drawing.Point(3, 3);
            this.pnFundo.Name = "pnFundo";
            this.pnFundo.Size = new System.Drawing.Size(1075, 681);
            this.pnFundo.TabIndex = 0;
            // 
            // pnDadosAdicionais
            // 
            this.pnDadosAdicionais.BackColor = System.Drawing.Color.Transparent;
            this.pnDadosAdicionais.Controls.Add(this.txtObs);
            this.pnDadosAdicionais.Controls.Add(this.pnTopoDadosAdicionais);
            this.pnDadosAdicionais.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDadosAdicionais.Location = new System.Drawing.Point(0, 1122);
            this.pnDadosAdicionais.Name = "pnDadosAdicionais";
            this.pnDadosAdicionais.Size = new System.Drawing.Size(1058, 154);
            this.pnDadosAdicionais.TabIndex = 7;
            // 
            // pnTopoDadosAdicionais
            // 
            this.pnTopoDadosAdicionais.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnTopoDadosAdicionais.Controls.Add(this.lblDadosAdicionais);
            this.pnTopoDadosAdicionais.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoDadosAdicionais.Location = new System.Drawing.Point(0, 0);
            this.pnTopoDadosAdicionais.Name = "pnTopoDadosAdicionais";
            this.pnTopoDadosAdicionais.Size = new System.Drawing.Size(1058, 25);
            this.pnTopoDadosAdicionais.TabIndex = 1;
            // 
            // lblDadosAdicionais
            // 
            this.lblDadosAdicionais.AutoSize = true;
            this.lblDadosAdicionais.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDadosAdicionais.ForeColor = System.Drawing.Color.White;
            this.lblDadosAdicionais.Location = new System.Drawing.Point(3, 6);
            this.lblDadosAdicionais.Name = "lblDadosAdicionais";
            this.lblDadosAdicionais.Size = new System.Drawing.Size(118, 13);
            this.lblDadosAdicionais.TabIndex = 0;
            this.lblDadosAdicionais.Text = "Dados Adicionais";
            // 
            // pnImpostos
            // 
            this.pnImpostos.BackColor = System.Drawing.Color.Gainsboro;
            this.pnImpostos.Controls.Add(this.tabsSegMCVN);
            this.pnImpostos.Controls.Add(this.pnTopoImpostos);
            this.pnImpostos.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnImpostos.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnImpostos.Location = new System.Drawing.Point(0, 950);
            this.pnImpostos.Name = "pnImpostos";
            this.pnImpostos.Size = new System.Drawing.Size(1058, 172);
            this.pnImpostos.TabIndex = 6;
            // 
            // tabsSegMCVN
            // 
            this.tabsSegMCVN.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabsSegMCVN.Controls.Add(this.tabMedidasCarga);
            this.tabsSegMCVN.Controls.Add(this.tabICMSDest);
            this.tabsSegMCVN.ImageList = this.imageList1;
            this.tabsSegMCVN.Location = new System.Drawing.Point(4, 31);
            this.tabsSegMCVN.Name = "tabsSegMCVN";
            this.tabsSegMCVN.SelectedIndex = 0;
            this.tabsSegMCVN.Size = new System.Drawing.Size(1051, 144);
            this.tabsSegMCVN.TabIndex = 518;
            // 
            // tabMedidasCarga
            // 
            this.tabMedidasCarga.Controls.Add(this.txtvCargaAverb);
            this.tabMedidasCarga.Controls.Add(this.label26);
            this.tabMedidasCarga.Controls.Add(this.txtOutrasCaracteristicas);
            this.tabMedidasCarga.Controls.Add(this.txtValCarga);
            this.tabMedidasCarga.Controls.Add(this.txtProdutoPred);
            this.tabMedidasCarga.Controls.Add(this.label92);
            this.tabMedidasCarga.Controls.Add(this.btnAddMedidasCarga);
            this.tabMedidasCarga.Controls.Add(this.gridCarga);
            this.tabMedidasCarga.Controls.Add(this.label19);
            this.tabMedidasCarga.Controls.Add(this.lblProdPred);
            this.tabMedidasCarga.ImageIndex = 15;
            this.tabMedidasCarga.Location = new System.Drawing.Point(4, 26);
            this.tabMedidasCarga.Name = "tabMedidasCarga";
            this.tabMedidasCarga.Size = new System.Drawing.Size(1043, 114);
            this.tabMedidasCarga.TabIndex = 2;
            this.tabMedidasCarga.Text = "Medidas da Carga";
            this.tabMedidasCarga.UseVisualStyleBackColor = true;
            // 
            // txtvCargaAverb
            // 
            this.txtvCargaAverb.BackColor = System.Drawing.Color.White;
            this.txtvCargaAverb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvCargaAverb.casas_decimais_manual = false;
            this.txtvCargaAverb.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvCargaAverb.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvCargaAverb.Location = new System.Drawing.Point(929, 88);
            this.txtvCargaAverb.Name = "txtvCargaAverb";
            this.txtvCargaAverb.numero_casas_decimais_manual = 2;
            this.txtvCargaAverb.Size = new System.Drawing.Size(97, 21);
            this.txtvCargaAverb.TabIndex = 517;
            this.txtvCargaAverb.Text = "0,00";
            this.txtvCargaAverb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label26.Location = new System.Drawing.Point(926, 76);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 12);
            this.label26.TabIndex = 516;
            this.label26.Text = "Valor da Carga Averb";
            // 
            // txtOutrasCaracteristicas
            // 
            this.txtOutrasCaracteristicas.AutoCompleteCustomSource.AddRange(new string[] {
            "FRIA",
            "GRANEL",
            "REFRIGERADA"});
            this.txtOutrasCaracteristicas.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtOutrasCaracteristicas.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtOutrasCaracteristicas.BackColor = System.Drawing.Color.White;
            this.txtOutrasCaracteristicas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutrasCaracteristicas.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOutrasCaracteristicas.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtOutrasCaracteristicas.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutrasCaracteristicas.ForeColor = System.Drawing.Color.Navy;
            this.txtOutrasCaracteristicas.Location = new System.Drawing.Point(709, 54);
            this.txtOutrasCaracteristicas.MaxLength = 30;
            this.txtOutrasCaracteristicas.Name = "txtOutrasCaracteristicas";
            this.txtOutrasCaracteristicas.Size = new System.Drawing.Size(195, 21);
            this.txtOutrasCaracteristicas.TabIndex = 514;
            this.txtOutrasCaracteristicas.TabStop = false;
            this.txtOutrasCaracteristicas.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValCarga
            // 
            this.txtValCarga.BackColor = System.Drawing.Color.White;
            this.txtValCarga.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValCarga.casas_decimais_manual = false;
            this.txtValCarga.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValCarga.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValCarga.Location = new System.Drawing.Point(929, 54);
            this.txtValCarga.Name = "txtValCarga";
            this.txtValCarga.numero_casas_decimais_manual = 2;
            this.txtValCarga.Size = new System.Drawing.Size(97, 21);
            this.txtValCarga.TabIndex = 508;
            this.txtValCarga.Text = "0,00";
            this.txtValCarga.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValCarga.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtProdutoPred
            // 
            this.txtProdutoPred.BackColor = System.Drawing.Color.White;
            this.txtProdutoPred.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProdutoPred.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProdutoPred.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtProdutoPred.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProdutoPred.ForeColor = System.Drawing.Color.Navy;
            this.txtProdutoPred.Location = new System.Drawing.Point(709, 18);
            this.txtProdutoPred.MaxLength = 60;
            this.txtProdutoPred.Name = "txtProdutoPred";
            this.txtProdutoPred.Size = new System.Drawing.Size(315, 21);
            this.txtProdutoPred.TabIndex = 506;
            this.txtProdutoPred.TabStop = false;
            this.txtProdutoPred.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.BackColor = System.Drawing.Color.Transparent;
            this.label92.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label92.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label92.Location = new System.Drawing.Point(709, 42);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(162, 12);
            this.label92.TabIndex = 515;
            this.label92.Text = "Outras Características da Carga";
            // 
            // gridCarga
            // 
            this.gridCarga.AllowUserToAddRows = false;
            this.gridCarga.AllowUserToDeleteRows = false;
            this.gridCarga.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.gridCarga.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridCarga.AutoGenerateColumns = false;
            this.gridCarga.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCarga.BackgroundColor = System.Drawing.Color.White;
            this.gridCarga.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCarga.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridCarga.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridCarga.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCarga.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridCarga.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }
    }
}
