/*
 * Sets layout, styling and event handlers for the form's tax panels and tabs.
 */
using System;
using padrao;
using System.Windows.Forms;
using System.Drawing;
using financeiro;

namespace nota
{
    public partial class Ge_79_60 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Most panels here start disabled and sit inside tabControl1's tabs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ge_79_60));
            this.txtpAliqEfetRegCBS.Location = new System.Drawing.Point(14, 81);
            this.txtpAliqEfetRegCBS.Name = "txtpAliqEfetRegCBS";
            this.txtpAliqEfetRegCBS.numero_casas_decimais_manual = 4;
            this.txtpAliqEfetRegCBS.Size = new System.Drawing.Size(90, 18);
            this.txtpAliqEfetRegCBS.TabIndex = 505;
            this.txtpAliqEfetRegCBS.Text = "0,0000";
            this.txtpAliqEfetRegCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpAliqEfetRegCBS, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpAliqEfetRegCBS.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(143, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 12);
            this.label1.TabIndex = 490;
            this.label1.Text = "% ICMS Interestadual";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label3.Location = new System.Drawing.Point(258, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 12);
            this.label3.TabIndex = 492;
            this.label3.Text = "% Prov. ICMS Inter";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label4.Location = new System.Drawing.Point(374, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 12);
            this.label4.TabIndex = 494;
            this.label4.Text = "% Interno da UF Dest";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInfAdPro
            // 
            this.lblInfAdPro.BackColor = System.Drawing.Color.Transparent;
            this.lblInfAdPro.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfAdPro.ForeColor = System.Drawing.Color.Red;
            this.lblInfAdPro.Location = new System.Drawing.Point(15, 446);
            this.lblInfAdPro.Name = "lblInfAdPro";
            this.lblInfAdPro.Size = new System.Drawing.Size(981, 60);
            this.lblInfAdPro.TabIndex = 496;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label6.Location = new System.Drawing.Point(12, 430);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(197, 13);
            this.label6.TabIndex = 495;
            this.label6.Text = "Dados Adicionais do Produto:";
            // 
            // ckCalcMan
            // 
            this.ckCalcMan.AutoSize = true;
            this.ckCalcMan.BackColor = System.Drawing.Color.Transparent;
            this.ckCalcMan.Cor_selecionado = System.Drawing.Color.Maroon;
            this.ckCalcMan.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.ckCalcMan.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckCalcMan.Location = new System.Drawing.Point(892, 69);
            this.ckCalcMan.Name = "ckCalcMan";
            this.ckCalcMan.Size = new System.Drawing.Size(124, 17);
            this.ckCalcMan.TabIndex = 497;
            this.ckCalcMan.Text = "Cálculos Manuais";
            this.ckCalcMan.UseVisualStyleBackColor = false;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSalvar.BackgroundImage")));
            this.btnSalvar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSalvar.CorClique = System.Drawing.Color.Gold;
            this.btnSalvar.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnSalvar.CorFocus = System.Drawing.Color.Bisque;
            this.btnSalvar.CorHover = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnSalvar.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnSalvar.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnSalvar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalvar.Degrade = true;
            this.btnSalvar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalvar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvar.Location = new System.Drawing.Point(443, 601);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(124, 31);
            this.btnSalvar.TabIndex = 499;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // pnFCP
            // 
            this.pnFCP.Arredondamento_borda = 1;
            this.pnFCP.BackColor = System.Drawing.Color.White;
            this.pnFCP.Controls.Add(this.txtvICMSUFRemet);
            this.pnFCP.Controls.Add(this.txtvICMSUFDest);
            this.pnFCP.Controls.Add(this.txtvFCPUFDest);
            this.pnFCP.Controls.Add(this.txtvBCUFDest);
            this.pnFCP.Controls.Add(this.txtpICMSInterPart);
            this.pnFCP.Controls.Add(this.txtpICMSInter);
            this.pnFCP.Controls.Add(this.txtpICMSUFDest);
            this.pnFCP.Controls.Add(this.txtvBCFCPUFDest);
            this.pnFCP.Controls.Add(this.txtpFCPUFDest);
            this.pnFCP.Controls.Add(this.label30);
            this.pnFCP.Controls.Add(this.label29);
            this.pnFCP.Controls.Add(this.label28);
            this.pnFCP.Controls.Add(this.label27);
            this.pnFCP.Controls.Add(this.label25);
            this.pnFCP.Controls.Add(this.label23);
            this.pnFCP.Controls.Add(this.label9);
            this.pnFCP.Controls.Add(this.label8);
            this.pnFCP.Controls.Add(this.label7);
            this.pnFCP.Controls.Add(this.label5);
            this.pnFCP.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnFCP.Cor_fundo = System.Drawing.Color.White;
            this.pnFCP.Enabled = false;
            this.pnFCP.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnFCP.ForeColor = System.Drawing.Color.Navy;
            this.pnFCP.largura_borda = 1;
            this.pnFCP.Location = new System.Drawing.Point(6, 6);
            this.pnFCP.Name = "pnFCP";
            this.pnFCP.Size = new System.Drawing.Size(756, 60);
            this.pnFCP.TabIndex = 500;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label30.Location = new System.Drawing.Point(636, 24);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(96, 10);
            this.label30.TabIndex = 514;
            this.label30.Text = "Valor ICMS UF REM.";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label29.Location = new System.Drawing.Point(543, 24);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(87, 10);
            this.label29.TabIndex = 512;
            this.label29.Text = "Val ICMS UF DEST";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label28.Location = new System.Drawing.Point(466, 24);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(49, 10);
            this.label28.TabIndex = 510;
            this.label28.Text = "Valor FCP";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label27.Location = new System.Drawing.Point(3, 22);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 12);
            this.label27.TabIndex = 508;
            this.label27.Text = "BC ICMS UF";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label25.Location = new System.Drawing.Point(387, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(73, 12);
            this.label25.TabIndex = 506;
            this.label25.Text = "% Prov. Part.";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label23.Location = new System.Drawing.Point(312, 22);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(64, 12);
            this.label23.TabIndex = 504;
            this.label23.Text = "% Interest.";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label9.Location = new System.Drawing.Point(233, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 12);
            this.label9.TabIndex = 502;
            this.label9.Text = "% Interno";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label8.Location = new System.Drawing.Point(79, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 12);
            this.label8.TabIndex = 500;
            this.label8.Text = "BC FCP";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label7.Location = new System.Drawing.Point(155, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 12);
            this.label7.TabIndex = 498;
            this.label7.Text = "% FCP";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.DodgerBlue;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(756, 18);
            this.label5.TabIndex = 496;
            this.label5.Text = "Fundo de Combate à Pobreza da UF de destino";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnFCP_ICMS
            // 
            this.pnFCP_ICMS.Arredondamento_borda = 1;
            this.pnFCP_ICMS.BackColor = System.Drawing.Color.White;
            this.pnFCP_ICMS.Controls.Add(this.txtvFCPICMS_Valor);
            this.pnFCP_ICMS.Controls.Add(this.txtvBCFCPICMS);
            this.pnFCP_ICMS.Controls.Add(this.txtvFCPICMSPerc);
            this.pnFCP_ICMS.Controls.Add(this.label10);
            this.pnFCP_ICMS.Controls.Add(this.label11);
            this.pnFCP_ICMS.Controls.Add(this.label12);
            this.pnFCP_ICMS.Controls.Add(this.label14);
            this.pnFCP_ICMS.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnFCP_ICMS.Cor_fundo = System.Drawing.Color.White;
            this.pnFCP_ICMS.Enabled = false;
            this.pnFCP_ICMS.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnFCP_ICMS.ForeColor = System.Drawing.Color.Navy;
            this.pnFCP_ICMS.largura_borda = 1;
            this.pnFCP_ICMS.Location = new System.Drawing.Point(6, 6);
            this.pnFCP_ICMS.Name = "pnFCP_ICMS";
            this.pnFCP_ICMS.Size = new System.Drawing.Size(285, 60);
            this.pnFCP_ICMS.TabIndex = 501;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label10.Location = new System.Drawing.Point(187, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 502;
            this.label10.Text = "Valor FCP";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label11.Location = new System.Drawing.Point(1, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 12);
            this.label11.TabIndex = 500;
            this.label11.Text = "BC FCP";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label12.Location = new System.Drawing.Point(91, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 12);
            this.label12.TabIndex = 498;
            this.label12.Text = "%FCP";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.DodgerBlue;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(285, 18);
            this.label14.TabIndex = 496;
            this.label14.Text = "Fundo de Combate à Pobreza";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnFCP_ICMS_ST
            // 
            this.pnFCP_ICMS_ST.Arredondamento_borda = 1;
            this.pnFCP_ICMS_ST.BackColor = System.Drawing.Color.White;
            this.pnFCP_ICMS_ST.Controls.Add(this.txtFCPValorICMS_ST);
            this.pnFCP_ICMS_ST.Controls.Add(this.label15);
            this.pnFCP_ICMS_ST.Controls.Add(this.txtFCPBCICMS_ST);
            this.pnFCP_ICMS_ST.Controls.Add(this.label16);
            this.pnFCP_ICMS_ST.Controls.Add(this.txtFCPPerICMS_ST);
            this.pnFCP_ICMS_ST.Controls.Add(this.label17);
            this.pnFCP_ICMS_ST.Controls.Add(this.label18);
            this.pnFCP_ICMS_ST.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnFCP_ICMS_ST.Cor_fundo = System.Drawing.Color.White;
            this.pnFCP_ICMS_ST.Enabled = false;
            this.pnFCP_ICMS_ST.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnFCP_ICMS_ST.ForeColor = System.Drawing.Color.Navy;
            this.pnFCP_ICMS_ST.largura_borda = 1;
            this.pnFCP_ICMS_ST.Location = new System.Drawing.Point(297, 6);
            this.pnFCP_ICMS_ST.Name = "pnFCP_ICMS_ST";
            this.pnFCP_ICMS_ST.Size = new System.Drawing.Size(291, 60);
            this.pnFCP_ICMS_ST.TabIndex = 502;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label15.Location = new System.Drawing.Point(187, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 12);
            this.label15.TabIndex = 502;
            this.label15.Text = "Valor FCP ICMS ST";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label16.Location = new System.Drawing.Point(1, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 12);
            this.label16.TabIndex = 500;
            this.label16.Text = "BC FCP ICMS ST";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label17.Location = new System.Drawing.Point(91, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(81, 12);
            this.label17.TabIndex = 498;
            this.label17.Text = "% FCP ICMS ST";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.DodgerBlue;
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(291, 18);
            this.label18.TabIndex = 496;
            this.label18.Text = "Fundo de Combate à Pobreza ICMS ST";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnFCP_RetAnt
            // 
            this.pnFCP_RetAnt.Arredondamento_borda = 1;
            this.pnFCP_RetAnt.BackColor = System.Drawing.Color.White;
            this.pnFCP_RetAnt.Controls.Add(this.txtFCPValorRet);
            this.pnFCP_RetAnt.Controls.Add(this.label19);
            this.pnFCP_RetAnt.Controls.Add(this.txtFCPBCRetido);
            this.pnFCP_RetAnt.Controls.Add(this.label20);
            this.pnFCP_RetAnt.Controls.Add(this.txtFCPPerRetido);
            this.pnFCP_RetAnt.Controls.Add(this.label21);
            this.pnFCP_RetAnt.Controls.Add(this.label22);
            this.pnFCP_RetAnt.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnFCP_RetAnt.Cor_fundo = System.Drawing.Color.White;
            this.pnFCP_RetAnt.Enabled = false;
            this.pnFCP_RetAnt.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnFCP_RetAnt.ForeColor = System.Drawing.Color.Navy;
            this.pnFCP_RetAnt.largura_borda = 1;
            this.pnFCP_RetAnt.Location = new System.Drawing.Point(591, 6);
            this.pnFCP_RetAnt.Name = "pnFCP_RetAnt";
            this.pnFCP_RetAnt.Size = new System.Drawing.Size(283, 60);
            this.pnFCP_RetAnt.TabIndex = 503;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label19.Location = new System.Drawing.Point(187, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(92, 12);
            this.label19.TabIndex = 502;
            this.label19.Text = "Valor FCP Ret. ST";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label20.Location = new System.Drawing.Point(1, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 12);
            this.label20.TabIndex = 500;
            this.label20.Text = "BC FCP Retido ST";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label21.Location = new System.Drawing.Point(91, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 12);
            this.label21.TabIndex = 498;
            this.label21.Text = "% FCP Retido ST";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.DodgerBlue;
            this.label22.Dock = System.Windows.Forms.DockStyle.Top;
            this.label22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(283, 18);
            this.label22.TabIndex = 496;
            this.label22.Text = "Fundo de Combate à Pobreza Retido Ant.";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnAliS_CF
            // 
            this.pnAliS_CF.Arredondamento_borda = 1;
            this.pnAliS_CF.BackColor = System.Drawing.Color.White;
            this.pnAliS_CF.Controls.Add(this.txtvICMSSTRet);
            this.pnAliS_CF.Controls.Add(this.label40);
            this.pnAliS_CF.Controls.Add(this.txtBCSTRetido);
            this.pnAliS_CF.Controls.Add(this.txtValICMSSub);
            this.pnAliS_CF.Controls.Add(this.txtpSt);
            this.pnAliS_CF.Controls.Add(this.label39);
            this.pnAliS_CF.Controls.Add(this.label38);
            this.pnAliS_CF.Controls.Add(this.label24);
            this.pnAliS_CF.Controls.Add(this.label26);
            this.pnAliS_CF.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnAliS_CF.Cor_fundo = System.Drawing.Color.White;
            this.pnAliS_CF.Enabled = false;
            this.pnAliS_CF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnAliS_CF.ForeColor = System.Drawing.Color.Navy;
            this.pnAliS_CF.largura_borda = 1;
            this.pnAliS_CF.Location = new System.Drawing.Point(16, 3);
            this.pnAliS_CF.Name = "pnAliS_CF";
            this.pnAliS_CF.Size = new System.Drawing.Size(424, 60);
            this.pnAliS_CF.TabIndex = 504;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label40.Location = new System.Drawing.Point(293, 24);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(85, 12);
            this.label40.TabIndex = 506;
            this.label40.Text = "Val ICMS ST Ret";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label39.Location = new System.Drawing.Point(1, 24);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(69, 12);
            this.label39.TabIndex = 504;
            this.label39.Text = "BC ST Retido";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label38.Location = new System.Drawing.Point(179, 24);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(105, 12);
            this.label38.TabIndex = 502;
            this.label38.Text = "Val ICMS Substituto";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label24.Location = new System.Drawing.Point(88, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(79, 12);
            this.label24.TabIndex = 500;
            this.label24.Text = "Aliq Suportada";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.DodgerBlue;
            this.label26.Dock = System.Windows.Forms.DockStyle.Top;
            this.label26.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Location = new System.Drawing.Point(0, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(424, 18);
            this.label26.TabIndex = 496;
            this.label26.Text = "ST Retido";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnICMSV
            // 
            this.pnICMSV.Arredondamento_borda = 1;
            this.pnICMSV.BackColor = System.Drawing.Color.White;
            this.pnICMSV.Controls.Add(this.txtICMSVenda);
            this.pnICMSV.Controls.Add(this.label33);
            this.pnICMSV.Controls.Add(this.label34);
            this.pnICMSV.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnICMSV.Cor_fundo = System.Drawing.Color.White;
            this.pnICMSV.Enabled = false;
            this.pnICMSV.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnICMSV.ForeColor = System.Drawing.Color.Navy;
            this.pnICMSV.largura_borda = 1;
            this.pnICMSV.Location = new System.Drawing.Point(895, 6);
            this.pnICMSV.Name = "pnICMSV";
            this.pnICMSV.Size = new System.Drawing.Size(111, 60);
            this.pnICMSV.TabIndex = 505;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label33.Location = new System.Drawing.Point(5, 20);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(86, 12);
            this.label33.TabIndex = 498;
            this.label33.Text = "Val. ICMS Venda";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.DodgerBlue;
            this.label34.Dock = System.Windows.Forms.DockStyle.Top;
            this.label34.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Location = new System.Drawing.Point(0, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(111, 18);
            this.label34.TabIndex = 496;
            this.label34.Text = "ICMS de Venda";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnEfetivo
            // 
            this.pnEfetivo.Arredondamento_borda = 1;
            this.pnEfetivo.BackColor = System.Drawing.Color.White;
            this.pnEfetivo.Controls.Add(this.txtvICMSEfet);
            this.pnEfetivo.Controls.Add(this.label37);
            this.pnEfetivo.Controls.Add(this.txtpICMSEfet);
            this.pnEfetivo.Controls.Add(this.label31);
            this.pnEfetivo.Controls.Add(this.txtpRedBCEfet);
            this.pnEfetivo.Controls.Add(this.label32);
            this.pnEfetivo.Controls.Add(this.txtvBCEfet);
            this.pnEfetivo.Controls.Add(this.label35);
            this.pnEfetivo.Controls.Add(this.label36);
            this.pnEfetivo.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnEfetivo.Cor_fundo = System.Drawing.Color.White;
            this.pnEfetivo.Enabled = false;
            this.pnEfetivo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnEfetivo.ForeColor = System.Drawing.Color.Navy;
            this.pnEfetivo.largura_borda = 1;
            this.pnEfetivo.Location = new System.Drawing.Point(18, 12);
            this.pnEfetivo.Name = "pnEfetivo";
            this.pnEfetivo.Size = new System.Drawing.Size(400, 60);
            this.pnEfetivo.TabIndex = 503;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label37.Location = new System.Drawing.Point(294, 20);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(84, 12);
            this.label37.TabIndex = 504;
            this.label37.Text = "Valor ICMS Efet";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label31.Location = new System.Drawing.Point(198, 20);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(69, 12);
            this.label31.TabIndex = 502;
            this.label31.Text = "% ICMS Efet";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label32.Location = new System.Drawing.Point(12, 20);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(79, 12);
            this.label32.TabIndex = 500;
            this.label32.Text = "% Red BC Efet";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label35.Location = new System.Drawing.Point(102, 20);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(72, 12);
            this.label35.TabIndex = 498;
            this.label35.Text = "Valor BC Efet";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.DodgerBlue;
            this.label36.Dock = System.Windows.Forms.DockStyle.Top;
            this.label36.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(0, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(400, 18);
            this.label36.TabIndex = 496;
            this.label36.Text = "Informações do ICMS Efetivo";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnFCPDif
            // 
            this.pnFCPDif.Arredondamento_borda = 1;
            this.pnFCPDif.BackColor = System.Drawing.Color.White;
            this.pnFCPDif.Controls.Add(this.txtvFCPEfet);
            this.pnFCPDif.Controls.Add(this.txtpFCPDif);
            this.pnFCPDif.Controls.Add(this.txtvFCPDif);
            this.pnFCPDif.Controls.Add(this.label41);
            this.pnFCPDif.Controls.Add(this.label42);
            this.pnFCPDif.Controls.Add(this.label43);
            this.pnFCPDif.Controls.Add(this.label44);
            this.pnFCPDif.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnFCPDif.Cor_fundo = System.Drawing.Color.White;
            this.pnFCPDif.Enabled = false;
            this.pnFCPDif.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnFCPDif.ForeColor = System.Drawing.Color.Navy;
            this.pnFCPDif.largura_borda = 1;
            this.pnFCPDif.Location = new System.Drawing.Point(3, 72);
            this.pnFCPDif.Name = "pnFCPDif";
            this.pnFCPDif.Size = new System.Drawing.Size(296, 60);
            this.pnFCPDif.TabIndex = 506;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label41.Location = new System.Drawing.Point(187, 22);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(74, 12);
            this.label41.TabIndex = 502;
            this.label41.Text = "Valor Efetivo ";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label42.Location = new System.Drawing.Point(1, 22);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(76, 12);
            this.label42.TabIndex = 500;
            this.label42.Text = "%Diferimento";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label43.Location = new System.Drawing.Point(91, 22);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(84, 12);
            this.label43.TabIndex = 498;
            this.label43.Text = "Val Diferimento";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.DodgerBlue;
            this.label44.Dock = System.Windows.Forms.DockStyle.Top;
            this.label44.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.White;
            this.label44.Location = new System.Drawing.Point(0, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(296, 18);
            this.label44.TabIndex = 496;
            this.label44.Text = "Fundo de Combate à Pobreza(Diferimento)";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnICMSSTDeson
            // 
            this.pnICMSSTDeson.Arredondamento_borda = 1;
            this.pnICMSSTDeson.BackColor = System.Drawing.Color.White;
            this.pnICMSSTDeson.Controls.Add(this.txtvICMSSTDeson);
            this.pnICMSSTDeson.Controls.Add(this.cbmotDesICMSST);
            this.pnICMSSTDeson.Controls.Add(this.label45);
            this.pnICMSSTDeson.Controls.Add(this.label46);
            this.pnICMSSTDeson.Controls.Add(this.label48);
            this.pnICMSSTDeson.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnICMSSTDeson.Cor_fundo = System.Drawing.Color.White;
            this.pnICMSSTDeson.Enabled = false;
            this.pnICMSSTDeson.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnICMSSTDeson.ForeColor = System.Drawing.Color.Navy;
            this.pnICMSSTDeson.largura_borda = 1;
            this.pnICMSSTDeson.Location = new System.Drawing.Point(12, 3);
            this.pnICMSSTDeson.Name = "pnICMSSTDeson";
            this.pnICMSSTDeson.Size = new System.Drawing.Size(215, 60);
            this.pnICMSSTDeson.TabIndex = 507;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label45.Location = new System.Drawing.Point(95, 21);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(39, 12);
            this.label45.TabIndex = 502;
            this.label45.Text = "Motivo";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label46.Location = new System.Drawing.Point(1, 22);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(31, 12);
            this.label46.TabIndex = 500;
            this.label46.Text = "Valor";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.Color.DodgerBlue;
            this.label48.Dock = System.Windows.Forms.DockStyle.Top;
            this.label48.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.White;
            this.label48.Location = new System.Drawing.Point(0, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(215, 18);
            this.label48.TabIndex = 496;
            this.label48.Text = "ICMS ST Desonerado";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnICMSDeson
            // 
            this.pnICMSDeson.Arredondamento_borda = 1;
            this.pnICMSDeson.BackColor = System.Drawing.Color.White;
            this.pnICMSDeson.Controls.Add(this.txtValorICMSDesonerado);
            this.pnICMSDeson.Controls.Add(this.cbMotivoICMSDes);
            this.pnICMSDeson.Controls.Add(this.label47);
            this.pnICMSDeson.Controls.Add(this.label49);
            this.pnICMSDeson.Controls.Add(this.label50);
            this.pnICMSDeson.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnICMSDeson.Cor_fundo = System.Drawing.Color.White;
            this.pnICMSDeson.Enabled = false;
            this.pnICMSDeson.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnICMSDeson.ForeColor = System.Drawing.Color.Navy;
            this.pnICMSDeson.largura_borda = 1;
            this.pnICMSDeson.Location = new System.Drawing.Point(233, 3);
            this.pnICMSDeson.Name = "pnICMSDeson";
            this.pnICMSDeson.Size = new System.Drawing.Size(215, 60);
            this.pnICMSDeson.TabIndex = 508;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label47.Location = new System.Drawing.Point(95, 21);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(39, 12);
            this.label47.TabIndex = 502;
            this.label47.Text = "Motivo";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label49.Location = new System.Drawing.Point(1, 22);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(31, 12);
            this.label49.TabIndex = 500;
            this.label49.Text = "Valor";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.DodgerBlue;
            this.label50.Dock = System.Windows.Forms.DockStyle.Top;
            this.label50.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = System.Drawing.Color.White;
            this.label50.Location = new System.Drawing.Point(0, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(215, 18);
            this.label50.TabIndex = 496;
            this.label50.Text = "ICMS Desonerado";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label51.Location = new System.Drawing.Point(490, 54);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(77, 12);
            this.label51.TabIndex = 510;
            this.label51.Text = "% ICMS Deson";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabFCPUFDEst);
            this.tabControl1.Controls.Add(this.tabFCP);
            this.tabControl1.Controls.Add(this.tabSTRet);
            this.tabControl1.Controls.Add(this.tabICMSEfetivo);
            this.tabControl1.Controls.Add(this.tabICMSDesonrado);
            this.tabControl1.Controls.Add(this.tabCreditoPresumido);
            this.tabControl1.Controls.Add(this.tabOutros);
            this.tabControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(6, 257);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1024, 161);
            this.tabControl1.TabIndex = 511;
            // 
            // tabFCPUFDEst
            // 
            this.tabFCPUFDEst.Controls.Add(this.pnFCP);
            this.tabFCPUFDEst.Controls.Add(this.pnICMSV);
            this.tabFCPUFDEst.Location = new System.Drawing.Point(4, 22);
            this.tabFCPUFDEst.Name = "tabFCPUFDEst";
            this.tabFCPUFDEst.Padding = new System.Windows.Forms.Padding(3);
            this.tabFCPUFDEst.Size = new System.Drawing.Size(1016, 135);
            this.tabFCPUFDEst.TabIndex = 0;
            this.tabFCPUFDEst.Text = "FCP UF Dest";
            this.tabFCPUFDEst.UseVisualStyleBackColor = true;
            // 
            // tabFCP
            // 
            this.tabFCP.Controls.Add(this.pnFCP_ICMS);
            this.tabFCP.Controls.Add(this.pnFCP_ICMS_ST);
            this.tabFCP.Controls.Add(this.pnFCP_RetAnt);
            this.tabFCP.Controls.Add(this.pnFCPDif);
            this.tabFCP.Location = new System.Drawing.Point(4, 22);
            this.tabFCP.Name = "tabFCP";
            this.tabFCP.Padding = new System.Windows.Forms.Padding(3);
            this.tabFCP.Size = new System.Drawing.Size(1016, 135);
            this.tabFCP.TabIndex = 1;
            this.tabFCP.Text = "FCP";
            this.tabFCP.UseVisualStyleBackColor = true;
            // 
            // tabSTRet
            // 
            this.tabSTRet.Controls.Add(this.pnAliS_CF);
            this.tabSTRet.Location = new System.Drawing.Point(4, 22);
            this.tabSTRet.Name = "tabSTRet";
            this.tabSTRet.Size = new System.Drawing.Size(1016, 135);
            this.tabSTRet.TabIndex = 2;
            this.tabSTRet.Text = "ICMS ST Retido";
            this.tabSTRet.UseVisualStyleBackColor = true;
            // 
            // tabICMSEfetivo
            // 
            this.tabICMSEfetivo.Controls.Add(this.pnEfetivo);
            this.tabICMSEfetivo.Location = new System.Drawing.Point(4, 22);
            this.tabICMSEfetivo.Name = "tabICMSEfetivo";
            this.tabICMSEfetivo.Size = new System.Drawing.Size(1016, 135);
            this.tabICMSEfetivo.TabIndex = 3;
            this.tabICMSEfetivo.Text = "ICMS Efetivo";
            this.tabICMSEfetivo.UseVisualStyleBackColor = true;
            // 
            // tabICMSDesonrado
            // 
            this.tabICMSDesonrado.Controls.Add(this.pnIndicaICMSDeson);
            this.tabICMSDesonrado.Controls.Add(this.pnICMSSTDeson);
            this.tabICMSDesonrado.Controls.Add(this.pnICMSDeson);
            this.tabICMSDesonrado.Location = new System.Drawing.Point(4, 22);
            this.tabICMSDesonrado.Name = "tabICMSDesonrado";
            this.tabICMSDesonrado.Size = new System.Drawing.Size(1016, 135);
            this.tabICMSDesonrado.TabIndex = 4;
            this.tabICMSDesonrado.Text = "ICMS Desonerado";
            this.tabICMSDesonrado.UseVisualStyleBackColor = true;
            // 
            // pnIndicaICMSDeson
            // 
            this.pnIndicaICMSDeson.Arredondamento_borda = 1;
            this.pnIndicaICMSDeson.BackColor = System.Drawing.Color.White;
            this.pnIndicaICMSDeson.Controls.Add(this.cbindDeduzDeson);
            this.pnIndicaICMSDeson.Controls.Add(this.label58);
            this.pnIndicaICMSDeson.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnIndicaICMSDeson.Cor_fundo = System.Drawing.Color.White;
            this.pnIndicaICMSDeson.Enabled = false;
            this.pnIndicaICMSDeson.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnIndicaICMSDeson.ForeColor = System.Drawing.Color.Navy;
            this.pnIndicaICMSDeson.largura_borda = 1;
            this.pnIndicaICMSDeson.Location = new System.Drawing.Point(454, 3);
            this.pnIndicaICMSDeson.Name = "pnIndicaICMSDeson";
            this.pnIndicaICMSDeson.Size = new System.Drawing.Size(552, 60);
            this.pnIndicaICMSDeson.TabIndex = 509;
            // 
            // label58
            // 
            this.label58.BackColor = System.Drawing.Color.DodgerBlue;
            this.label58.Dock = System.Windows.Forms.DockStyle.Top;
            this.label58.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.White;
            this.label58.Location = new System.Drawing.Point(0, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(552, 18);
            this.label58.TabIndex = 496;
            this.label58.Text = "Indica ICMS Desonerado";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabCreditoPresumido
            // 
            this.tabCreditoPresumido.AutoScroll = true;
            this.tabCreditoPresumido.Controls.Add(this.painel_com_bordas1);
            this.tabCreditoPresumido.Controls.Add(this.pnCredPresZFM);
            this.tabCreditoPresumido.Controls.Add(this.pnCredPresCBS);
            this.tabCreditoPresumido.Controls.Add(this.pnCredPresIBS);
            this.tabCreditoPresumido.Controls.Add(this.pnCredPres);
            this.tabCreditoPresumido.Location = new System.Drawing.Point(4, 22);
            this.tabCreditoPresumido.Name = "tabCreditoPresumido";
            this.tabCreditoPresumido.Size = new System.Drawing.Size(1016, 135);
            this.tabCreditoPresumido.TabIndex = 5;
            this.tabCreditoPresumido.Text = "Crédito Presumido";
            this.tabCreditoPresumido.UseVisualStyleBackColor = true;
            // 
            // pnCredPresZFM
            // 
            this.pnCredPresZFM.Arredondamento_borda = 1;
            this.pnCredPresZFM.BackColor = System.Drawing.Color.White;
            this.pnCredPresZFM.Controls.Add(this.cbtpCredPresIBSZFM);
            this.pnCredPresZFM.Controls.Add(this.label53);
            this.pnCredPresZFM.Controls.Add(this.txtvCredPresIBSZFM);
        }
    }
}
