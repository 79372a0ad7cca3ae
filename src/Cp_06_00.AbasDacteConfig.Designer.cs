using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace nota
{
    public partial class Cp_06_00 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Only sets properties and events on existing controls, so it must run after they are
        /// created.
        /// </summary>
        private void InitializeComponentPart5() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cp_06_00));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEntregas.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridEntregas.RowHeadersWidth = 23;
            this.gridEntregas.Size = new System.Drawing.Size(1020, 128);
            this.gridEntregas.TabIndex = 515;
            this.gridEntregas.texto_maiusculo = true;
            this.gridEntregas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridEntregas.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridEntregas_CellValidating);
            this.gridEntregas.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridEntregas_DataError);
            this.gridEntregas.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridEditControlShowing);
            // 
            // colRemEntrega
            // 
            this.colRemEntrega.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colRemEntrega.FillWeight = 20F;
            this.colRemEntrega.HeaderText = "";
            this.colRemEntrega.Image = ((System.Drawing.Image)(resources.GetObject("colRemEntrega.Image")));
            this.colRemEntrega.Name = "colRemEntrega";
            this.colRemEntrega.Width = 5;
            // 
            // colEditarNotas
            // 
            this.colEditarNotas.FillWeight = 50F;
            this.colEditarNotas.HeaderText = "Editar";
            this.colEditarNotas.Image = ((System.Drawing.Image)(resources.GetObject("colEditarNotas.Image")));
            this.colEditarNotas.Name = "colEditarNotas";
            // 
            // nItemDataGridViewTextBoxColumn
            // 
            this.nItemDataGridViewTextBoxColumn.DataPropertyName = "nItem";
            this.nItemDataGridViewTextBoxColumn.HeaderText = "Item";
            this.nItemDataGridViewTextBoxColumn.Name = "nItemDataGridViewTextBoxColumn";
            this.nItemDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cMunIniDataGridViewTextBoxColumn
            // 
            this.cMunIniDataGridViewTextBoxColumn.DataPropertyName = "cMunIni";
            this.cMunIniDataGridViewTextBoxColumn.HeaderText = "cMunIni";
            this.cMunIniDataGridViewTextBoxColumn.Name = "cMunIniDataGridViewTextBoxColumn";
            this.cMunIniDataGridViewTextBoxColumn.ReadOnly = true;
            this.cMunIniDataGridViewTextBoxColumn.Visible = false;
            // 
            // xMunIniDataGridViewTextBoxColumn
            // 
            this.xMunIniDataGridViewTextBoxColumn.DataPropertyName = "xMunIni";
            this.xMunIniDataGridViewTextBoxColumn.HeaderText = "Cidade Inicial";
            this.xMunIniDataGridViewTextBoxColumn.Name = "xMunIniDataGridViewTextBoxColumn";
            this.xMunIniDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cMunFimDataGridViewTextBoxColumn
            // 
            this.cMunFimDataGridViewTextBoxColumn.DataPropertyName = "cMunFim";
            this.cMunFimDataGridViewTextBoxColumn.HeaderText = "cMunFim";
            this.cMunFimDataGridViewTextBoxColumn.Name = "cMunFimDataGridViewTextBoxColumn";
            this.cMunFimDataGridViewTextBoxColumn.ReadOnly = true;
            this.cMunFimDataGridViewTextBoxColumn.Visible = false;
            // 
            // xMunFimDataGridViewTextBoxColumn
            // 
            this.xMunFimDataGridViewTextBoxColumn.DataPropertyName = "xMunFim";
            this.xMunFimDataGridViewTextBoxColumn.HeaderText = "Cidade Final";
            this.xMunFimDataGridViewTextBoxColumn.Name = "xMunFimDataGridViewTextBoxColumn";
            this.xMunFimDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // vPrestDataGridViewTextBoxColumn
            // 
            this.vPrestDataGridViewTextBoxColumn.DataPropertyName = "vPrest";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.vPrestDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.vPrestDataGridViewTextBoxColumn.HeaderText = "Valor Prestação";
            this.vPrestDataGridViewTextBoxColumn.Name = "vPrestDataGridViewTextBoxColumn";
            // 
            // vRecDataGridViewTextBoxColumn
            // 
            this.vRecDataGridViewTextBoxColumn.DataPropertyName = "vRec";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.vRecDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.vRecDataGridViewTextBoxColumn.HeaderText = "Valor Receber";
            this.vRecDataGridViewTextBoxColumn.Name = "vRecDataGridViewTextBoxColumn";
            // 
            // id_entrega
            // 
            this.id_entrega.DataPropertyName = "id_entrega";
            this.id_entrega.HeaderText = "id_entrega";
            this.id_entrega.Name = "id_entrega";
            this.id_entrega.Visible = false;
            // 
            // bsEntregas
            // 
            this.bsEntregas.DataSource = this.ds;
            this.bsEntregas.DataMember = "dtEntregas";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label30.Location = new System.Drawing.Point(74, 37);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(161, 13);
            this.label30.TabIndex = 459;
            this.label30.Text = "Cidade Início Prestação";
            // 
            // txtTotalPrestServico
            // 
            this.txtTotalPrestServico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalPrestServico.casas_decimais_manual = false;
            this.txtTotalPrestServico.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalPrestServico.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtTotalPrestServico.Location = new System.Drawing.Point(782, 252);
            this.txtTotalPrestServico.MaxLength = 16;
            this.txtTotalPrestServico.Name = "txtTotalPrestServico";
            this.txtTotalPrestServico.numero_casas_decimais_manual = 2;
            this.txtTotalPrestServico.Size = new System.Drawing.Size(119, 21);
            this.txtTotalPrestServico.TabIndex = 497;
            this.txtTotalPrestServico.Text = "0,00";
            this.txtTotalPrestServico.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalPrestServico.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label32.Location = new System.Drawing.Point(330, 37);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(24, 13);
            this.label32.TabIndex = 453;
            this.label32.Text = "UF";
            // 
            // txtValReceber
            // 
            this.txtValReceber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValReceber.casas_decimais_manual = false;
            this.txtValReceber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValReceber.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValReceber.Location = new System.Drawing.Point(907, 252);
            this.txtValReceber.MaxLength = 16;
            this.txtValReceber.Name = "txtValReceber";
            this.txtValReceber.numero_casas_decimais_manual = 2;
            this.txtValReceber.Size = new System.Drawing.Size(119, 21);
            this.txtValReceber.TabIndex = 498;
            this.txtValReceber.Text = "0,00";
            this.txtValReceber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValReceber.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label33.Location = new System.Drawing.Point(382, 37);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(148, 13);
            this.label33.TabIndex = 451;
            this.label33.Text = "Cidade Fim Prestação";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label29.Location = new System.Drawing.Point(11, 37);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(24, 13);
            this.label29.TabIndex = 450;
            this.label29.Text = "UF";
            // 
            // pnTopoCfop
            // 
            this.pnTopoCfop.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnTopoCfop.Controls.Add(this.label31);
            this.pnTopoCfop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoCfop.Location = new System.Drawing.Point(0, 0);
            this.pnTopoCfop.Name = "pnTopoCfop";
            this.pnTopoCfop.Size = new System.Drawing.Size(1058, 25);
            this.pnTopoCfop.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Dock = System.Windows.Forms.DockStyle.Left;
            this.label31.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(0, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(188, 25);
            this.label31.TabIndex = 441;
            this.label31.Text = "Relação de Entregas";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.Red;
            this.label42.Location = new System.Drawing.Point(907, 226);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(119, 23);
            this.label42.TabIndex = 515;
            this.label42.Text = "Valor a Receber";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.Red;
            this.label35.Location = new System.Drawing.Point(740, 226);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(161, 23);
            this.label35.TabIndex = 517;
            this.label35.Text = "Valor Prest. Serviços";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnDadosGerais
            // 
            this.pnDadosGerais.BackColor = System.Drawing.Color.Gainsboro;
            this.pnDadosGerais.Controls.Add(this.cbUFFim);
            this.pnDadosGerais.Controls.Add(this.label25);
            this.pnDadosGerais.Controls.Add(this.cbUFInicio);
            this.pnDadosGerais.Controls.Add(this.label24);
            this.pnDadosGerais.Controls.Add(this.cbCidadeEnvioCTe);
            this.pnDadosGerais.Controls.Add(this.label6);
            this.pnDadosGerais.Controls.Add(this.cbUFEnvioCTe);
            this.pnDadosGerais.Controls.Add(this.label22);
            this.pnDadosGerais.Controls.Add(this.lblChaveSubst);
            this.pnDadosGerais.Controls.Add(this.label2);
            this.pnDadosGerais.Controls.Add(this.txtChaveAcessoSubstituicao);
            this.pnDadosGerais.Controls.Add(this.txtChaveAcesso);
            this.pnDadosGerais.Controls.Add(this.txtJustificativaContingencia);
            this.pnDadosGerais.Controls.Add(this.lblJustContingencia);
            this.pnDadosGerais.Controls.Add(this.txtCaracteristicaServ);
            this.pnDadosGerais.Controls.Add(this.label21);
            this.pnDadosGerais.Controls.Add(this.txtCaracteristicaTransp);
            this.pnDadosGerais.Controls.Add(this.label20);
            this.pnDadosGerais.Controls.Add(this.txtNatOp);
            this.pnDadosGerais.Controls.Add(this.txtCFOP);
            this.pnDadosGerais.Controls.Add(this.btnLocCFO);
            this.pnDadosGerais.Controls.Add(this.cbRetira);
            this.pnDadosGerais.Controls.Add(this.label60);
            this.pnDadosGerais.Controls.Add(this.label74);
            this.pnDadosGerais.Controls.Add(this.label75);
            this.pnDadosGerais.Controls.Add(this.lblSituacaoCTe);
            this.pnDadosGerais.Controls.Add(this.label9);
            this.pnDadosGerais.Controls.Add(this.txtNumeroCTe);
            this.pnDadosGerais.Controls.Add(this.txtSerie);
            this.pnDadosGerais.Controls.Add(this.cbTipoServico);
            this.pnDadosGerais.Controls.Add(this.cbTipoCTE);
            this.pnDadosGerais.Controls.Add(this.cbTipoEmissao);
            this.pnDadosGerais.Controls.Add(this.dtEmissao);
            this.pnDadosGerais.Controls.Add(this.label1);
            this.pnDadosGerais.Controls.Add(this.label70);
            this.pnDadosGerais.Controls.Add(this.label23);
            this.pnDadosGerais.Controls.Add(this.label17);
            this.pnDadosGerais.Controls.Add(this.label4);
            this.pnDadosGerais.Controls.Add(this.label69);
            this.pnDadosGerais.Controls.Add(this.pnTopoEmitente);
            this.pnDadosGerais.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDadosGerais.Location = new System.Drawing.Point(0, 0);
            this.pnDadosGerais.Name = "pnDadosGerais";
            this.pnDadosGerais.Size = new System.Drawing.Size(1058, 227);
            this.pnDadosGerais.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label25.Location = new System.Drawing.Point(924, 130);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 13);
            this.label25.TabIndex = 1101;
            this.label25.Text = "UF Fim";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label24.Location = new System.Drawing.Point(852, 130);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 13);
            this.label24.TabIndex = 1099;
            this.label24.Text = "UF Início";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label6.Location = new System.Drawing.Point(596, 130);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 13);
            this.label6.TabIndex = 1096;
            this.label6.Text = "Cidade Envio CTe";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label22.Location = new System.Drawing.Point(531, 130);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(24, 13);
            this.label22.TabIndex = 1095;
            this.label22.Text = "UF";
            // 
            // lblChaveSubst
            // 
            this.lblChaveSubst.AutoSize = true;
            this.lblChaveSubst.BackColor = System.Drawing.Color.Transparent;
            this.lblChaveSubst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChaveSubst.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblChaveSubst.Location = new System.Drawing.Point(487, 77);
            this.lblChaveSubst.Name = "lblChaveSubst";
            this.lblChaveSubst.Size = new System.Drawing.Size(278, 13);
            this.lblChaveSubst.TabIndex = 437;
            this.lblChaveSubst.Text = "Chave de Acesso do CTe a ser substituido";
            this.lblChaveSubst.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(8, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 445;
            this.label2.Text = "Chave de Acesso";
            // 
            // txtJustificativaContingencia
            // 
            this.txtJustificativaContingencia.Location = new System.Drawing.Point(12, 252);
            this.txtJustificativaContingencia.Multiline = true;
            this.txtJustificativaContingencia.Name = "txtJustificativaContingencia";
            this.txtJustificativaContingencia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtJustificativaContingencia.Size = new System.Drawing.Size(1011, 101);
            this.txtJustificativaContingencia.TabIndex = 1092;
            this.txtJustificativaContingencia.Visible = false;
            // 
            // lblJustContingencia
            // 
            this.lblJustContingencia.AutoSize = true;
            this.lblJustContingencia.BackColor = System.Drawing.Color.Transparent;
            this.lblJustContingencia.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJustContingencia.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblJustContingencia.Location = new System.Drawing.Point(12, 236);
            this.lblJustContingencia.Name = "lblJustContingencia";
            this.lblJustContingencia.Size = new System.Drawing.Size(202, 13);
            this.lblJustContingencia.TabIndex = 1093;
            this.lblJustContingencia.Text = "Justificativa da Contingência*";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label21.Location = new System.Drawing.Point(531, 177);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(234, 13);
            this.label21.TabIndex = 1089;
            this.label21.Text = "Característica adicional do Serviço";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label20.Location = new System.Drawing.Point(44, 177);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(257, 13);
            this.label20.TabIndex = 1087;
            this.label20.Text = "Característica adicional do Transporte";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.Transparent;
            this.label60.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label60.Location = new System.Drawing.Point(636, 34);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(46, 13);
            this.label60.TabIndex = 1080;
            this.label60.Text = "Retira";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.BackColor = System.Drawing.Color.Transparent;
            this.label74.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label74.Location = new System.Drawing.Point(116, 130);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(136, 13);
            this.label74.TabIndex = 458;
            this.label74.Text = "Descrição da CFOP*";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.BackColor = System.Drawing.Color.Transparent;
            this.label75.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label75.Location = new System.Drawing.Point(42, 130);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(48, 13);
            this.label75.TabIndex = 456;
            this.label75.Text = "CFOP*";
            // 
            // lblSituacaoCTe
            // 
            this.lblSituacaoCTe.BackColor = System.Drawing.Color.Transparent;
            this.lblSituacaoCTe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSituacaoCTe.ForeColor = System.Drawing.Color.Red;
            this.lblSituacaoCTe.Location = new System.Drawing.Point(783, 54);
            this.lblSituacaoCTe.Name = "lblSituacaoCTe";
            this.lblSituacaoCTe.Size = new System.Drawing.Size(117, 13);
            this.lblSituacaoCTe.TabIndex = 453;
            this.lblSituacaoCTe.Text = "Aberto";
            this.lblSituacaoCTe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label9.Location = new System.Drawing.Point(781, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(117, 13);
            this.label9.TabIndex = 452;
            this.label9.Text = "Situação do CT-e";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(9, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 443;
            this.label1.Text = "CT-e";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.BackColor = System.Drawing.Color.Transparent;
            this.label70.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label70.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label70.Location = new System.Drawing.Point(83, 33);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(49, 13);
            this.label70.TabIndex = 432;
            this.label70.Text = "Série*";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label23.Location = new System.Drawing.Point(485, 33);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(108, 13);
            this.label23.TabIndex = 439;
            this.label23.Text = "Tipo de Serviço";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label17.Location = new System.Drawing.Point(301, 33);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 13);
            this.label17.TabIndex = 435;
            this.label17.Text = "Tipo de CT-e";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label4.Location = new System.Drawing.Point(136, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 13);
            this.label4.TabIndex = 436;
            this.label4.Text = "Forma de Emissão";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.BackColor = System.Drawing.Color.Transparent;
            this.label69.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label69.Location = new System.Drawing.Point(906, 33);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(115, 13);
            this.label69.TabIndex = 2;
            this.label69.Text = "Data de Emissão";
            // 
            // pnTopoEmitente
            // 
            this.pnTopoEmitente.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnTopoEmitente.Controls.Add(this.lblDadosEmitente);
            this.pnTopoEmitente.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoEmitente.Location = new System.Drawing.Point(0, 0);
            this.pnTopoEmitente.Name = "pnTopoEmitente";
            this.pnTopoEmitente.Size = new System.Drawing.Size(1058, 25);
            this.pnTopoEmitente.TabIndex = 1;
            // 
            // lblDadosEmitente
            // 
            this.lblDadosEmitente.AutoSize = true;
            this.lblDadosEmitente.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDadosEmitente.ForeColor = System.Drawing.Color.White;
            this.lblDadosEmitente.Location = new System.Drawing.Point(3, 6);
            this.lblDadosEmitente.Name = "lblDadosEmitente";
            this.lblDadosEmitente.Size = new System.Drawing.Size(93, 13);
            this.lblDadosEmitente.TabIndex = 0;
            this.lblDadosEmitente.Text = "Dados Gerais";
            // 
            // tabPreview
            // 
            this.tabPreview.Controls.Add(this.crPre);
            this.tabPreview.Controls.Add(this.pnFundoPredanfe);
            this.tabPreview.ImageIndex = 2;
            this.tabPreview.Location = new System.Drawing.Point(4, 26);
            this.tabPreview.Name = "tabPreview";
            this.tabPreview.Size = new System.Drawing.Size(1081, 687);
            this.tabPreview.TabIndex = 4;
            this.tabPreview.Text = "Pré Dacte";
            this.tabPreview.UseVisualStyleBackColor = true;
            // 
            // crPre
            // 
            this.crPre.ActiveViewIndex = -1;
            this.crPre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crPre.Cursor = System.Windows.Forms.Cursors.Default;
            this.crPre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crPre.Location = new System.Drawing.Point(0, 27);
            this.crPre.Name = "crPre";
            this.crPre.SelectionFormula = "";
            this.crPre.ShowExportButton = false;
            this.crPre.ShowPrintButton = false;
            this.crPre.Size = new System.Drawing.Size(1081, 660);
            this.crPre.TabIndex = 2;
            this.crPre.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.crPre.ViewTimeSelectionFormula = "";
            // 
            // pnFundoPredanfe
            // 
            this.pnFundoPredanfe.Controls.Add(this.toolStrip2);
            this.pnFundoPredanfe.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFundoPredanfe.Location = new System.Drawing.Point(0, 0);
            this.pnFundoPredanfe.Name = "pnFundoPredanfe";
            this.pnFundoPredanfe.Size = new System.Drawing.Size(1081, 27);
            this.pnFundoPredanfe.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rbRetrato,
            this.rbPaisagem,
            this.tbrNFCeA4,
            this.tbrNFCeContinuo});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1081, 25);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // rbRetrato
            // 
            this.rbRetrato.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRetrato.ForeColor = System.Drawing.Color.DodgerBlue;
            this.rbRetrato.Image = ((System.Drawing.Image)(resources.GetObject("rbRetrato.Image")));
            this.rbRetrato.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rbRetrato.Name = "rbRetrato";
            this.rbRetrato.Size = new System.Drawing.Size(75, 22);
            this.rbRetrato.Text = "Retrato";
            // 
            // rbPaisagem
            // 
            this.rbPaisagem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPaisagem.ForeColor = System.Drawing.Color.DodgerBlue;
            this.rbPaisagem.Image = ((System.Drawing.Image)(resources.GetObject("rbPaisagem.Image")));
            this.rbPaisagem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rbPaisagem.Name = "rbPaisagem";
            this.rbPaisagem.Size = new System.Drawing.Size(90, 22);
            this.rbPaisagem.Text = "Paisagem";
            // 
            // tbrNFCeA4
            // 
            this.tbrNFCeA4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbrNFCeA4.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tbrNFCeA4.Image = ((System.Drawing.Image)(resources.GetObject("tbrNFCeA4.Image")));
            this.tbrNFCeA4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrNFCeA4.Name = "tbrNFCeA4";
            this.tbrNFCeA4.Size = new System.Drawing.Size(84, 22);
            this.tbrNFCeA4.Text = "Folha A4";
            this.tbrNFCeA4.Visible = false;
            // 
            // tbrNFCeContinuo
            // 
            this.tbrNFCeContinuo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbrNFCeContinuo.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tbrNFCeContinuo.Image = ((System.Drawing.Image)(resources.GetObject("tbrNFCeContinuo.Image")));
            this.tbrNFCeContinuo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrNFCeContinuo.Name = "tbrNFCeContinuo";
            this.tbrNFCeContinuo.Size = new System.Drawing.Size(84, 22);
            this.tbrNFCeContinuo.Text = "Contínuo";
            this.tbrNFCeContinuo.Visible = false;
            // 
            // tabXML
            // 
            this.tabXML.Controls.Add(this.wbXML);
            this.tabXML.Controls.Add(this.toolStrip3);
            this.tabXML.ImageIndex = 4;
            this.tabXML.Location = new System.Drawing.Point(4, 26);
            this.tabXML.Name = "tabXML";
            this.tabXML.Size = new System.Drawing.Size(1081, 687);
            this.tabXML.TabIndex = 3;
            this.tabXML.Text = "XML";
            this.tabXML.UseVisualStyleBackColor = true;
            // 
            // wbXML
            // 
            this.wbXML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbXML.Location = new System.Drawing.Point(0, 25);
            this.wbXML.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbXML.Name = "wbXML";
            this.wbXML.ScriptErrorsSuppressed = true;
            this.wbXML.Size = new System.Drawing.Size(1081, 662);
            this.wbXML.TabIndex = 8;
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.Color.DodgerBlue;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbrCopiar,
            this.tbrLocalizar,
            this.tbrbxArq});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(1081, 25);
            this.toolStrip3.TabIndex = 7;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tbrCopiar
            // 
            this.tbrCopiar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrCopiar.ForeColor = System.Drawing.Color.White;
            this.tbrCopiar.Image = ((System.Drawing.Image)(resources.GetObject("tbrCopiar.Image")));
            this.tbrCopiar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrCopiar.Name = "tbrCopiar";
            this.tbrCopiar.Size = new System.Drawing.Size(69, 22);
            this.tbrCopiar.Text = "Copiar";
            // 
            // tbrLocalizar
            // 
            this.tbrLocalizar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbrLocalizar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrLocalizar.ForeColor = System.Drawing.Color.White;
            this.tbrLocalizar.Image = ((System.Drawing.Image)(resources.GetObject("tbrLocalizar.Image")));
            this.tbrLocalizar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrLocalizar.Name = "tbrLocalizar";
            this.tbrLocalizar.Size = new System.Drawing.Size(86, 22);
            this.tbrLocalizar.Text = "Localizar";
            this.tbrLocalizar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbrbxArq
            // 
            this.tbrbxArq.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrbxArq.ForeColor = System.Drawing.Color.White;
            this.tbrbxArq.Image = ((System.Drawing.Image)(resources.GetObject("tbrbxArq.Image")));
            this.tbrbxArq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrbxArq.Name = "tbrbxArq";
            this.tbrbxArq.Size = new System.Drawing.Size(71, 22);
            this.tbrbxArq.Text = "Arquivo";
            // 
            // tabMonitoracao
            // 
            this.tabMonitoracao.ImageIndex = 9;
            this.tabMonitoracao.Location = new System.Drawing.Point(4, 26);
            this.tabMonitoracao.Name = "tabMonitoracao";
            this.tabMonitoracao.Size = new System.Drawing.Size(1081, 687);
            this.tabMonitoracao.TabIndex = 7;
            this.tabMonitoracao.Text = "Monitoração";
            this.tabMonitoracao.UseVisualStyleBackColor = true;
            // 
            // tabConfig
            // 
            this.tabConfig.BackColor = System.Drawing.Color.Gainsboro;
            this.tabConfig.Controls.Add(this.txtProdutoPredominantePadrao);
            this.tabConfig.Controls.Add(this.cbTomadorPadrao);
            this.tabConfig.Controls.Add(this.label28);
            this.tabConfig.Controls.Add(this.label27);
            this.tabConfig.Controls.Add(this.txtEmailContador);
            this.tabConfig.Controls.Add(this.cbCodSitTribPadrao);
            this.tabConfig.Controls.Add(this.txtRNTRCPadrao);
            this.tabConfig.Controls.Add(this.cbVersaoCte);
            this.tabConfig.Controls.Add(this.cbTipoTranspPadrao);
            this.tabConfig.Controls.Add(this.txtSeriePadrao);
            this.tabConfig.Controls.Add(this.txtContaAuxConh);
            this.tabConfig.Controls.Add(this.cbOrientacao);
            this.tabConfig.Controls.Add(this.txtCFOPadrao);
            this.tabConfig.Controls.Add(this.pnCNPJAut);
            this.tabConfig.Controls.Add(this.label121);
            this.tabConfig.Controls.Add(this.btnAtSchemas);
            this.tabConfig.Controls.Add(this.ckEmailCte);
            this.tabConfig.Controls.Add(this.label62);
            this.tabConfig.Controls.Add(this.label58);
            this.tabConfig.Controls.Add(this.btnSalvarConfig);
            this.tabConfig.Controls.Add(this.label47);
            this.tabConfig.Controls.Add(this.label45);
            this.tabConfig.Controls.Add(this.label44);
            this.tabConfig.Controls.Add(this.label66);
            this.tabConfig.Controls.Add(this.label64);
            this.tabConfig.Controls.Add(this.label55);
            this.tabConfig.Controls.Add(this.gpCTe);
            this.tabConfig.ImageIndex = 3;
            this.tabConfig.Location = new System.Drawing.Point(4, 26);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Size = new System.Drawing.Size(1081, 687);
            this.tabConfig.TabIndex = 2;
            this.tabConfig.Text = "Configurações";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label28.Location = new System.Drawing.Point(448, 70);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(203, 13);
            this.label28.TabIndex = 4031;
            this.label28.Text = "Produto Predominante Padrão";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label27.Location = new System.Drawing.Point(266, 67);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(115, 13);
            this.label27.TabIndex = 4030;
            this.label27.Text = "Tomador Padrão";
            // 
            // txtSeriePadrao
            // 
            this.txtSeriePadrao.BackColor = System.Drawing.Color.White;
            this.txtSeriePadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSeriePadrao.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtSeriePadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSeriePadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtSeriePadrao.Location = new System.Drawing.Point(17, 37);
            this.txtSeriePadrao.MaxLength = 4;
            this.txtSeriePadrao.Name = "txtSeriePadrao";
            this.txtSeriePadrao.Size = new System.Drawing.Size(77, 21);
            this.txtSeriePadrao.TabIndex = 458;
            this.txtSeriePadrao.Text = "0";
            // 
            // txtContaAuxConh
            // 
            this.txtContaAuxConh.BackColor = System.Drawing.Color.White;
            this.txtContaAuxConh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContaAuxConh.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtContaAuxConh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContaAuxConh.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtContaAuxConh.Location = new System.Drawing.Point(215, 37);
            this.txtContaAuxConh.MaxLength = 4;
            this.txtContaAuxConh.Name = "txtContaAuxConh";
            this.txtContaAuxConh.Size = new System.Drawing.Size(77, 21);
            this.txtContaAuxConh.TabIndex = 454;
            this.txtContaAuxConh.Text = "0";
            // 
            // txtCFOPadrao
            // 
            this.txtCFOPadrao.BackColor = System.Drawing.Color.White;
            this.txtCFOPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCFOPadrao.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCFOPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCFOPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCFOPadrao.Location = new System.Drawing.Point(116, 37);
            this.txtCFOPadrao.MaxLength = 4;
            this.txtCFOPadrao.Name = "txtCFOPadrao";
            this.txtCFOPadrao.Size = new System.Drawing.Size(77, 21);
            this.txtCFOPadrao.TabIndex = 450;
            this.txtCFOPadrao.Text = "5949";
            // 
            // pnCNPJAut
            // 
            this.pnCNPJAut.Controls.Add(this.btnAutCNPJAut);
            this.pnCNPJAut.Controls.Add(this.gridCNPJAut);
            this.pnCNPJAut.Controls.Add(this.label125);
            this.pnCNPJAut.Location = new System.Drawing.Point(578, 179);
            this.pnCNPJAut.Name = "pnCNPJAut";
            this.pnCNPJAut.Size = new System.Drawing.Size(466, 175);
            this.pnCNPJAut.TabIndex = 4028;
            // 
            // gridCNPJAut
            // 
            this.gridCNPJAut.AllowUserToAddRows = false;
            this.gridCNPJAut.AllowUserToDeleteRows = false;
            this.gridCNPJAut.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            this.gridCNPJAut.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gridCNPJAut.AutoGenerateColumns = false;
            this.gridCNPJAut.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCNPJAut.BackgroundColor = System.Drawing.Color.White;
            this.gridCNPJAut.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCNPJAut.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridCNPJAut.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridCNPJAut.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCNPJAut.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gridCNPJAut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCNPJAut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn5,
            this.cnpjDataGridViewTextBoxColumn1});
            this.gridCNPJAut.colunas_decimais = null;
            this.gridCNPJAut.colunas_numerico = null;
            this.gridCNPJAut.DataSource = this.bsCNPJAut;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCNPJAut.DefaultCellStyle = dataGridViewCellStyle6;
            this.gridCNPJAut.EnableHeadersVisualStyles = false;
            this.gridCNPJAut.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridCNPJAut.Location = new System.Drawing.Point(3, 28);
            this.gridCNPJAut.Max_de_linhas = 2;
            this.gridCNPJAut.Name = "gridCNPJAut";
            this.gridCNPJAut.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridCNPJAut.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCNPJAut.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridCNPJAut.RowHeadersWidth = 23;
            this.gridCNPJAut.Size = new System.Drawing.Size(460, 139);
            this.gridCNPJAut.TabIndex = 243;
            this.gridCNPJAut.texto_maiusculo = true;
            // 
            // dataGridViewImageColumn5
            // 
            this.dataGridViewImageColumn5.FillWeight = 20F;
            this.dataGridViewImageColumn5.HeaderText = "";
            this.dataGridViewImageColumn5.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn5.Image")));
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            // 
            // cnpjDataGridViewTextBoxColumn1
            // 
            this.cnpjDataGridViewTextBoxColumn1.DataPropertyName = "cnpj";
            this.cnpjDataGridViewTextBoxColumn1.HeaderText = "CNPJ";
            this.cnpjDataGridViewTextBoxColumn1.Name = "cnpjDataGridViewTextBoxColumn1";
            // 
            // label125
            // 
            this.label125.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label125.Dock = System.Windows.Forms.DockStyle.Top;
            this.label125.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label125.ForeColor = System.Drawing.Color.White;
            this.label125.Location = new System.Drawing.Point(0, 0);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(466, 25);
            this.label125.TabIndex = 1;
            this.label125.Text = "CPF/CNPJ autorizados a Baixar o XML no SEFAZ";
            this.label125.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label121.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label121.Location = new System.Drawing.Point(628, 23);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(110, 13);
            this.label121.TabIndex = 4022;
            this.label121.Text = "RNTRC Emitente";
            // 
            // ckEmailCte
            // 
            this.ckEmailCte.AutoSize = true;
            this.ckEmailCte.BackColor = System.Drawing.Color.Transparent;
            this.ckEmailCte.Cor_selecionado = System.Drawing.Color.Maroon;
            this.ckEmailCte.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.ckEmailCte.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckEmailCte.Location = new System.Drawing.Point(17, 179);
            this.ckEmailCte.Name = "ckEmailCte";
            this.ckEmailCte.Size = new System.Drawing.Size(151, 17);
            this.ckEmailCte.TabIndex = 1086;
            this.ckEmailCte.Text = "Enviar e-mail do CT-e";
            this.ckEmailCte.UseVisualStyleBackColor = false;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label62.Location = new System.Drawing.Point(760, 24);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(106, 13);
            this.label62.TabIndex = 1084;
            this.label62.Text = "Versão do CT-e";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label58.Location = new System.Drawing.Point(15, 69);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(145, 13);
            this.label58.TabIndex = 519;
            this.label58.Text = "Código Sit. Tributária";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label47.Location = new System.Drawing.Point(16, 123);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(130, 13);
            this.label47.TabIndex = 463;
            this.label47.Text = "E-Mail do Contador";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label45.Location = new System.Drawing.Point(447, 21);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(111, 13);
            this.label45.TabIndex = 459;
            this.label45.Text = "Tipo Transporte";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label44.Location = new System.Drawing.Point(14, 21);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(91, 13);
            this.label44.TabIndex = 457;
            this.label44.Text = "Série Padrão";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label66.Location = new System.Drawing.Point(215, 21);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(77, 13);
            this.label66.TabIndex = 453;
            this.label66.Text = "Aux. Conta";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label64.Location = new System.Drawing.Point(332, 20);
            this.label64.Name = "label64";
        }
    }
}
