/*
 * Sets up the form's warnings grid, image list, tooltips and input controls, and attaches their
 * event handlers.
 */
using System;
using System.Collections.Generic;
using Mestre;
using Meus_Controles;
using System.Windows.Forms;
using System.Drawing;
using financeiro;
using Npgsql;
using MessagingToolkit.QRCode.Codec;
using System.Drawing.Imaging;
using padrao;
using System.Drawing.Printing;

namespace nota {
    public partial class Cp_06_00 : Form_pai3 {
        /// <summary>
        /// The warnings grid shows only the descricao column; the controle and tab values stay
        /// bound but hidden.
        /// </summary>
        void InitializeComponentPart2() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle137 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle138 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle139 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle140 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cp_06_00));
            dataColumn84.ColumnName = "item_entrega";
            dataColumn84.DataType = typeof(int);
            dataColumn85.ColumnName = "sequencial_nfe_ant";
            dataColumn85.DataType = typeof(int);

            this.tabAvisos.Controls.Add(this.gridAvisos);
            this.tabAvisos.ImageIndex = 11;
            this.tabAvisos.Location = new System.Drawing.Point(4, 23);
            this.tabAvisos.Name = "tabAvisos";
            this.tabAvisos.Size = new System.Drawing.Size(1081, 119);
            this.tabAvisos.TabIndex = 2;
            this.tabAvisos.Text = "Avisos";
            this.tabAvisos.UseVisualStyleBackColor = true;
            this.gridAvisos.AllowUserToAddRows = false;
            this.gridAvisos.AllowUserToDeleteRows = false;
            this.gridAvisos.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle137.BackColor = System.Drawing.Color.AliceBlue;
            this.gridAvisos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle137;
            this.gridAvisos.AutoGenerateColumns = false;
            this.gridAvisos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridAvisos.BackgroundColor = System.Drawing.Color.White;
            this.gridAvisos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridAvisos.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridAvisos.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridAvisos.ColumnHeaderCor_Inicial = System.Drawing.Color.DarkGoldenrod;
            this.gridAvisos.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle138.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle138.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle138.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle138.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle138.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            dataGridViewCellStyle138.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle138.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridAvisos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle138;
            this.gridAvisos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAvisos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3,
            this.Column4,
            this.tabControle2,
            this.tabControle3});
            this.gridAvisos.colunas_decimais = null;
            this.gridAvisos.colunas_numerico = null;
            this.gridAvisos.DataSource = this.bsAvisos;
            dataGridViewCellStyle139.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle139.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle139.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle139.ForeColor = System.Drawing.Color.DarkGoldenrod;
            dataGridViewCellStyle139.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle139.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle139.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridAvisos.DefaultCellStyle = dataGridViewCellStyle139;
            this.gridAvisos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAvisos.EnableHeadersVisualStyles = false;
            this.gridAvisos.GridColor = System.Drawing.Color.DarkGoldenrod;
            this.gridAvisos.Location = new System.Drawing.Point(0, 0);
            this.gridAvisos.Name = "gridAvisos";
            this.gridAvisos.ReadOnly = true;
            this.gridAvisos.RowHeaderCor_Final = System.Drawing.Color.DarkGoldenrod;
            this.gridAvisos.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle140.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle140.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle140.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle140.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle140.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle140.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle140.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridAvisos.RowHeadersDefaultCellStyle = dataGridViewCellStyle140;
            this.gridAvisos.RowHeadersWidth = 23;
            this.gridAvisos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridAvisos.Size = new System.Drawing.Size(1081, 119);
            this.gridAvisos.TabIndex = 9;
            this.gridAvisos.texto_maiusculo = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "descricao";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "controle";
            this.Column3.HeaderText = "controle";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "tabSelected";
            this.Column4.HeaderText = "tabControle";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Visible = false;
            // 
            // tabControle2
            // 
            this.tabControle2.DataPropertyName = "tabSelected2";
            this.tabControle2.HeaderText = "tabControle2";
            this.tabControle2.Name = "tabControle2";
            this.tabControle2.ReadOnly = true;
            this.tabControle2.Visible = false;
            // 
            // tabControle3
            // 
            this.tabControle3.DataPropertyName = "tabSelected3";
            this.tabControle3.HeaderText = "tabControle3";
            this.tabControle3.Name = "tabControle3";
            this.tabControle3.ReadOnly = true;
            this.tabControle3.Visible = false;

            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "relatorio16x19.gif");
            this.imageList1.Images.SetKeyName(1, "neworder.png");
            this.imageList1.Images.SetKeyName(2, "relatorio.png");
            this.imageList1.Images.SetKeyName(3, "Settings-icon.png");
            this.imageList1.Images.SetKeyName(4, "Xml-tool-icon2.png");
            this.imageList1.Images.SetKeyName(5, "excluir__20x20.png");
            this.imageList1.Images.SetKeyName(6, "arma.png");
            this.imageList1.Images.SetKeyName(7, "importacao.gif");
            this.imageList1.Images.SetKeyName(8, "endereco.png");
            this.imageList1.Images.SetKeyName(9, "send-icon.png");
            this.imageList1.Images.SetKeyName(10, "compra.png");
            this.imageList1.Images.SetKeyName(11, "avisos.png");
            this.imageList1.Images.SetKeyName(12, "verify 24.png");
            this.imageList1.Images.SetKeyName(13, "20.gif");
            this.imageList1.Images.SetKeyName(14, "17.gif");
            this.imageList1.Images.SetKeyName(15, "estoque.png");
            this.imageList1.Images.SetKeyName(16, "transportadora.gif");
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.toolTip1.ToolTipTitle = "Informação:";
            //
            // txtObs
            // 
            this.txtObs.BackColor = System.Drawing.Color.White;
            this.txtObs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtObs.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtObs.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtObs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtObs.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtObs.Location = new System.Drawing.Point(0, 25);
            this.txtObs.MaxLength = 1500;
            this.txtObs.Multiline = true;
            this.txtObs.Name = "txtObs";
            this.txtObs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObs.Size = new System.Drawing.Size(1058, 96);
            this.txtObs.TabIndex = 496;
            this.txtObs.TabStop = false;
            this.toolTip1.SetToolTip(this.txtObs, "Observação do CTe");
            this.txtObs.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            //
            // btnAddMedidasCarga
            // 
            this.btnAddMedidasCarga.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddMedidasCarga.BackgroundImage")));
            this.btnAddMedidasCarga.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddMedidasCarga.CorClique = System.Drawing.Color.Gold;
            this.btnAddMedidasCarga.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnAddMedidasCarga.CorFocus = System.Drawing.Color.Bisque;
            this.btnAddMedidasCarga.CorHover = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnAddMedidasCarga.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnAddMedidasCarga.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnAddMedidasCarga.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddMedidasCarga.Degrade = true;
            this.btnAddMedidasCarga.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAddMedidasCarga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddMedidasCarga.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddMedidasCarga.ForeColor = System.Drawing.Color.White;
            this.btnAddMedidasCarga.Image = ((System.Drawing.Image)(resources.GetObject("btnAddMedidasCarga.Image")));
            this.btnAddMedidasCarga.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddMedidasCarga.Location = new System.Drawing.Point(708, 77);
            this.btnAddMedidasCarga.Name = "btnAddMedidasCarga";
            this.btnAddMedidasCarga.Size = new System.Drawing.Size(91, 25);
            this.btnAddMedidasCarga.TabIndex = 513;
            this.btnAddMedidasCarga.Text = "Adicionar";
            this.btnAddMedidasCarga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAddMedidasCarga, "Adicionar uma medida de carga");
            this.btnAddMedidasCarga.UseVisualStyleBackColor = true;
            this.btnAddMedidasCarga.Click += new System.EventHandler(this.btnAddMedidasCarga_Click);
            //
            // txtRNTRC
            // 
            this.txtRNTRC.BackColor = System.Drawing.Color.White;
            this.txtRNTRC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRNTRC.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtRNTRC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRNTRC.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtRNTRC.Location = new System.Drawing.Point(13, 29);
            this.txtRNTRC.MaxLength = 8;
            this.txtRNTRC.Name = "txtRNTRC";
            this.txtRNTRC.Size = new System.Drawing.Size(147, 21);
            this.txtRNTRC.TabIndex = 434;
            this.txtRNTRC.Tipo = Meus_Controles.TextBox_global.TipoValida.Númerico;
            this.toolTip1.SetToolTip(this.txtRNTRC, "Registro Nacional de Transportadores Rodoviários de Carga");
            this.txtRNTRC.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtCIOT
            // 
            this.txtCIOT.BackColor = System.Drawing.Color.White;
            this.txtCIOT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCIOT.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCIOT.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCIOT.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCIOT.Location = new System.Drawing.Point(437, 29);
            this.txtCIOT.MaxLength = 12;
            this.txtCIOT.Name = "txtCIOT";
            this.txtCIOT.Size = new System.Drawing.Size(147, 21);
            this.txtCIOT.TabIndex = 438;
            this.txtCIOT.Tipo = Meus_Controles.TextBox_global.TipoValida.Númerico;
            this.toolTip1.SetToolTip(this.txtCIOT, "Código Indentificador de Opeação de Transporte ou Conta Frete");
            this.txtCIOT.Visible = false;
            this.txtCIOT.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbIndLotação
            // 
            this.cbIndLotação.BackColor = System.Drawing.Color.White;
            this.cbIndLotação.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIndLotação.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIndLotação.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbIndLotação.FormattingEnabled = true;
            this.cbIndLotação.Items.AddRange(new object[] {
            "0 - Não",
            "1 - Sim"});
            this.cbIndLotação.Location = new System.Drawing.Point(320, 29);
            this.cbIndLotação.Name = "cbIndLotação";
            this.cbIndLotação.Size = new System.Drawing.Size(111, 21);
            this.cbIndLotação.TabIndex = 440;
            this.toolTip1.SetToolTip(this.cbIndLotação, "Indicador de Lotação");
            this.cbIndLotação.Visible = false;
            this.cbIndLotação.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // dtPrevEntrega
            // 
            this.dtPrevEntrega.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtPrevEntrega.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPrevEntrega.Location = new System.Drawing.Point(179, 29);
            this.dtPrevEntrega.Name = "dtPrevEntrega";
            this.dtPrevEntrega.Size = new System.Drawing.Size(115, 21);
            this.dtPrevEntrega.TabIndex = 437;
            this.toolTip1.SetToolTip(this.dtPrevEntrega, "Data da Prev. de Entrega");
            this.dtPrevEntrega.Visible = false;
            this.dtPrevEntrega.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValTarifaAereo
            // 
            this.txtValTarifaAereo.BackColor = System.Drawing.Color.White;
            this.txtValTarifaAereo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValTarifaAereo.casas_decimais_manual = false;
            this.txtValTarifaAereo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValTarifaAereo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValTarifaAereo.Location = new System.Drawing.Point(386, 34);
            this.txtValTarifaAereo.Name = "txtValTarifaAereo";
            this.txtValTarifaAereo.numero_casas_decimais_manual = 2;
            this.txtValTarifaAereo.Size = new System.Drawing.Size(130, 21);
            this.txtValTarifaAereo.TabIndex = 449;
            this.txtValTarifaAereo.Text = "0,00";
            this.txtValTarifaAereo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValTarifaAereo, "Valor da Prestação Base de Cálculo do");
            this.txtValTarifaAereo.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtAdicionalFrete
            // 
            this.txtAdicionalFrete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdicionalFrete.casas_decimais_manual = false;
            this.txtAdicionalFrete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdicionalFrete.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAdicionalFrete.Location = new System.Drawing.Point(422, 28);
            this.txtAdicionalFrete.MaxLength = 16;
            this.txtAdicionalFrete.Name = "txtAdicionalFrete";
            this.txtAdicionalFrete.numero_casas_decimais_manual = 2;
            this.txtAdicionalFrete.Size = new System.Drawing.Size(130, 21);
            this.txtAdicionalFrete.TabIndex = 446;
            this.txtAdicionalFrete.Text = "0,00";
            this.txtAdicionalFrete.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAdicionalFrete, "AFRMM (Adicional de Frete para");
            this.txtAdicionalFrete.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorPrestacaoAqua
            // 
            this.txtValorPrestacaoAqua.BackColor = System.Drawing.Color.White;
            this.txtValorPrestacaoAqua.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorPrestacaoAqua.casas_decimais_manual = false;
            this.txtValorPrestacaoAqua.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorPrestacaoAqua.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValorPrestacaoAqua.Location = new System.Drawing.Point(282, 28);
            this.txtValorPrestacaoAqua.MaxLength = 16;
            this.txtValorPrestacaoAqua.Name = "txtValorPrestacaoAqua";
            this.txtValorPrestacaoAqua.numero_casas_decimais_manual = 2;
            this.txtValorPrestacaoAqua.Size = new System.Drawing.Size(130, 21);
            this.txtValorPrestacaoAqua.TabIndex = 441;
            this.txtValorPrestacaoAqua.Text = "0,00";
            this.txtValorPrestacaoAqua.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorPrestacaoAqua, "Valor da Prestação Base de Cálculo do");
            this.txtValorPrestacaoAqua.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbTipoTransp
            // 
            this.cbTipoTransp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoTransp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoTransp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTipoTransp.FormattingEnabled = true;
            this.cbTipoTransp.Items.AddRange(new object[] {
            "01-Rodoviário",
            "02-Aéreo",
            "03-Aquaviário"});
            this.cbTipoTransp.Location = new System.Drawing.Point(129, 1);
            this.cbTipoTransp.Name = "cbTipoTransp";
            this.cbTipoTransp.Size = new System.Drawing.Size(140, 21);
            this.cbTipoTransp.TabIndex = 431;
            this.toolTip1.SetToolTip(this.cbTipoTransp, "Modal");
            // 
            // cbCodSitTrib
            // 
            this.cbCodSitTrib.BackColor = System.Drawing.Color.White;
            this.cbCodSitTrib.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodSitTrib.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCodSitTrib.ForeColor = System.Drawing.Color.Navy;
            this.cbCodSitTrib.FormattingEnabled = true;
            this.cbCodSitTrib.Items.AddRange(new object[] {
            "00 - TRIBUTAÇÃO NORMAL DO ICMS",
            "20 - TRIBUTAÇÃO COM REDUÇÃO DE BC DE ICMS",
            "40 - ICMS ISENÇÃO",
            "41 - ICMS NÃO TRIBUTADO",
            "51 - ICMS DIFERIDO",
            "60 - ICMS COBRADO ANTERIORMENTE POR SUBST. TRIB",
            "90 - ICMS OUTROS",
            "90 - ICMS DEVIDO A UF DE ORIGEM DA PRESTAÇÃO",
            "SIMPLES NACIONAL"});
            this.cbCodSitTrib.Location = new System.Drawing.Point(17, 173);
            this.cbCodSitTrib.Name = "cbCodSitTrib";
            this.cbCodSitTrib.Size = new System.Drawing.Size(245, 21);
            this.cbCodSitTrib.TabIndex = 491;
            this.toolTip1.SetToolTip(this.cbCodSitTrib, "Classificação Tributária do");
            this.cbCodSitTrib.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtBase
            // 
            this.txtBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBase.casas_decimais_manual = false;
            this.txtBase.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBase.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtBase.Location = new System.Drawing.Point(452, 172);
            this.txtBase.MaxLength = 16;
            this.txtBase.Name = "txtBase";
            this.txtBase.numero_casas_decimais_manual = 2;
            this.txtBase.Size = new System.Drawing.Size(166, 21);
            this.txtBase.TabIndex = 493;
            this.txtBase.Text = "0,00";
            this.txtBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtBase, "Valor da BC do ICMS");
            this.txtBase.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtPercRedBase
            // 
            this.txtPercRedBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPercRedBase.casas_decimais_manual = false;
            this.txtPercRedBase.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPercRedBase.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtPercRedBase.Location = new System.Drawing.Point(268, 172);
            this.txtPercRedBase.MaxLength = 16;
            this.txtPercRedBase.Name = "txtPercRedBase";
            this.txtPercRedBase.numero_casas_decimais_manual = 2;
            this.txtPercRedBase.Size = new System.Drawing.Size(166, 21);
            this.txtPercRedBase.TabIndex = 492;
            this.txtPercRedBase.Text = "0,00";
            this.txtPercRedBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtPercRedBase, "Percentual de redução da BC");
            this.txtPercRedBase.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtAliqICMS
            // 
            this.txtAliqICMS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliqICMS.casas_decimais_manual = false;
            this.txtAliqICMS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliqICMS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliqICMS.Location = new System.Drawing.Point(635, 173);
            this.txtAliqICMS.MaxLength = 16;
            this.txtAliqICMS.Name = "txtAliqICMS";
            this.txtAliqICMS.numero_casas_decimais_manual = 2;
            this.txtAliqICMS.Size = new System.Drawing.Size(74, 21);
            this.txtAliqICMS.TabIndex = 494;
            this.txtAliqICMS.Text = "0,00";
            this.txtAliqICMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliqICMS, "Alíquota do ICMS");
            this.txtAliqICMS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValICMS
            // 
            this.txtValICMS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValICMS.casas_decimais_manual = false;
            this.txtValICMS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValICMS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValICMS.Location = new System.Drawing.Point(729, 172);
            this.txtValICMS.MaxLength = 16;
            this.txtValICMS.Name = "txtValICMS";
            this.txtValICMS.numero_casas_decimais_manual = 2;
            this.txtValICMS.Size = new System.Drawing.Size(97, 21);
            this.txtValICMS.TabIndex = 495;
            this.txtValICMS.Text = "0,00";
            this.txtValICMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValICMS, "Valor do ICMS");
            this.txtValICMS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValCred
            // 
            this.txtValCred.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValCred.casas_decimais_manual = false;
            this.txtValCred.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValCred.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValCred.Location = new System.Drawing.Point(837, 172);
            this.txtValCred.MaxLength = 16;
            this.txtValCred.Name = "txtValCred";
            this.txtValCred.numero_casas_decimais_manual = 2;
            this.txtValCred.Size = new System.Drawing.Size(166, 21);
            this.txtValCred.TabIndex = 496;
            this.txtValCred.Text = "0,00";
            this.txtValCred.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValCred, "Valor do Crédito");
            this.txtValCred.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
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
            this.btnFinanceiro.Location = new System.Drawing.Point(958, 0);
            this.btnFinanceiro.Name = "btnFinanceiro";
            this.btnFinanceiro.Size = new System.Drawing.Size(83, 23);
            this.btnFinanceiro.TabIndex = 361;
            this.btnFinanceiro.Text = "Definir";
            this.btnFinanceiro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnFinanceiro, "Define como será o faturamento do CT-e");
            this.btnFinanceiro.UseVisualStyleBackColor = true;
            this.btnFinanceiro.Click += new System.EventHandler(this.btnFinanceiro_Click);
            // 
            // txtNatOp
            // 
            this.txtNatOp.BackColor = System.Drawing.Color.White;
            this.txtNatOp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNatOp.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtNatOp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNatOp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtNatOp.Location = new System.Drawing.Point(117, 149);
            this.txtNatOp.MaxLength = 60;
            this.txtNatOp.Name = "txtNatOp";
            this.txtNatOp.ReadOnly = true;
            this.txtNatOp.Size = new System.Drawing.Size(362, 21);
            this.txtNatOp.TabIndex = 457;
            this.txtNatOp.TabStop = false;
            this.toolTip1.SetToolTip(this.txtNatOp, "Descrição do CFOP");
            this.txtNatOp.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // btnLocCFO
            // 
            this.btnLocCFO.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLocCFO.BackgroundImage")));
            this.btnLocCFO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLocCFO.CorClique = System.Drawing.Color.LightYellow;
            this.btnLocCFO.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnLocCFO.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnLocCFO.CorHover = System.Drawing.Color.LightGreen;
            this.btnLocCFO.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnLocCFO.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnLocCFO.Degrade = true;
            this.btnLocCFO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocCFO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLocCFO.ForeColor = System.Drawing.Color.White;
            this.btnLocCFO.Image = ((System.Drawing.Image)(resources.GetObject("btnLocCFO.Image")));
            this.btnLocCFO.Location = new System.Drawing.Point(14, 148);
            this.btnLocCFO.Name = "btnLocCFO";
            this.btnLocCFO.Size = new System.Drawing.Size(25, 25);
            this.btnLocCFO.TabIndex = 1078;
            this.btnLocCFO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnLocCFO, "Localiza o arquivo de excel");
            this.btnLocCFO.UseVisualStyleBackColor = true;
            this.btnLocCFO.Click += new System.EventHandler(this.btnLocCFO_Click);
            // 
            // cbCidadeTermino
            // 
            this.cbCidadeTermino.BackColor = System.Drawing.Color.White;
            this.cbCidadeTermino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCidadeTermino.DropDownWidth = 150;
            this.cbCidadeTermino.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCidadeTermino.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCidadeTermino.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbCidadeTermino.FormattingEnabled = true;
            this.cbCidadeTermino.Location = new System.Drawing.Point(385, 56);
            this.cbCidadeTermino.Name = "cbCidadeTermino";
            this.cbCidadeTermino.Size = new System.Drawing.Size(228, 21);
            this.cbCidadeTermino.TabIndex = 461;
            this.toolTip1.SetToolTip(this.cbCidadeTermino, "Cidade de descarregamento");
            this.cbCidadeTermino.SelectedIndexChanged += new System.EventHandler(this.cbCidadeTermino_SelectedIndexChanged);
            this.cbCidadeTermino.Click += new System.EventHandler(this.cbCidadeTermino_Click);
            // 
            // cbCidadeInicio
            // 
            this.cbCidadeInicio.BackColor = System.Drawing.Color.White;
            this.cbCidadeInicio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCidadeInicio.DropDownWidth = 150;
            this.cbCidadeInicio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCidadeInicio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCidadeInicio.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbCidadeInicio.FormattingEnabled = true;
            this.cbCidadeInicio.Location = new System.Drawing.Point(74, 55);
            this.cbCidadeInicio.Name = "cbCidadeInicio";
            this.cbCidadeInicio.Size = new System.Drawing.Size(244, 21);
            this.cbCidadeInicio.TabIndex = 460;
            this.toolTip1.SetToolTip(this.cbCidadeInicio, "Cidade de descarregamento");
            this.cbCidadeInicio.SelectedIndexChanged += new System.EventHandler(this.cbCidadeInicio_SelectedIndexChanged);
            this.cbCidadeInicio.Click += new System.EventHandler(this.cbCidadeInicio_Click);
            // 
            // txtCFOP
            // 
            this.txtCFOP.BackColor = System.Drawing.Color.White;
            this.txtCFOP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCFOP.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCFOP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCFOP.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCFOP.Location = new System.Drawing.Point(45, 149);
            this.txtCFOP.MaxLength = 4;
            this.txtCFOP.Name = "txtCFOP";
            this.txtCFOP.Size = new System.Drawing.Size(66, 21);
            this.txtCFOP.TabIndex = 455;
            this.txtCFOP.Tipo = Meus_Controles.TextBox_global.TipoValida.Númerico;
            this.toolTip1.SetToolTip(this.txtCFOP, "CFOP do Conhecimento");
            this.txtCFOP.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbUFTermino
            // 
            this.cbUFTermino.BackColor = System.Drawing.Color.White;
            this.cbUFTermino.DataSource = this.ds;
            this.cbUFTermino.DisplayMember = "dtEstado.uf";
            this.cbUFTermino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUFTermino.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUFTermino.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbUFTermino.FormattingEnabled = true;
            this.cbUFTermino.Location = new System.Drawing.Point(328, 55);
            this.cbUFTermino.Name = "cbUFTermino";
            this.cbUFTermino.Size = new System.Drawing.Size(48, 21);
            this.cbUFTermino.TabIndex = 452;
            this.toolTip1.SetToolTip(this.cbUFTermino, "UF do término da prestação");
            this.cbUFTermino.ValueMember = "dtEstado.uf";
            this.cbUFTermino.SelectedIndexChanged += new System.EventHandler(this.cbUFTermino_SelectedIndexChanged);
            // 
            // cbUFInicioPrest
            // 
            this.cbUFInicioPrest.BackColor = System.Drawing.Color.White;
            this.cbUFInicioPrest.DataSource = this.ds;
            this.cbUFInicioPrest.DisplayMember = "dtEstado.uf";
            this.cbUFInicioPrest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUFInicioPrest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUFInicioPrest.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbUFInicioPrest.FormattingEnabled = true;
            this.cbUFInicioPrest.Location = new System.Drawing.Point(9, 55);
            this.cbUFInicioPrest.Name = "cbUFInicioPrest";
            this.cbUFInicioPrest.Size = new System.Drawing.Size(48, 21);
            this.cbUFInicioPrest.TabIndex = 449;
            this.toolTip1.SetToolTip(this.cbUFInicioPrest, "UF do início da prestação");
            this.cbUFInicioPrest.ValueMember = "dtEstado.uf";
            this.cbUFInicioPrest.SelectedIndexChanged += new System.EventHandler(this.cbUFInicioPrest_SelectedIndexChanged);
            // 
            // btnRemTomador
            // 
            this.btnRemTomador.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemTomador.BackgroundImage")));
            this.btnRemTomador.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemTomador.CorClique = System.Drawing.Color.LightYellow;
            this.btnRemTomador.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnRemTomador.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnRemTomador.CorHover = System.Drawing.Color.LightGreen;
            this.btnRemTomador.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnRemTomador.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnRemTomador.Degrade = true;
            this.btnRemTomador.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemTomador.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemTomador.ForeColor = System.Drawing.Color.White;
            this.btnRemTomador.Image = ((System.Drawing.Image)(resources.GetObject("btnRemTomador.Image")));
            this.btnRemTomador.Location = new System.Drawing.Point(40, 49);
            this.btnRemTomador.Name = "btnRemTomador";
            this.btnRemTomador.Size = new System.Drawing.Size(25, 25);
            this.btnRemTomador.TabIndex = 1082;
            this.btnRemTomador.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnRemTomador, "Localiza o arquivo de excel");
            this.btnRemTomador.UseVisualStyleBackColor = true;
            this.btnRemTomador.Click += new System.EventHandler(this.btnRemoverDiversos_Click);
            // 
            // cbRetira
            // 
            this.cbRetira.BackColor = System.Drawing.Color.White;
            this.cbRetira.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRetira.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRetira.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbRetira.FormattingEnabled = true;
            this.cbRetira.Items.AddRange(new object[] {
            "0 - Sim",
            "1 - Não"});
            this.cbRetira.Location = new System.Drawing.Point(636, 50);
            this.cbRetira.Name = "cbRetira";
            this.cbRetira.Size = new System.Drawing.Size(145, 21);
            this.cbRetira.TabIndex = 1081;
            this.toolTip1.SetToolTip(this.cbRetira, "Indicador se o Recebedor retira ");
            this.cbRetira.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);

            // 
            // btnTomador
            // 
            this.btnTomador.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTomador.BackgroundImage")));
            this.btnTomador.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTomador.CorClique = System.Drawing.Color.LightYellow;
            this.btnTomador.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnTomador.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnTomador.CorHover = System.Drawing.Color.LightGreen;
            this.btnTomador.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnTomador.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnTomador.Degrade = true;
            this.btnTomador.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTomador.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTomador.ForeColor = System.Drawing.Color.White;
            this.btnTomador.Image = ((System.Drawing.Image)(resources.GetObject("btnTomador.Image")));
            this.btnTomador.Location = new System.Drawing.Point(13, 49);
            this.btnTomador.Name = "btnTomador";
            this.btnTomador.Size = new System.Drawing.Size(25, 25);
            this.btnTomador.TabIndex = 1077;
            this.btnTomador.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnTomador, "Localiza o arquivo de excel");
            this.btnTomador.UseVisualStyleBackColor = true;
            this.btnTomador.Click += new System.EventHandler(this.btnLocDiversos_Click);
            // 
            // txtNumeroCTe
            // 
            this.txtNumeroCTe.BackColor = System.Drawing.Color.White;
            this.txtNumeroCTe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeroCTe.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroCTe.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtNumeroCTe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroCTe.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtNumeroCTe.Location = new System.Drawing.Point(9, 51);
            this.txtNumeroCTe.MaxLength = 10;
            this.txtNumeroCTe.Name = "txtNumeroCTe";
            this.txtNumeroCTe.ReadOnly = true;
            this.txtNumeroCTe.Size = new System.Drawing.Size(70, 21);
            this.txtNumeroCTe.TabIndex = 442;
            this.txtNumeroCTe.Text = "0";
            this.txtNumeroCTe.Tipo = Meus_Controles.TextBox_global.TipoValida.Númerico;
            this.toolTip1.SetToolTip(this.txtNumeroCTe, "Digite o número da nota para localizar");
            // 
            // txtSerie
            // 
            this.txtSerie.BackColor = System.Drawing.Color.White;
            this.txtSerie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSerie.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtSerie.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerie.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtSerie.Location = new System.Drawing.Point(85, 51);
            this.txtSerie.MaxLength = 3;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.ReadOnly = true;
            this.txtSerie.Size = new System.Drawing.Size(40, 21);
            this.txtSerie.TabIndex = 434;
            this.txtSerie.Text = "0";
            this.txtSerie.Tipo = Meus_Controles.TextBox_global.TipoValida.Númerico;
            this.toolTip1.SetToolTip(this.txtSerie, "Série do Documento Fiscal");
            this.txtSerie.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbTipoServico
            // 
            this.cbTipoServico.BackColor = System.Drawing.Color.White;
            this.cbTipoServico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoServico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoServico.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTipoServico.FormattingEnabled = true;
            this.cbTipoServico.Items.AddRange(new object[] {
            "0 - Normal",
            "1 - Subcontratação",
            "2 - Redespacho"});
            this.cbTipoServico.Location = new System.Drawing.Point(485, 51);
            this.cbTipoServico.Name = "cbTipoServico";
            this.cbTipoServico.Size = new System.Drawing.Size(145, 21);
            this.cbTipoServico.TabIndex = 437;
            this.toolTip1.SetToolTip(this.cbTipoServico, "Tomador do Serviço(Caso for Outros, deverá ser informado abaixo)");
            this.cbTipoServico.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbTipoCTE
            // 
            this.cbTipoCTE.BackColor = System.Drawing.Color.White;
            this.cbTipoCTE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoCTE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoCTE.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTipoCTE.FormattingEnabled = true;
            this.cbTipoCTE.Items.AddRange(new object[] {
            "5 - CTe Simplificado ",
            "6 - Substituição CTe Simplificado"});
            this.cbTipoCTE.Location = new System.Drawing.Point(301, 51);
            this.cbTipoCTE.Name = "cbTipoCTE";
            this.cbTipoCTE.Size = new System.Drawing.Size(178, 21);
            this.cbTipoCTE.TabIndex = 438;
            this.toolTip1.SetToolTip(this.cbTipoCTE, "Tipo do Serviço");
            this.cbTipoCTE.SelectedIndexChanged += new System.EventHandler(this.cbTipoCTE_SelectedIndexChanged);
            this.cbTipoCTE.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbTipoEmissao
            // 
            this.cbTipoEmissao.BackColor = System.Drawing.Color.White;
            this.cbTipoEmissao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoEmissao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoEmissao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTipoEmissao.FormattingEnabled = true;
            this.cbTipoEmissao.Items.AddRange(new object[] {
            "1 - Normal",
            "3 - Regime Especial NFF",
            "4 - EPEC pela SVC",
            "7 - Autorização pela SVC-RS",
            "8 - Autorização pela SVC-SP "});
            this.cbTipoEmissao.Location = new System.Drawing.Point(129, 51);
            this.cbTipoEmissao.Name = "cbTipoEmissao";
            this.cbTipoEmissao.Size = new System.Drawing.Size(169, 21);
            this.cbTipoEmissao.TabIndex = 433;
            this.toolTip1.SetToolTip(this.cbTipoEmissao, "Tipo do CT-e");
            this.cbTipoEmissao.SelectedIndexChanged += new System.EventHandler(this.cbTipoEmissao_SelectedIndexChanged);
            this.cbTipoEmissao.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // dtEmissao
            // 
            this.dtEmissao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEmissao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEmissao.Location = new System.Drawing.Point(906, 51);
            this.dtEmissao.Name = "dtEmissao";
            this.dtEmissao.Size = new System.Drawing.Size(115, 21);
            this.dtEmissao.TabIndex = 3;
            this.toolTip1.SetToolTip(this.dtEmissao, "Data e hora de emissão do CT-e");
            this.dtEmissao.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtCNPJTomador
            // 
            this.txtCNPJTomador.BackColor = System.Drawing.Color.White;
            this.txtCNPJTomador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCNPJTomador.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCNPJTomador.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCNPJTomador.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCNPJTomador.Location = new System.Drawing.Point(68, 52);
            this.txtCNPJTomador.MaxLength = 14;
            this.txtCNPJTomador.Name = "txtCNPJTomador";
            this.txtCNPJTomador.ReadOnly = true;
            this.txtCNPJTomador.Size = new System.Drawing.Size(109, 21);
            this.txtCNPJTomador.TabIndex = 447;
            this.txtCNPJTomador.Tipo = Meus_Controles.TextBox_global.TipoValida.CNPJ;
            this.toolTip1.SetToolTip(this.txtCNPJTomador, "CNPJ do Tomador do Serviço");
            // 
            // txtNomeTomador
            // 
            this.txtNomeTomador.BackColor = System.Drawing.Color.White;
            this.txtNomeTomador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeTomador.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtNomeTomador.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeTomador.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtNomeTomador.Location = new System.Drawing.Point(183, 52);
            this.txtNomeTomador.Name = "txtNomeTomador";
            this.txtNomeTomador.ReadOnly = true;
            this.txtNomeTomador.Size = new System.Drawing.Size(843, 21);
            this.txtNomeTomador.TabIndex = 449;
            this.txtNomeTomador.TabStop = false;
            this.toolTip1.SetToolTip(this.txtNomeTomador, "Razão Social do Tomador do Serviço");
            // 
            // txtChaveAcesso
            // 
            this.txtChaveAcesso.BackColor = System.Drawing.Color.White;
            this.txtChaveAcesso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChaveAcesso.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtChaveAcesso.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChaveAcesso.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtChaveAcesso.Location = new System.Drawing.Point(9, 96);
            this.txtChaveAcesso.MaxLength = 44;
            this.txtChaveAcesso.Name = "txtChaveAcesso";
            this.txtChaveAcesso.ReadOnly = true;
            this.txtChaveAcesso.Size = new System.Drawing.Size(470, 21);
            this.txtChaveAcesso.TabIndex = 444;
            this.txtChaveAcesso.TabStop = false;
            this.txtChaveAcesso.Tipo = Meus_Controles.TextBox_global.TipoValida.Númerico;
            this.toolTip1.SetToolTip(this.txtChaveAcesso, "Chave de Acesso");
            // 
            // txtChaveAcessoSubstituicao
            // 
            this.txtChaveAcessoSubstituicao.BackColor = System.Drawing.Color.White;
            this.txtChaveAcessoSubstituicao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChaveAcessoSubstituicao.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtChaveAcessoSubstituicao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChaveAcessoSubstituicao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtChaveAcessoSubstituicao.Location = new System.Drawing.Point(485, 96);
            this.txtChaveAcessoSubstituicao.MaxLength = 44;
            this.txtChaveAcessoSubstituicao.Name = "txtChaveAcessoSubstituicao";
            this.txtChaveAcessoSubstituicao.Size = new System.Drawing.Size(536, 21);
            this.txtChaveAcessoSubstituicao.TabIndex = 436;
            this.txtChaveAcessoSubstituicao.TabStop = false;
            this.txtChaveAcessoSubstituicao.Tipo = Meus_Controles.TextBox_global.TipoValida.Númerico;
            this.toolTip1.SetToolTip(this.txtChaveAcessoSubstituicao, "Chave de Acesso");
            this.txtChaveAcessoSubstituicao.Visible = false;
            this.txtChaveAcessoSubstituicao.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // btnAutCNPJAut
            // 
            this.btnAutCNPJAut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutCNPJAut.BackgroundImage")));
            this.btnAutCNPJAut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAutCNPJAut.CorClique = System.Drawing.Color.Gold;
            this.btnAutCNPJAut.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnAutCNPJAut.CorFocus = System.Drawing.Color.Bisque;
            this.btnAutCNPJAut.CorHover = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnAutCNPJAut.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnAutCNPJAut.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnAutCNPJAut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAutCNPJAut.Degrade = true;
            this.btnAutCNPJAut.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAutCNPJAut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutCNPJAut.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutCNPJAut.ForeColor = System.Drawing.Color.White;
            this.btnAutCNPJAut.Image = ((System.Drawing.Image)(resources.GetObject("btnAutCNPJAut.Image")));
            this.btnAutCNPJAut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAutCNPJAut.Location = new System.Drawing.Point(435, 0);
            this.btnAutCNPJAut.Name = "btnAutCNPJAut";
            this.btnAutCNPJAut.Size = new System.Drawing.Size(28, 25);
            this.btnAutCNPJAut.TabIndex = 480;
            this.toolTip1.SetToolTip(this.btnAutCNPJAut, "Adiciona um novo CPF/CNPJ");
            this.btnAutCNPJAut.UseVisualStyleBackColor = true;
            this.btnAutCNPJAut.Click += new System.EventHandler(this.btnAutCNPJAut_Click);
            // 
            // txtRNTRCPadrao
            // 
            this.txtRNTRCPadrao.BackColor = System.Drawing.SystemColors.Window;
            this.txtRNTRCPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRNTRCPadrao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRNTRCPadrao.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtRNTRCPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRNTRCPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
        }
    }
}
