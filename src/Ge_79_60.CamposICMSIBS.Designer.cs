namespace nota
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.ComponentModel;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Windows.Forms;
    using Npgsql;
    using Meus_Controles;
    using global::Mestre;

    public partial class Ge_79_60 : Form_pai3
    {
        private void InitializeComponentPart2()
        {
            // 
            // txtvICMSUFDest
            // 
            this.txtvICMSUFDest.casas_decimais_manual = false;
            this.txtvICMSUFDest.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvICMSUFDest.ForeColor = Color.RoyalBlue;
            this.txtvICMSUFDest.Location = new Point(545, 39);
            this.txtvICMSUFDest.Name = "txtvICMSUFDest";
            this.txtvICMSUFDest.numero_casas_decimais_manual = 2;
            this.txtvICMSUFDest.Size = new Size(73, 18);
            this.txtvICMSUFDest.TabIndex = 7;
            this.txtvICMSUFDest.Text = "0,00";
            this.txtvICMSUFDest.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvICMSUFDest, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvICMSUFDest.Enter += new EventHandler(this.txtvBCUFDest_Enter);
            this.txtvICMSUFDest.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvICMSUFRemet
            // 
            this.txtvICMSUFRemet.BorderStyle = BorderStyle.FixedSingle;
            this.txtvICMSUFRemet.casas_decimais_manual = false;
            this.txtvICMSUFRemet.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvICMSUFRemet.ForeColor = Color.RoyalBlue;
            this.txtvICMSUFRemet.Location = new Point(636, 39);
            this.txtvICMSUFRemet.Name = "txtvICMSUFRemet";
            this.txtvICMSUFRemet.numero_casas_decimais_manual = 2;
            this.txtvICMSUFRemet.Size = new Size(73, 18);
            this.txtvICMSUFRemet.TabIndex = 8;
            this.txtvICMSUFRemet.Text = "0,00";
            this.txtvICMSUFRemet.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvICMSUFRemet, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvICMSUFRemet.Enter += new EventHandler(this.txtvBCUFDest_Enter);
            this.txtvICMSUFRemet.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtICMSVenda
            // 
            this.txtICMSVenda.BorderStyle = BorderStyle.FixedSingle;
            this.txtICMSVenda.casas_decimais_manual = false;
            this.txtICMSVenda.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtICMSVenda.ForeColor = Color.RoyalBlue;
            this.txtICMSVenda.Location = new Point(7, 37);
            this.txtICMSVenda.Name = "txtICMSVenda";
            this.txtICMSVenda.numero_casas_decimais_manual = 6;
            this.txtICMSVenda.Size = new Size(90, 18);
            this.txtICMSVenda.TabIndex = 10;
            this.txtICMSVenda.Text = "0,0000";
            this.txtICMSVenda.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtICMSVenda, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtICMSVenda.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpICMSEfet
            // 
            this.txtpICMSEfet.BorderStyle = BorderStyle.FixedSingle;
            this.txtpICMSEfet.casas_decimais_manual = false;
            this.txtpICMSEfet.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtpICMSEfet.ForeColor = Color.RoyalBlue;
            this.txtpICMSEfet.Location = new Point(200, 35);
            this.txtpICMSEfet.Name = "txtpICMSEfet";
            this.txtpICMSEfet.numero_casas_decimais_manual = 2;
            this.txtpICMSEfet.Size = new Size(90, 18);
            this.txtpICMSEfet.TabIndex = 14;
            this.txtpICMSEfet.Text = "0,00";
            this.txtpICMSEfet.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpICMSEfet, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpICMSEfet.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpRedBCEfet
            // 
            this.txtpRedBCEfet.BorderStyle = BorderStyle.FixedSingle;
            this.txtpRedBCEfet.casas_decimais_manual = false;
            this.txtpRedBCEfet.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtpRedBCEfet.ForeColor = Color.RoyalBlue;
            this.txtpRedBCEfet.Location = new Point(14, 35);
            this.txtpRedBCEfet.Name = "txtpRedBCEfet";
            this.txtpRedBCEfet.numero_casas_decimais_manual = 2;
            this.txtpRedBCEfet.Size = new Size(84, 18);
            this.txtpRedBCEfet.TabIndex = 12;
            this.txtpRedBCEfet.Text = "0,00";
            this.txtpRedBCEfet.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpRedBCEfet, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpRedBCEfet.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvBCEfet
            // 
            this.txtvBCEfet.BorderStyle = BorderStyle.FixedSingle;
            this.txtvBCEfet.casas_decimais_manual = false;
            this.txtvBCEfet.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvBCEfet.ForeColor = Color.RoyalBlue;
            this.txtvBCEfet.Location = new Point(104, 35);
            this.txtvBCEfet.Name = "txtvBCEfet";
            this.txtvBCEfet.numero_casas_decimais_manual = 4;
            this.txtvBCEfet.Size = new Size(90, 18);
            this.txtvBCEfet.TabIndex = 13;
            this.txtvBCEfet.Text = "0,0000";
            this.txtvBCEfet.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvBCEfet, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvBCEfet.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvICMSEfet
            // 
            this.txtvICMSEfet.BorderStyle = BorderStyle.FixedSingle;
            this.txtvICMSEfet.casas_decimais_manual = false;
            this.txtvICMSEfet.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvICMSEfet.ForeColor = Color.RoyalBlue;
            this.txtvICMSEfet.Location = new Point(296, 35);
            this.txtvICMSEfet.Name = "txtvICMSEfet";
            this.txtvICMSEfet.numero_casas_decimais_manual = 4;
            this.txtvICMSEfet.Size = new Size(90, 18);
            this.txtvICMSEfet.TabIndex = 505;
            this.txtvICMSEfet.Text = "0,0000";
            this.txtvICMSEfet.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvICMSEfet, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvICMSEfet.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtValICMSSub
            // 
            this.txtValICMSSub.BorderStyle = BorderStyle.FixedSingle;
            this.txtValICMSSub.casas_decimais_manual = false;
            this.txtValICMSSub.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtValICMSSub.ForeColor = Color.RoyalBlue;
            this.txtValICMSSub.Location = new Point(181, 39);
            this.txtValICMSSub.Name = "txtValICMSSub";
            this.txtValICMSSub.numero_casas_decimais_manual = 6;
            this.txtValICMSSub.Size = new Size(84, 18);
            this.txtValICMSSub.TabIndex = 501;
            this.txtValICMSSub.Text = "0,0000";
            this.txtValICMSSub.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValICMSSub, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtValICMSSub.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtBCSTRetido
            // 
            this.txtBCSTRetido.BorderStyle = BorderStyle.FixedSingle;
            this.txtBCSTRetido.casas_decimais_manual = false;
            this.txtBCSTRetido.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtBCSTRetido.ForeColor = Color.RoyalBlue;
            this.txtBCSTRetido.Location = new Point(3, 39);
            this.txtBCSTRetido.Name = "txtBCSTRetido";
            this.txtBCSTRetido.numero_casas_decimais_manual = 6;
            this.txtBCSTRetido.Size = new Size(81, 18);
            this.txtBCSTRetido.TabIndex = 503;
            this.txtBCSTRetido.Text = "0,0000";
            this.txtBCSTRetido.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtBCSTRetido, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtBCSTRetido.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvICMSSTRet
            // 
            this.txtvICMSSTRet.BorderStyle = BorderStyle.FixedSingle;
            this.txtvICMSSTRet.casas_decimais_manual = false;
            this.txtvICMSSTRet.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvICMSSTRet.ForeColor = Color.RoyalBlue;
            this.txtvICMSSTRet.Location = new Point(295, 39);
            this.txtvICMSSTRet.Name = "txtvICMSSTRet";
            this.txtvICMSSTRet.numero_casas_decimais_manual = 6;
            this.txtvICMSSTRet.Size = new Size(84, 18);
            this.txtvICMSSTRet.TabIndex = 505;
            this.txtvICMSSTRet.Text = "0,0000";
            this.txtvICMSSTRet.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvICMSSTRet, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvICMSSTRet.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvFCPEfet
            // 
            this.txtvFCPEfet.BorderStyle = BorderStyle.FixedSingle;
            this.txtvFCPEfet.casas_decimais_manual = false;
            this.txtvFCPEfet.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvFCPEfet.ForeColor = Color.RoyalBlue;
            this.txtvFCPEfet.Location = new Point(189, 39);
            this.txtvFCPEfet.Name = "txtvFCPEfet";
            this.txtvFCPEfet.numero_casas_decimais_manual = 2;
            this.txtvFCPEfet.Size = new Size(90, 18);
            this.txtvFCPEfet.TabIndex = 11;
            this.txtvFCPEfet.Text = "0,00";
            this.txtvFCPEfet.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvFCPEfet, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvFCPEfet.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpFCPDif
            // 
            this.txtpFCPDif.BorderStyle = BorderStyle.FixedSingle;
            this.txtpFCPDif.casas_decimais_manual = false;
            this.txtpFCPDif.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtpFCPDif.ForeColor = Color.RoyalBlue;
            this.txtpFCPDif.Location = new Point(3, 39);
            this.txtpFCPDif.Name = "txtpFCPDif";
            this.txtpFCPDif.numero_casas_decimais_manual = 2;
            this.txtpFCPDif.Size = new Size(84, 18);
            this.txtpFCPDif.TabIndex = 9;
            this.txtpFCPDif.Text = "0,00";
            this.txtpFCPDif.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpFCPDif, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpFCPDif.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvFCPDif
            // 
            this.txtvFCPDif.BorderStyle = BorderStyle.FixedSingle;
            this.txtvFCPDif.casas_decimais_manual = false;
            this.txtvFCPDif.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvFCPDif.ForeColor = Color.RoyalBlue;
            this.txtvFCPDif.Location = new Point(93, 39);
            this.txtvFCPDif.Name = "txtvFCPDif";
            this.txtvFCPDif.numero_casas_decimais_manual = 6;
            this.txtvFCPDif.Size = new Size(90, 18);
            this.txtvFCPDif.TabIndex = 10;
            this.txtvFCPDif.Text = "0,0000";
            this.txtvFCPDif.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvFCPDif, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvFCPDif.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvICMSSTDeson
            // 
            this.txtvICMSSTDeson.BorderStyle = BorderStyle.FixedSingle;
            this.txtvICMSSTDeson.casas_decimais_manual = false;
            this.txtvICMSSTDeson.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvICMSSTDeson.ForeColor = Color.RoyalBlue;
            this.txtvICMSSTDeson.Location = new Point(3, 39);
            this.txtvICMSSTDeson.Name = "txtvICMSSTDeson";
            this.txtvICMSSTDeson.numero_casas_decimais_manual = 2;
            this.txtvICMSSTDeson.Size = new Size(84, 18);
            this.txtvICMSSTDeson.TabIndex = 9;
            this.txtvICMSSTDeson.Text = "0,00";
            this.txtvICMSSTDeson.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvICMSSTDeson, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvICMSSTDeson.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // cbmotDesICMSST
            // 
            this.cbmotDesICMSST.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbmotDesICMSST.DropDownWidth = 600;
            this.cbmotDesICMSST.FlatStyle = FlatStyle.Flat;
            this.cbmotDesICMSST.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbmotDesICMSST.ForeColor = Color.RoyalBlue;
            this.cbmotDesICMSST.FormattingEnabled = true;
            this.cbmotDesICMSST.Items.AddRange(new object[] { "3=Uso na agropecuária", "9=Outros", "12=Órgão de fomento e desenvolvimento agropecuário" });
            this.cbmotDesICMSST.Location = new Point(93, 36);
            this.cbmotDesICMSST.Name = "cbmotDesICMSST";
            this.cbmotDesICMSST.Size = new Size(115, 21);
            this.cbmotDesICMSST.TabIndex = 501;
            this.toolTip1.SetToolTip(this.cbmotDesICMSST, "Finalidade da nota fiscal eletrônica");
            this.cbmotDesICMSST.SelectedIndexChanged += new EventHandler(this.cbmotDesICMSST_SelectedIndexChanged);
            this.cbmotDesICMSST.Validating += new CancelEventHandler(this.cbmotDesICMSST_Validating);
            // 
            // txtValorICMSDesonerado
            // 
            this.txtValorICMSDesonerado.BorderStyle = BorderStyle.FixedSingle;
            this.txtValorICMSDesonerado.casas_decimais_manual = false;
            this.txtValorICMSDesonerado.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtValorICMSDesonerado.ForeColor = Color.RoyalBlue;
            this.txtValorICMSDesonerado.Location = new Point(3, 39);
            this.txtValorICMSDesonerado.Name = "txtValorICMSDesonerado";
            this.txtValorICMSDesonerado.numero_casas_decimais_manual = 2;
            this.txtValorICMSDesonerado.Size = new Size(84, 18);
            this.txtValorICMSDesonerado.TabIndex = 9;
            this.txtValorICMSDesonerado.Text = "0,00";
            this.txtValorICMSDesonerado.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorICMSDesonerado, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtValorICMSDesonerado.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // cbMotivoICMSDes
            // 
            this.cbMotivoICMSDes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMotivoICMSDes.DropDownWidth = 600;
            this.cbMotivoICMSDes.FlatStyle = FlatStyle.Flat;
            this.cbMotivoICMSDes.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbMotivoICMSDes.ForeColor = Color.RoyalBlue;
            this.cbMotivoICMSDes.FormattingEnabled = true;
            this.cbMotivoICMSDes.Items.AddRange(new object[] { "1=Táxi;", "3=Produtor Agropecuário;", "4=Frotista/Locadora;", "5=Diplomático/Consular;", "6=Utilitários e Motocicletas da Amazônia Ocidental e Áreas de Livre Comércio (Resolução 714/88 e 790/94 – CONTRAN esuas alterações);", "7=SUFRAMA;", "8=Venda a Órgão Público;", "9=Outros. (NT 2011/004);", "10=Deficiente Condutor (Convênio ICMS 38/12);", "11=Deficiente Não Condutor (Convênio ICMS 38/12)", "16=Olimpíadas Rio 2016 (NT 2015.002);" });
            this.cbMotivoICMSDes.Location = new Point(93, 36);
            this.cbMotivoICMSDes.Name = "cbMotivoICMSDes";
            this.cbMotivoICMSDes.Size = new Size(115, 21);
            this.cbMotivoICMSDes.TabIndex = 501;
            this.toolTip1.SetToolTip(this.cbMotivoICMSDes, "Finalidade da nota fiscal eletrônica");
            this.cbMotivoICMSDes.SelectedIndexChanged += new EventHandler(this.cbMotivoICMSDes_SelectedIndexChanged);
            this.cbMotivoICMSDes.Validating += new CancelEventHandler(this.cbMotivoICMSDes_Validating);
            // 
            // txtICMSDeson
            // 
            this.txtICMSDeson.BorderStyle = BorderStyle.FixedSingle;
            this.txtICMSDeson.Casas_Decimais = TextBox_Monetario.NDecimais.Quatro;
            this.txtICMSDeson.casas_decimais_manual = true;
            this.txtICMSDeson.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtICMSDeson.ForeColor = Color.RoyalBlue;
            this.txtICMSDeson.Location = new Point(492, 69);
            this.txtICMSDeson.Name = "txtICMSDeson";
            this.txtICMSDeson.numero_casas_decimais_manual = 6;
            this.txtICMSDeson.Size = new Size(110, 18);
            this.txtICMSDeson.TabIndex = 509;
            this.txtICMSDeson.Text = "0,0000";
            this.txtICMSDeson.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtICMSDeson, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtICMSDeson.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtPerComPob_PreviewKeyDown);
            // 
            // txtvCredPresumido
            // 
            this.txtvCredPresumido.BorderStyle = BorderStyle.FixedSingle;
            this.txtvCredPresumido.casas_decimais_manual = false;
            this.txtvCredPresumido.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvCredPresumido.ForeColor = Color.RoyalBlue;
            this.txtvCredPresumido.Location = new Point(151, 81);
            this.txtvCredPresumido.Name = "txtvCredPresumido";
            this.txtvCredPresumido.numero_casas_decimais_manual = 2;
            this.txtvCredPresumido.Size = new Size(120, 18);
            this.txtvCredPresumido.TabIndex = 11;
            this.txtvCredPresumido.Text = "0,00";
            this.txtvCredPresumido.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvCredPresumido, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvCredPresumido.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpCredPresumido
            // 
            this.txtpCredPresumido.BorderStyle = BorderStyle.FixedSingle;
            this.txtpCredPresumido.casas_decimais_manual = false;
            this.txtpCredPresumido.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtpCredPresumido.ForeColor = Color.RoyalBlue;
            this.txtpCredPresumido.Location = new Point(166, 40);
            this.txtpCredPresumido.Name = "txtpCredPresumido";
            this.txtpCredPresumido.numero_casas_decimais_manual = 6;
            this.txtpCredPresumido.Size = new Size(105, 18);
            this.txtpCredPresumido.TabIndex = 10;
            this.txtpCredPresumido.Text = "0,0000";
            this.txtpCredPresumido.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpCredPresumido, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpCredPresumido.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // cbindDeduzDeson
            // 
            this.cbindDeduzDeson.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbindDeduzDeson.DropDownWidth = 600;
            this.cbindDeduzDeson.FlatStyle = FlatStyle.Flat;
            this.cbindDeduzDeson.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbindDeduzDeson.ForeColor = Color.RoyalBlue;
            this.cbindDeduzDeson.FormattingEnabled = true;
            this.cbindDeduzDeson.Items.AddRange(new object[] { "-1=Nenhum", "0=Valor do ICMS desonerado (vICMSDeson) não deduz do valor do item (vProd) / total da NF-e.", "1=Valor do ICMS desonerado (vICMSDeson) deduz do valor do item (vProd) / total da NF-e." });
            this.cbindDeduzDeson.Location = new Point(3, 22);
            this.cbindDeduzDeson.Name = "cbindDeduzDeson";
            this.cbindDeduzDeson.Size = new Size(546, 21);
            this.cbindDeduzDeson.TabIndex = 502;
            this.toolTip1.SetToolTip(this.cbindDeduzDeson, "Indica se o valor do ICMS desonerado (vICMSDeson) deduz ");
            this.cbindDeduzDeson.Validating += new CancelEventHandler(this.cbindDeduzDeson_Validating);
            // 
            // txtvCredPresIBS
            // 
            this.txtvCredPresIBS.BorderStyle = BorderStyle.FixedSingle;
            this.txtvCredPresIBS.casas_decimais_manual = false;
            this.txtvCredPresIBS.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvCredPresIBS.ForeColor = Color.RoyalBlue;
            this.txtvCredPresIBS.Location = new Point(5, 81);
            this.txtvCredPresIBS.Name = "txtvCredPresIBS";
            this.txtvCredPresIBS.numero_casas_decimais_manual = 2;
            this.txtvCredPresIBS.Size = new Size(120, 18);
            this.txtvCredPresIBS.TabIndex = 11;
            this.txtvCredPresIBS.Text = "0,00";
            this.txtvCredPresIBS.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvCredPresIBS, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvCredPresIBS.Enter += new EventHandler(this.cbCredPresIBS_Enter);
            this.txtvCredPresIBS.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpCredPresIBS
            // 
            this.txtpCredPresIBS.BorderStyle = BorderStyle.FixedSingle;
            this.txtpCredPresIBS.casas_decimais_manual = false;
            this.txtpCredPresIBS.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtpCredPresIBS.ForeColor = Color.RoyalBlue;
            this.txtpCredPresIBS.Location = new Point(5, 39);
            this.txtpCredPresIBS.Name = "txtpCredPresIBS";
            this.txtpCredPresIBS.numero_casas_decimais_manual = 6;
            this.txtpCredPresIBS.Size = new Size(105, 18);
            this.txtpCredPresIBS.TabIndex = 10;
            this.txtpCredPresIBS.Text = "0,0000";
            this.txtpCredPresIBS.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpCredPresIBS, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpCredPresIBS.Enter += new EventHandler(this.cbCredPresIBS_Enter);
            this.txtpCredPresIBS.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvCredPresCBS
            // 
            this.txtvCredPresCBS.BorderStyle = BorderStyle.FixedSingle;
            this.txtvCredPresCBS.casas_decimais_manual = false;
            this.txtvCredPresCBS.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvCredPresCBS.ForeColor = Color.RoyalBlue;
            this.txtvCredPresCBS.Location = new Point(14, 81);
            this.txtvCredPresCBS.Name = "txtvCredPresCBS";
            this.txtvCredPresCBS.numero_casas_decimais_manual = 2;
            this.txtvCredPresCBS.Size = new Size(120, 18);
            this.txtvCredPresCBS.TabIndex = 11;
            this.txtvCredPresCBS.Text = "0,00";
            this.txtvCredPresCBS.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvCredPresCBS, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvCredPresCBS.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpCredPresCBS
            // 
            this.txtpCredPresCBS.BorderStyle = BorderStyle.FixedSingle;
            this.txtpCredPresCBS.casas_decimais_manual = false;
            this.txtpCredPresCBS.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtpCredPresCBS.ForeColor = Color.RoyalBlue;
            this.txtpCredPresCBS.Location = new Point(14, 43);
            this.txtpCredPresCBS.Name = "txtpCredPresCBS";
            this.txtpCredPresCBS.numero_casas_decimais_manual = 6;
            this.txtpCredPresCBS.Size = new Size(105, 18);
            this.txtpCredPresCBS.TabIndex = 10;
            this.txtpCredPresCBS.Text = "0,0000";
            this.txtpCredPresCBS.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpCredPresCBS, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpCredPresCBS.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // cbCredPresIBS
            // 
            this.cbCredPresIBS.BackColor = Color.Gainsboro;
            this.cbCredPresIBS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCredPresIBS.DropDownWidth = 600;
            this.cbCredPresIBS.FlatStyle = FlatStyle.Flat;
            this.cbCredPresIBS.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbCredPresIBS.ForeColor = Color.RoyalBlue;
            this.cbCredPresIBS.FormattingEnabled = true;
            this.cbCredPresIBS.Items.AddRange(new object[] { "0 - Nenhum", "1 - Aquisição de Produtor Rural não contribuinte", "2 - Tomador de serviço de transporte de TAC PF não contrib", "3 - Aquisição de pessoa física com destino a reciclagem", "4 - Aquisição de bens móveis de PF não contrib. para revenda (veículos / brechó)", "5 - Regime opcional para cooperativa" });
            this.cbCredPresIBS.Location = new Point(3, 41);
            this.cbCredPresIBS.Name = "cbCredPresIBS";
            this.cbCredPresIBS.Size = new Size(111, 21);
            this.cbCredPresIBS.TabIndex = 504;
            this.toolTip1.SetToolTip(this.cbCredPresIBS, "Finalidade da nota fiscal eletrônica");
            this.cbCredPresIBS.SelectedIndexChanged += new EventHandler(this.cbCredPresIBS_SelectedIndexChanged);
            this.cbCredPresIBS.Enter += new EventHandler(this.cbCredPresIBS_Enter);
            // 
            // cbtpCredPresIBSZFM
            // 
            this.cbtpCredPresIBSZFM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbtpCredPresIBSZFM.DropDownWidth = 600;
            this.cbtpCredPresIBSZFM.FlatStyle = FlatStyle.Flat;
            this.cbtpCredPresIBSZFM.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbtpCredPresIBSZFM.ForeColor = Color.RoyalBlue;
            this.cbtpCredPresIBSZFM.FormattingEnabled = true;
            this.cbtpCredPresIBSZFM.Items.AddRange(new object[] { "0 - Sem Crédito Presumido ", "1 - Bens de consumo final (55%) ", "2 - Bens de capital (75%) ", "3 - Bens intermediários (90,25%) ", "4 - Bens de informática e outros definidos em legislação (100%) " });
            this.cbtpCredPresIBSZFM.Location = new Point(5, 40);
            this.cbtpCredPresIBSZFM.Name = "cbtpCredPresIBSZFM";
            this.cbtpCredPresIBSZFM.Size = new Size(155, 21);
            this.cbtpCredPresIBSZFM.TabIndex = 505;
            this.toolTip1.SetToolTip(this.cbtpCredPresIBSZFM, "Finalidade da nota fiscal eletrônica");
            this.cbtpCredPresIBSZFM.SelectedIndexChanged += new EventHandler(this.cbtpCredPresIBSZFM_SelectedIndexChanged);
            // 
            // txtvCredPresIBSZFM
            // 
            this.txtvCredPresIBSZFM.BorderStyle = BorderStyle.FixedSingle;
            this.txtvCredPresIBSZFM.casas_decimais_manual = false;
            this.txtvCredPresIBSZFM.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvCredPresIBSZFM.ForeColor = Color.RoyalBlue;
            this.txtvCredPresIBSZFM.Location = new Point(151, 81);
            this.txtvCredPresIBSZFM.Name = "txtvCredPresIBSZFM";
            this.txtvCredPresIBSZFM.numero_casas_decimais_manual = 2;
            this.txtvCredPresIBSZFM.Size = new Size(120, 18);
            this.txtvCredPresIBSZFM.TabIndex = 11;
            this.txtvCredPresIBSZFM.Text = "0,00";
            this.txtvCredPresIBSZFM.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvCredPresIBSZFM, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvCredPresIBSZFM.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpCredPresZFM
            // 
            this.txtpCredPresZFM.BorderStyle = BorderStyle.FixedSingle;
            this.txtpCredPresZFM.casas_decimais_manual = false;
            this.txtpCredPresZFM.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtpCredPresZFM.ForeColor = Color.RoyalBlue;
            this.txtpCredPresZFM.Location = new Point(166, 40);
            this.txtpCredPresZFM.Name = "txtpCredPresZFM";
            this.txtpCredPresZFM.numero_casas_decimais_manual = 6;
            this.txtpCredPresZFM.Size = new Size(105, 18);
            this.txtpCredPresZFM.TabIndex = 10;
            this.txtpCredPresZFM.Text = "0,0000";
            this.txtpCredPresZFM.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpCredPresZFM, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpCredPresZFM.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtValorIBSTransfCred
            // 
            this.txtValorIBSTransfCred.BorderStyle = BorderStyle.FixedSingle;
            this.txtValorIBSTransfCred.casas_decimais_manual = false;
            this.txtValorIBSTransfCred.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtValorIBSTransfCred.ForeColor = Color.RoyalBlue;
            this.txtValorIBSTransfCred.Location = new Point(14, 35);
            this.txtValorIBSTransfCred.Name = "txtValorIBSTransfCred";
            this.txtValorIBSTransfCred.numero_casas_decimais_manual = 2;
            this.txtValorIBSTransfCred.Size = new Size(84, 18);
            this.txtValorIBSTransfCred.TabIndex = 12;
            this.txtValorIBSTransfCred.Text = "0,00";
            this.txtValorIBSTransfCred.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorIBSTransfCred, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtValorIBSTransfCred.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtValorCBSTransfCred
            // 
            this.txtValorCBSTransfCred.BorderStyle = BorderStyle.FixedSingle;
            this.txtValorCBSTransfCred.casas_decimais_manual = false;
            this.txtValorCBSTransfCred.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtValorCBSTransfCred.ForeColor = Color.RoyalBlue;
            this.txtValorCBSTransfCred.Location = new Point(104, 35);
            this.txtValorCBSTransfCred.Name = "txtValorCBSTransfCred";
            this.txtValorCBSTransfCred.numero_casas_decimais_manual = 4;
            this.txtValorCBSTransfCred.Size = new Size(90, 18);
            this.txtValorCBSTransfCred.TabIndex = 13;
            this.txtValorCBSTransfCred.Text = "0,0000";
            this.txtValorCBSTransfCred.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorCBSTransfCred, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtValorCBSTransfCred.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtDevTribIBSUF
            // 
            this.txtDevTribIBSUF.BorderStyle = BorderStyle.FixedSingle;
            this.txtDevTribIBSUF.casas_decimais_manual = false;
            this.txtDevTribIBSUF.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDevTribIBSUF.ForeColor = Color.RoyalBlue;
            this.txtDevTribIBSUF.Location = new Point(14, 35);
            this.txtDevTribIBSUF.Name = "txtDevTribIBSUF";
            this.txtDevTribIBSUF.numero_casas_decimais_manual = 2;
            this.txtDevTribIBSUF.Size = new Size(84, 18);
            this.txtDevTribIBSUF.TabIndex = 12;
            this.txtDevTribIBSUF.Text = "0,00";
            this.txtDevTribIBSUF.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtDevTribIBSUF, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtDevTribIBSUF.Enter += new EventHandler(this.cbCredPresIBS_Enter);
            this.txtDevTribIBSUF.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtDevTribIBSMunic
            // 
            this.txtDevTribIBSMunic.BorderStyle = BorderStyle.FixedSingle;
            this.txtDevTribIBSMunic.casas_decimais_manual = false;
            this.txtDevTribIBSMunic.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDevTribIBSMunic.ForeColor = Color.RoyalBlue;
            this.txtDevTribIBSMunic.Location = new Point(104, 35);
            this.txtDevTribIBSMunic.Name = "txtDevTribIBSMunic";
            this.txtDevTribIBSMunic.numero_casas_decimais_manual = 4;
            this.txtDevTribIBSMunic.Size = new Size(90, 18);
            this.txtDevTribIBSMunic.TabIndex = 13;
            this.txtDevTribIBSMunic.Text = "0,0000";
            this.txtDevTribIBSMunic.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtDevTribIBSMunic, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtDevTribIBSMunic.Enter += new EventHandler(this.cbCredPresIBS_Enter);
            this.txtDevTribIBSMunic.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtDevTribCBS
            // 
            this.txtDevTribCBS.BorderStyle = BorderStyle.FixedSingle;
            this.txtDevTribCBS.casas_decimais_manual = false;
            this.txtDevTribCBS.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDevTribCBS.ForeColor = Color.RoyalBlue;
            this.txtDevTribCBS.Location = new Point(200, 35);
            this.txtDevTribCBS.Name = "txtDevTribCBS";
            this.txtDevTribCBS.numero_casas_decimais_manual = 4;
            this.txtDevTribCBS.Size = new Size(90, 18);
            this.txtDevTribCBS.TabIndex = 501;
            this.txtDevTribCBS.Text = "0,0000";
            this.txtDevTribCBS.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtDevTribCBS, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtDevTribCBS.Enter += new EventHandler(this.cbCredPresIBS_Enter);
            this.txtDevTribCBS.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvCredPresCondSusCBS
            // 
            this.txtvCredPresCondSusCBS.BorderStyle = BorderStyle.FixedSingle;
            this.txtvCredPresCondSusCBS.casas_decimais_manual = false;
            this.txtvCredPresCondSusCBS.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvCredPresCondSusCBS.ForeColor = Color.RoyalBlue;
            this.txtvCredPresCondSusCBS.Location = new Point(151, 81);
            this.txtvCredPresCondSusCBS.Name = "txtvCredPresCondSusCBS";
            this.txtvCredPresCondSusCBS.numero_casas_decimais_manual = 2;
            this.txtvCredPresCondSusCBS.Size = new Size(120, 18);
            this.txtvCredPresCondSusCBS.TabIndex = 506;
            this.txtvCredPresCondSusCBS.Text = "0,00";
            this.txtvCredPresCondSusCBS.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvCredPresCondSusCBS, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvCredPresCondSusCBS.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvCredPresCondSusIBS
            // 
            this.txtvCredPresCondSusIBS.BorderStyle = BorderStyle.FixedSingle;
            this.txtvCredPresCondSusIBS.casas_decimais_manual = false;
            this.txtvCredPresCondSusIBS.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvCredPresCondSusIBS.ForeColor = Color.RoyalBlue;
            this.txtvCredPresCondSusIBS.Location = new Point(151, 81);
            this.txtvCredPresCondSusIBS.Name = "txtvCredPresCondSusIBS";
            this.txtvCredPresCondSusIBS.numero_casas_decimais_manual = 2;
            this.txtvCredPresCondSusIBS.Size = new Size(120, 18);
            this.txtvCredPresCondSusIBS.TabIndex = 505;
            this.txtvCredPresCondSusIBS.Text = "0,00";
            this.txtvCredPresCondSusIBS.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvCredPresCondSusIBS, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvCredPresCondSusIBS.Enter += new EventHandler(this.cbCredPresIBS_Enter);
            this.txtvCredPresCondSusIBS.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpAliqEfetRegIBSMun
            // 
            this.txtpAliqEfetRegIBSMun.BorderStyle = BorderStyle.FixedSingle;
            this.txtpAliqEfetRegIBSMun.casas_decimais_manual = false;
            this.txtpAliqEfetRegIBSMun.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtpAliqEfetRegIBSMun.ForeColor = Color.RoyalBlue;
            this.txtpAliqEfetRegIBSMun.Location = new Point(200, 35);
            this.txtpAliqEfetRegIBSMun.Name = "txtpAliqEfetRegIBSMun";
            this.txtpAliqEfetRegIBSMun.numero_casas_decimais_manual = 4;
            this.txtpAliqEfetRegIBSMun.Size = new Size(90, 18);
            this.txtpAliqEfetRegIBSMun.TabIndex = 501;
            this.txtpAliqEfetRegIBSMun.Text = "0,0000";
            this.txtpAliqEfetRegIBSMun.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpAliqEfetRegIBSMun, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpAliqEfetRegIBSMun.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpAliqEfetRegIBSUF
            // 
            this.txtpAliqEfetRegIBSUF.BorderStyle = BorderStyle.FixedSingle;
            this.txtpAliqEfetRegIBSUF.casas_decimais_manual = false;
            this.txtpAliqEfetRegIBSUF.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtpAliqEfetRegIBSUF.ForeColor = Color.RoyalBlue;
            this.txtpAliqEfetRegIBSUF.Location = new Point(14, 35);
            this.txtpAliqEfetRegIBSUF.Name = "txtpAliqEfetRegIBSUF";
            this.txtpAliqEfetRegIBSUF.numero_casas_decimais_manual = 2;
            this.txtpAliqEfetRegIBSUF.Size = new Size(84, 18);
            this.txtpAliqEfetRegIBSUF.TabIndex = 12;
            this.txtpAliqEfetRegIBSUF.Text = "0,00";
            this.txtpAliqEfetRegIBSUF.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpAliqEfetRegIBSUF, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpAliqEfetRegIBSUF.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvTribRegIBSUF
            // 
            this.txtvTribRegIBSUF.BorderStyle = BorderStyle.FixedSingle;
            this.txtvTribRegIBSUF.casas_decimais_manual = false;
            this.txtvTribRegIBSUF.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvTribRegIBSUF.ForeColor = Color.RoyalBlue;
            this.txtvTribRegIBSUF.Location = new Point(104, 35);
            this.txtvTribRegIBSUF.Name = "txtvTribRegIBSUF";
            this.txtvTribRegIBSUF.numero_casas_decimais_manual = 4;
            this.txtvTribRegIBSUF.Size = new Size(90, 18);
            this.txtvTribRegIBSUF.TabIndex = 13;
            this.txtvTribRegIBSUF.Text = "0,0000";
            this.txtvTribRegIBSUF.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvTribRegIBSUF, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvTribRegIBSUF.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvTribRegIBSMun
            // 
            this.txtvTribRegIBSMun.BorderStyle = BorderStyle.FixedSingle;
            this.txtvTribRegIBSMun.casas_decimais_manual = false;
            this.txtvTribRegIBSMun.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvTribRegIBSMun.ForeColor = Color.RoyalBlue;
            this.txtvTribRegIBSMun.Location = new Point(296, 35);
            this.txtvTribRegIBSMun.Name = "txtvTribRegIBSMun";
            this.txtvTribRegIBSMun.numero_casas_decimais_manual = 4;
            this.txtvTribRegIBSMun.Size = new Size(90, 18);
            this.txtvTribRegIBSMun.TabIndex = 503;
            this.txtvTribRegIBSMun.Text = "0,0000";
            this.txtvTribRegIBSMun.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvTribRegIBSMun, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvTribRegIBSMun.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvTribRegCBS
            // 
            this.txtvTribRegCBS.BorderStyle = BorderStyle.FixedSingle;
            this.txtvTribRegCBS.casas_decimais_manual = false;
            this.txtvTribRegCBS.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtvTribRegCBS.ForeColor = Color.RoyalBlue;
            this.txtvTribRegCBS.Location = new Point(110, 81);
            this.txtvTribRegCBS.Name = "txtvTribRegCBS";
            this.txtvTribRegCBS.numero_casas_decimais_manual = 4;
            this.txtvTribRegCBS.Size = new Size(90, 18);
            this.txtvTribRegCBS.TabIndex = 507;
            this.txtvTribRegCBS.Text = "0,0000";
            this.txtvTribRegCBS.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvTribRegCBS, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvTribRegCBS.Validating += new CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpAliqEfetRegCBS
            // 
            this.txtpAliqEfetRegCBS.BorderStyle = BorderStyle.FixedSingle;
            this.txtpAliqEfetRegCBS.casas_decimais_manual = false;
            this.txtpAliqEfetRegCBS.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtpAliqEfetRegCBS.ForeColor = Color.RoyalBlue;
        }
    }
}
