using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Mestre;
using Meus_Controles;
using Npgsql;
using dataset;
using padrao;
using CrystalDecisions.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Xml.Schema;
using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Util;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Web.Services.Description;
using System.Web.Services;

namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ns_06_00));
            this.txtPesqDPS.Name = "txtPesqDPS";
            this.txtPesqDPS.Size = new System.Drawing.Size(69, 23);
            this.txtPesqDPS.TabIndex = 4014;
            this.txtPesqDPS.Tipo = Meus_Controles.TextBox_global.TipoValida.Inteiro;
            this.txtPesqDPS.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPesqPedido_PreviewKeyDown);
            this.btnLocalizaDPS.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaDPS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLocalizaDPS.BackgroundImage")));
            this.btnLocalizaDPS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLocalizaDPS.CorClique = System.Drawing.Color.LightYellow;
            this.btnLocalizaDPS.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaDPS.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaDPS.CorHover = System.Drawing.Color.LightSkyBlue;
            this.btnLocalizaDPS.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaDPS.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaDPS.Degrade = false;
            this.btnLocalizaDPS.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLocalizaDPS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocalizaDPS.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnLocalizaDPS.ForeColor = System.Drawing.Color.White;
            this.btnLocalizaDPS.Image = ((System.Drawing.Image)(resources.GetObject("btnLocalizaDPS.Image")));
            this.btnLocalizaDPS.Location = new System.Drawing.Point(136, 14);
            this.btnLocalizaDPS.Name = "btnLocalizaDPS";
            this.btnLocalizaDPS.Size = new System.Drawing.Size(27, 23);
            this.btnLocalizaDPS.TabIndex = 4018;
            this.btnLocalizaDPS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnLocalizaDPS, "Pesquisa RPS");
            this.btnLocalizaDPS.UseVisualStyleBackColor = false;
            this.btnLocalizaDPS.Click += new System.EventHandler(this.btnLocalizaRPS_Click);
            // 
            // picRPSAnt
            // 
            this.picRPSAnt.BackColor = System.Drawing.Color.Transparent;
            this.picRPSAnt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRPSAnt.Enabled = false;
            this.picRPSAnt.Image = ((System.Drawing.Image)(resources.GetObject("picRPSAnt.Image")));
            this.picRPSAnt.Location = new System.Drawing.Point(163, 14);
            this.picRPSAnt.Name = "picRPSAnt";
            this.picRPSAnt.Size = new System.Drawing.Size(13, 23);
            this.picRPSAnt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picRPSAnt.TabIndex = 4016;
            this.picRPSAnt.TabStop = false;
            this.toolTip1.SetToolTip(this.picRPSAnt, "Volta um RPS");
            // 
            // picRPSProx
            // 
            this.picRPSProx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRPSProx.Enabled = false;
            this.picRPSProx.Image = ((System.Drawing.Image)(resources.GetObject("picRPSProx.Image")));
            this.picRPSProx.Location = new System.Drawing.Point(249, 14);
            this.picRPSProx.Name = "picRPSProx";
            this.picRPSProx.Size = new System.Drawing.Size(13, 23);
            this.picRPSProx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picRPSProx.TabIndex = 4017;
            this.picRPSProx.TabStop = false;
            this.toolTip1.SetToolTip(this.picRPSProx, "Vai para o Próximo RPS");
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.White;
            this.label59.Location = new System.Drawing.Point(198, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(32, 13);
            this.label59.TabIndex = 4015;
            this.label59.Text = "DPS";
            // 
            // btnLocalizaNFSe
            // 
            this.btnLocalizaNFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaNFSe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLocalizaNFSe.BackgroundImage")));
            this.btnLocalizaNFSe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLocalizaNFSe.CorClique = System.Drawing.Color.LightYellow;
            this.btnLocalizaNFSe.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaNFSe.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaNFSe.CorHover = System.Drawing.Color.LightSkyBlue;
            this.btnLocalizaNFSe.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaNFSe.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaNFSe.Degrade = false;
            this.btnLocalizaNFSe.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLocalizaNFSe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocalizaNFSe.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnLocalizaNFSe.ForeColor = System.Drawing.Color.White;
            this.btnLocalizaNFSe.Image = ((System.Drawing.Image)(resources.GetObject("btnLocalizaNFSe.Image")));
            this.btnLocalizaNFSe.Location = new System.Drawing.Point(268, 14);
            this.btnLocalizaNFSe.Name = "btnLocalizaNFSe";
            this.btnLocalizaNFSe.Size = new System.Drawing.Size(27, 23);
            this.btnLocalizaNFSe.TabIndex = 4013;
            this.btnLocalizaNFSe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLocalizaNFSe.UseVisualStyleBackColor = false;
            this.btnLocalizaNFSe.Click += new System.EventHandler(this.btnLocalizaRPS_Click);
            // 
            // btnLocPedido
            // 
            this.btnLocPedido.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnLocPedido.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLocPedido.BackgroundImage")));
            this.btnLocPedido.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLocPedido.CorClique = System.Drawing.Color.LightYellow;
            this.btnLocPedido.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnLocPedido.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnLocPedido.CorHover = System.Drawing.Color.LightSkyBlue;
            this.btnLocPedido.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnLocPedido.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnLocPedido.Degrade = false;
            this.btnLocPedido.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLocPedido.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocPedido.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnLocPedido.ForeColor = System.Drawing.Color.White;
            this.btnLocPedido.Image = ((System.Drawing.Image)(resources.GetObject("btnLocPedido.Image")));
            this.btnLocPedido.Location = new System.Drawing.Point(2, 14);
            this.btnLocPedido.Name = "btnLocPedido";
            this.btnLocPedido.Size = new System.Drawing.Size(27, 23);
            this.btnLocPedido.TabIndex = 4012;
            this.btnLocPedido.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLocPedido.UseVisualStyleBackColor = false;
            this.btnLocPedido.Click += new System.EventHandler(this.btnLocPedido_Click);
            // 
            // txtPesqNFs
            // 
            this.txtPesqNFs.BackColor = System.Drawing.Color.SkyBlue;
            this.txtPesqNFs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPesqNFs.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPesqNFs.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtPesqNFs.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPesqNFs.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtPesqNFs.Location = new System.Drawing.Point(308, 14);
            this.txtPesqNFs.MaxLength = 10;
            this.txtPesqNFs.Name = "txtPesqNFs";
            this.txtPesqNFs.Size = new System.Drawing.Size(73, 23);
            this.txtPesqNFs.TabIndex = 0;
            this.txtPesqNFs.Tipo = Meus_Controles.TextBox_global.TipoValida.Inteiro;
            this.txtPesqNFs.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPesqPedido_PreviewKeyDown);
            // 
            // txtPesqPedido
            // 
            this.txtPesqPedido.BackColor = System.Drawing.Color.White;
            this.txtPesqPedido.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPesqPedido.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPesqPedido.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtPesqPedido.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPesqPedido.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtPesqPedido.Location = new System.Drawing.Point(46, 14);
            this.txtPesqPedido.MaxLength = 10;
            this.txtPesqPedido.Name = "txtPesqPedido";
            this.txtPesqPedido.Size = new System.Drawing.Size(69, 23);
            this.txtPesqPedido.TabIndex = 0;
            this.txtPesqPedido.Tipo = Meus_Controles.TextBox_global.TipoValida.Inteiro;
            this.txtPesqPedido.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPesqPedido_PreviewKeyDown);
            // 
            // picPedAnt
            // 
            this.picPedAnt.BackColor = System.Drawing.Color.Transparent;
            this.picPedAnt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPedAnt.Enabled = false;
            this.picPedAnt.Image = ((System.Drawing.Image)(resources.GetObject("picPedAnt.Image")));
            this.picPedAnt.Location = new System.Drawing.Point(31, 14);
            this.picPedAnt.Name = "picPedAnt";
            this.picPedAnt.Size = new System.Drawing.Size(13, 23);
            this.picPedAnt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPedAnt.TabIndex = 470;
            this.picPedAnt.TabStop = false;
            this.picPedAnt.Click += new System.EventHandler(this.picPedAnt_Click);
            // 
            // picNFSeAnt
            // 
            this.picNFSeAnt.BackColor = System.Drawing.Color.Transparent;
            this.picNFSeAnt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNFSeAnt.Enabled = false;
            this.picNFSeAnt.Image = ((System.Drawing.Image)(resources.GetObject("picNFSeAnt.Image")));
            this.picNFSeAnt.Location = new System.Drawing.Point(295, 14);
            this.picNFSeAnt.Name = "picNFSeAnt";
            this.picNFSeAnt.Size = new System.Drawing.Size(13, 23);
            this.picNFSeAnt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picNFSeAnt.TabIndex = 470;
            this.picNFSeAnt.TabStop = false;
            // 
            // picPedProx
            // 
            this.picPedProx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPedProx.Enabled = false;
            this.picPedProx.Image = ((System.Drawing.Image)(resources.GetObject("picPedProx.Image")));
            this.picPedProx.Location = new System.Drawing.Point(117, 14);
            this.picPedProx.Name = "picPedProx";
            this.picPedProx.Size = new System.Drawing.Size(13, 23);
            this.picPedProx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPedProx.TabIndex = 471;
            this.picPedProx.TabStop = false;
            this.picPedProx.Click += new System.EventHandler(this.picPedAnt_Click);
            // 
            // picNFSeProx
            // 
            this.picNFSeProx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNFSeProx.Enabled = false;
            this.picNFSeProx.Image = ((System.Drawing.Image)(resources.GetObject("picNFSeProx.Image")));
            this.picNFSeProx.Location = new System.Drawing.Point(381, 14);
            this.picNFSeProx.Name = "picNFSeProx";
            this.picNFSeProx.Size = new System.Drawing.Size(13, 23);
            this.picNFSeProx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picNFSeProx.TabIndex = 471;
            this.picNFSeProx.TabStop = false;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label143.ForeColor = System.Drawing.Color.White;
            this.label143.Location = new System.Drawing.Point(330, 0);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(46, 13);
            this.label143.TabIndex = 200;
            this.label143.Text = "NFS-e";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.White;
            this.label39.Location = new System.Drawing.Point(58, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(51, 13);
            this.label39.TabIndex = 200;
            this.label39.Text = "Pedido";
            // 
            // picCertificado
            // 
            this.picCertificado.BackColor = System.Drawing.Color.Transparent;
            this.picCertificado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCertificado.Dock = System.Windows.Forms.DockStyle.Right;
            this.picCertificado.Image = ((System.Drawing.Image)(resources.GetObject("picCertificado.Image")));
            this.picCertificado.Location = new System.Drawing.Point(876, 0);
            this.picCertificado.Name = "picCertificado";
            this.picCertificado.Size = new System.Drawing.Size(32, 45);
            this.picCertificado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCertificado.TabIndex = 216;
            this.picCertificado.TabStop = false;
            this.picCertificado.Click += new System.EventHandler(this.picCertificado_Click);
            // 
            // bsServicos
            // 
            this.bsServicos.DataSource = this.ds;
            this.bsServicos.DataMember = "dtServicos";
            // 
            // ds
            // 
            this.ds.DataSetName = "ds";
            this.ds.EnforceConstraints = false;
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.dtErrosXML,
            this.dtDiversos,
            this.dtParametros,
            this.dtRPS,
            this.dtFinanceiro,
            this.dtServicos,
            this.dtServAtividade,
            this.dtCodigosServicos,
            this.dtImpostos,
            this.dtObras,
            this.dtEspProduto,
            this.dtParametrosFinanceirosEspecificos,
            this.dtDocumentos,
            this.dtRelatorio,
            this.dtCentroCusto});
            // 
            // dtErrosXML
            // 
            this.dtErrosXML.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn55,
            this.dataColumn56,
            this.dataColumn210,
            this.dataColumn211,
            this.dataColumn225,
            this.dataColumn226,
            this.dataColumn227});
            this.dtErrosXML.TableName = "dtErrosXML";
            // 
            // dataColumn55
            // 
            this.dataColumn55.ColumnName = "linha";
            this.dataColumn55.DataType = typeof(int);
            // 
            // dataColumn56
            // 
            this.dataColumn56.ColumnName = "coluna";
            this.dataColumn56.DataType = typeof(int);
            // 
            // dataColumn210
            // 
            this.dataColumn210.ColumnName = "descricao";
            // 
            // dataColumn211
            // 
            this.dataColumn211.ColumnName = "nota";
            this.dataColumn211.DataType = typeof(int);
            // 
            // dtDiversos
            // 
            this.dtDiversos.TableName = "dtDiversos";
            // 
            // dtParametros
            // 
            this.dtParametros.TableName = "dtParametros";
            // 
            // dtRPS
            // 
            this.dtRPS.TableName = "dtRPS";
            // 
            // dtFinanceiro
            // 
            this.dtFinanceiro.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn24,
            this.dataColumn25});
            this.dtFinanceiro.TableName = "dtFinanceiro";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "parcela";
            this.dataColumn1.DataType = typeof(short);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "vencimento";
            this.dataColumn2.DataType = typeof(System.DateTime);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "valor";
            this.dataColumn3.DataType = typeof(double);
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "auxiliar";
            this.dataColumn24.DataType = typeof(long);
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "nome_conta";
            // 
            // dtServicos
            // 
            this.dtServicos.TableName = "dtServicos";
            // 
            // dtServAtividade
            // 
            this.dtServAtividade.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9});
            this.dtServAtividade.TableName = "dtServAtividade";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "servico";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "atividade";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "valor_imposto";
            this.dataColumn9.DataType = typeof(double);
            // 
            // dtCodigosServicos
            // 
            this.dtCodigosServicos.TableName = "dtCodigosServicos";
            // 
            // dtImpostos
            // 
            this.dtImpostos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn31});
            this.dtImpostos.TableName = "dtImpostos";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "imposto";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "operador1";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "valor1";
            this.dataColumn6.DataType = typeof(double);
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "operador2";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "valor2";
            this.dataColumn11.DataType = typeof(double);
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "percentual";
            this.dataColumn12.DataType = typeof(double);
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "cod_servico";
            this.dataColumn13.DefaultValue = "0";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "tipo_pessoa";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "ordem";
            this.dataColumn15.DataType = typeof(int);
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "tipo_empresa";
            // 
            // dtObras
            // 
            this.dtObras.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn32});
            this.dtObras.TableName = "dtObras";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "record_id";
            this.dataColumn16.DataType = typeof(int);
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "codigo_obra";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "codigo_art";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "descricao";
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "inscImobFisc";
            // 
            // dtEspProduto
            // 
            this.dtEspProduto.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23});
            this.dtEspProduto.TableName = "dtEspProduto";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "codigo";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "produto";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "operador";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "imposto";
            // 
            // dtParametrosFinanceirosEspecificos
            // 
            this.dtParametrosFinanceirosEspecificos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29,
            this.dataColumn30});
            this.dtParametrosFinanceirosEspecificos.TableName = "dtParametrosFinanceirosEspecificos";
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "descricaoImposto";
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "auxiliar_conta";
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "conta";
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "diversos_id";
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "nome";
            // 
            // dtDocumentos
            // 
            this.dtDocumentos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn36,
            this.dataColumn37,
            this.dataColumn38,
            this.dataColumn39,
            this.dataColumn40,
            this.dataColumn41,
            this.dataColumn42,
            this.dataColumn43,
            this.dataColumn44,
            this.dataColumn45,
            this.dataColumn46,
            this.dataColumn47,
            this.dataColumn48,
            this.dataColumn49,
            this.dataColumn50,
            this.numero,
            this.dataColumn52,
            this.dataColumn53,
            this.dataColumn54,
            this.dataColumn57,
            this.cmunforn});
            this.dtDocumentos.TableName = "dtDocumentos";
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "chNFSe";
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "chNFe";
            // 
            // dataColumn35
            // 
            this.dataColumn35.ColumnName = "cMunNFSeMun";
            // 
            // dataColumn36
            // 
            this.dataColumn36.ColumnName = "nNFSeMun";
            // 
            // dataColumn37
            // 
            this.dataColumn37.ColumnName = "cVerifNFSeMun";
            // 
            // dataColumn38
            // 
            this.dataColumn38.ColumnName = "tpDedRed";
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "xDescOutDed";
            // 
            // dataColumn40
            // 
            this.dataColumn40.ColumnName = "dtEmiDoc";
            // 
            // dataColumn41
            // 
            this.dataColumn41.ColumnName = "vDedutivelRedutivel";
            // 
            // dataColumn42
            // 
            this.dataColumn42.ColumnName = "vDeducaoReducao";
            // 
            // dataColumn43
            // 
            this.dataColumn43.ColumnName = "CNPJ";
            // 
            // dataColumn44
            // 
            this.dataColumn44.ColumnName = "NIF";
            // 
            // dataColumn45
            // 
            this.dataColumn45.ColumnName = "cNaoNIF";
            // 
            // dataColumn46
            // 
            this.dataColumn46.ColumnName = "CAEPF";
            // 
            // dataColumn47
            // 
            this.dataColumn47.ColumnName = "IM";
            // 
            // dataColumn48
            // 
            this.dataColumn48.ColumnName = "xNome";
            // 
            // dataColumn49
            // 
            this.dataColumn49.ColumnName = "CEP";
            // 
            // dataColumn50
            // 
            this.dataColumn50.ColumnName = "xLgr";
            // 
            // numero
            // 
            this.numero.ColumnName = "nro";
            // 
            // dataColumn52
            // 
            this.dataColumn52.ColumnName = "xCpl";
            // 
            // dataColumn53
            // 
            this.dataColumn53.ColumnName = "xBairro";
            // 
            // dataColumn54
            // 
            this.dataColumn54.ColumnName = "fone";
            // 
            // dataColumn57
            // 
            this.dataColumn57.ColumnName = "email";
            // 
            // cmunforn
            // 
            this.cmunforn.ColumnName = "cmunforn";
            // 
            // dtRelatorio
            // 
            this.dtRelatorio.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn51,
            this.dataColumn58,
            this.dataColumn59,
            this.dataColumn60,
            this.dataColumn61,
            this.dataColumn62,
            this.dataColumn63,
            this.dataColumn64,
            this.dataColumn65,
            this.dataColumn66,
            this.dataColumn67,
            this.dataColumn68,
            this.dataColumn69,
            this.dataColumn70,
            this.dataColumn71,
            this.dataColumn72,
            this.dataColumn73,
            this.dataColumn74,
            this.dataColumn75,
            this.dataColumn76,
            this.dataColumn77,
            this.dataColumn78,
            this.dataColumn79,
            this.dataColumn80,
            this.dataColumn81,
            this.dataColumn82,
            this.dataColumn83,
            this.dataColumn84,
            this.dataColumn85,
            this.dataColumn86,
            this.dataColumn87,
            this.dataColumn88,
            this.dataColumn89,
            this.dataColumn90,
            this.dataColumn91,
            this.dataColumn92,
            this.dataColumn93,
            this.dataColumn94,
            this.dataColumn95,
            this.dataColumn96,
            this.dataColumn97,
            this.dataColumn98,
            this.dataColumn99,
            this.dataColumn100,
            this.dataColumn101,
            this.dataColumn102,
            this.dataColumn103,
            this.dataColumn104,
            this.dataColumn105,
            this.dataColumn106,
            this.dataColumn107,
            this.dataColumn108,
            this.dataColumn109,
            this.dataColumn110,
            this.dataColumn111,
            this.dataColumn112,
            this.dataColumn113,
            this.dataColumn114,
            this.dataColumn115,
            this.dataColumn116,
            this.dataColumn117,
            this.dataColumn118,
            this.dataColumn119});
            this.dtRelatorio.TableName = "dtRelatorio";
            // 
            // dataColumn51
            // 
            this.dataColumn51.ColumnName = "endereco_tomador";
            // 
            // dataColumn58
            // 
            this.dataColumn58.ColumnName = "valor";
            // 
            // dataColumn59
            // 
            this.dataColumn59.ColumnName = "inscricao_municipal_emit";
            // 
            // dataColumn60
            // 
            this.dataColumn60.ColumnName = "municipio_emit";
            // 
            // dataColumn61
            // 
            this.dataColumn61.ColumnName = "cep_emit";
            // 
            // dataColumn62
            // 
            this.dataColumn62.ColumnName = "cod_tributacao_nac";
            // 
            // dataColumn63
            // 
            this.dataColumn63.ColumnName = "local_prestacao";
            // 
            // dataColumn64
            // 
            this.dataColumn64.ColumnName = "trib_issqn";
            // 
            // dataColumn65
            // 
            this.dataColumn65.ColumnName = "valor_servico";
            // 
            // dataColumn66
            // 
            this.dataColumn66.ColumnName = "tipo_imunidade";
            // 
            // dataColumn67
            // 
            this.dataColumn67.ColumnName = "regime_esp_trib";
            // 
            // dataColumn68
            // 
            this.dataColumn68.ColumnName = "susp_issqn";
            // 
            // dataColumn69
            // 
            this.dataColumn69.ColumnName = "nro_proc_susp";
            // 
            // dataColumn70
            // 
            this.dataColumn70.ColumnName = "benef_mun";
            // 
            // dataColumn71
            // 
            this.dataColumn71.ColumnName = "calculo_bm";
            // 
            // dataColumn72
            // 
            this.dataColumn72.ColumnName = "bc_issqn";
            // 
            // dataColumn73
            // 
            this.dataColumn73.ColumnName = "aliq_aplicada";
            // 
            // dataColumn74
            // 
            this.dataColumn74.ColumnName = "retencao_issqn";
            // 
            // dataColumn75
            // 
            this.dataColumn75.ColumnName = "issqn_apurado";
            // 
            // dataColumn76
            // 
            this.dataColumn76.ColumnName = "ret_pis_cofins";
            // 
            // dataColumn77
            // 
            this.dataColumn77.ColumnName = "cp";
            // 
            // dataColumn78
            // 
            this.dataColumn78.ColumnName = "total_trib_federal";
            // 
            // dataColumn79
            // 
            this.dataColumn79.ColumnName = "desc_condicionado";
            // 
            // dataColumn80
            // 
            this.dataColumn80.ColumnName = "desc_incond";
            // 
            // dataColumn81
            // 
            this.dataColumn81.ColumnName = "issqn_ret";
            // 
            // dataColumn82
            // 
            this.dataColumn82.ColumnName = "irrf_iss_csll_ret";
            // 
            // dataColumn83
            // 
            this.dataColumn83.ColumnName = "pis_cofins_ret";
            // 
            // dataColumn84
            // 
            this.dataColumn84.ColumnName = "valor_liquido";
            // 
            // dataColumn85
            // 
            this.dataColumn85.ColumnName = "val_federais";
            // 
            // dataColumn86
            // 
            this.dataColumn86.ColumnName = "val_estaduais";
            // 
            // dataColumn87
            // 
            this.dataColumn87.ColumnName = "val_municipais";
            // 
            // dataColumn88
            // 
            this.dataColumn88.ColumnName = "simples_data_compet";
            // 
            // dataColumn89
            // 
            this.dataColumn89.ColumnName = "reg_apuracao_trib";
            // 
            // dataColumn90
            // 
            this.dataColumn90.ColumnName = "tot_deduc_reduc";
            // 
            // dataColumn91
            // 
            this.dataColumn91.ColumnName = "info_compl";
            // 
            // dataColumn92
            // 
            this.dataColumn92.ColumnName = "cnpj_cpf_nif_emitente";
            // 
            // dataColumn93
            // 
            this.dataColumn93.ColumnName = "cnpj_cpf_nif_tomador";
            // 
            // dataColumn94
            // 
            this.dataColumn94.ColumnName = "nome_emitente";
            // 
            // dataColumn95
            // 
            this.dataColumn95.ColumnName = "nome_tomador";
            // 
            // dataColumn96
            // 
            this.dataColumn96.ColumnName = "endereco_emitente";
            // 
            // dataColumn97
            // 
            this.dataColumn97.ColumnName = "inscricao_mun_tomador";
            // 
            // dataColumn98
            // 
            this.dataColumn98.ColumnName = "telefone_emit";
            // 
            // dataColumn99
            // 
            this.dataColumn99.ColumnName = "telefone_tomador";
            // 
            // dataColumn100
            // 
            this.dataColumn100.ColumnName = "email_emit";
            // 
            // dataColumn101
            // 
            this.dataColumn101.ColumnName = "cep_tomador";
            // 
            // dataColumn102
            // 
            this.dataColumn102.ColumnName = "email_tomador";
            // 
            // dataColumn103
            // 
            this.dataColumn103.ColumnName = "mun_tomador";
            // 
            // dataColumn104
            // 
            this.dataColumn104.ColumnName = "desc_servico";
            // 
            // dataColumn105
            // 
            this.dataColumn105.ColumnName = "nota";
            // 
            // dataColumn106
            // 
            this.dataColumn106.ColumnName = "numero";
            // 
            // dataColumn107
            // 
            this.dataColumn107.ColumnName = "pis";
            this.dataColumn107.DataType = typeof(double);
            // 
            // dataColumn108
            // 
            this.dataColumn108.ColumnName = "cofins";
            this.dataColumn108.DataType = typeof(double);
            // 
            // dataColumn109
            // 
            this.dataColumn109.ColumnName = "csll";
            this.dataColumn109.DataType = typeof(double);
            // 
            // dataColumn110
            // 
            this.dataColumn110.ColumnName = "serie";
            // 
            // dataColumn111
            // 
            this.dataColumn111.ColumnName = "irrf";
            this.dataColumn111.DataType = typeof(double);
            // 
            // dataColumn112
            // 
            this.dataColumn112.ColumnName = "nfe_chave_acesso";
            // 
            // dataColumn113
            // 
            this.dataColumn113.ColumnName = "cod_tributacao_mun";
            // 
            // dataColumn114
            // 
            this.dataColumn114.ColumnName = "pais_prestacao";
            // 
            // dataColumn115
            // 
            this.dataColumn115.ColumnName = "data_hora_dps";
            // 
            // dataColumn116
            // 
            this.dataColumn116.ColumnName = "data_hora_nfs";
            // 
            // dataColumn117
            // 
            this.dataColumn117.ColumnName = "data_emissao";
            // 
            // dataColumn118
            // 
            this.dataColumn118.ColumnName = "municipio_incid_issqn";
            // 
            // dataColumn119
            // 
            this.dataColumn119.ColumnName = "status";
            this.dataColumn119.DataType = typeof(bool);
            // 
            // bsFinEsp
            // 
            this.bsFinEsp.DataSource = this.ds;
            this.bsFinEsp.DataMember = "dtParametrosFinanceirosEspecificos";
            // 
            // bsFinanceiro
            // 
            this.bsFinanceiro.DataSource = this.ds;
            this.bsFinanceiro.DataMember = "dtFinanceiro";
            // 
            // bsEspProd
            // 
            this.bsEspProd.DataSource = this.ds;
            this.bsEspProd.DataMember = "dtEspProduto";
            // 
            // bsObras
            // 
            this.bsObras.DataSource = this.ds;
            this.bsObras.DataMember = "dtObras";
            // 
            // bsImpostos
            // 
            this.bsImpostos.DataSource = this.ds;
            this.bsImpostos.DataMember = "dtImpostos";
            // 
            // bsServAtividade
            // 
            this.bsServAtividade.DataSource = this.ds;
            this.bsServAtividade.DataMember = "dtServAtividade";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "config.png");
            this.imageList1.Images.SetKeyName(1, "deletar_azul.png");
            this.imageList1.Images.SetKeyName(2, "documentoAzul.png");
            this.imageList1.Images.SetKeyName(3, "monitoracao_azul.png");
            this.imageList1.Images.SetKeyName(4, "previewazul.png");
            this.imageList1.Images.SetKeyName(5, "xml_azul.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.DodgerBlue;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbrNovo,
            this.tbrSalvarNFSe,
            this.tbrEnviarNFSe,
            this.tbrEstornarNFSe,
            this.tbrCancelarNFSe,
            this.tbrSubstituir,
            this.tbrImprimir,
            this.tbrImportar});
            this.toolStrip1.Location = new System.Drawing.Point(0, 581);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(908, 25);
            this.toolStrip1.TabIndex = 254;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // tbrNovo
            // 
            this.tbrNovo.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrNovo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrNovo.ForeColor = System.Drawing.Color.White;
            this.tbrNovo.Image = ((System.Drawing.Image)(resources.GetObject("tbrNovo.Image")));
            this.tbrNovo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrNovo.Name = "tbrNovo";
            this.tbrNovo.Size = new System.Drawing.Size(60, 22);
            this.tbrNovo.Text = "Nova";
            this.tbrNovo.ToolTipText = "Nova NFS-e";
            this.tbrNovo.Click += new System.EventHandler(this.tbrNovo_Click);
            // 
            // tbrSalvarNFSe
            // 
            this.tbrSalvarNFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrSalvarNFSe.Enabled = false;
            this.tbrSalvarNFSe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrSalvarNFSe.ForeColor = System.Drawing.Color.White;
            this.tbrSalvarNFSe.Image = ((System.Drawing.Image)(resources.GetObject("tbrSalvarNFSe.Image")));
            this.tbrSalvarNFSe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrSalvarNFSe.Name = "tbrSalvarNFSe";
            this.tbrSalvarNFSe.Size = new System.Drawing.Size(69, 22);
            this.tbrSalvarNFSe.Text = "Salvar";
            this.tbrSalvarNFSe.Click += new System.EventHandler(this.tbrSalvarNFSe_Click);
            // 
            // tbrEnviarNFSe
            // 
            this.tbrEnviarNFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrEnviarNFSe.Enabled = false;
            this.tbrEnviarNFSe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrEnviarNFSe.ForeColor = System.Drawing.Color.White;
            this.tbrEnviarNFSe.Image = ((System.Drawing.Image)(resources.GetObject("tbrEnviarNFSe.Image")));
            this.tbrEnviarNFSe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrEnviarNFSe.Name = "tbrEnviarNFSe";
            this.tbrEnviarNFSe.Size = new System.Drawing.Size(69, 22);
            this.tbrEnviarNFSe.Text = "Enviar";
            this.tbrEnviarNFSe.Click += new System.EventHandler(this.tbrEnviarNFSe_Click);
            // 
            // tbrEstornarNFSe
            // 
            this.tbrEstornarNFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrEstornarNFSe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrEstornarNFSe.ForeColor = System.Drawing.Color.White;
            this.tbrEstornarNFSe.Image = ((System.Drawing.Image)(resources.GetObject("tbrEstornarNFSe.Image")));
            this.tbrEstornarNFSe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrEstornarNFSe.Name = "tbrEstornarNFSe";
            this.tbrEstornarNFSe.Size = new System.Drawing.Size(83, 22);
            this.tbrEstornarNFSe.Text = "Estornar";
            this.tbrEstornarNFSe.Visible = false;
            this.tbrEstornarNFSe.Click += new System.EventHandler(this.tbrEstornarNFSe_Click);
            // 
            // tbrCancelarNFSe
            // 
            this.tbrCancelarNFSe.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrCancelarNFSe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrCancelarNFSe.ForeColor = System.Drawing.Color.White;
            this.tbrCancelarNFSe.Image = ((System.Drawing.Image)(resources.GetObject("tbrCancelarNFSe.Image")));
            this.tbrCancelarNFSe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrCancelarNFSe.Name = "tbrCancelarNFSe";
            this.tbrCancelarNFSe.Size = new System.Drawing.Size(84, 22);
            this.tbrCancelarNFSe.Text = "Cancelar";
            this.tbrCancelarNFSe.Visible = false;
            this.tbrCancelarNFSe.Click += new System.EventHandler(this.tbrCancelarNFSe_Click);
            // 
            // tbrSubstituir
            // 
            this.tbrSubstituir.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrSubstituir.ForeColor = System.Drawing.Color.White;
            this.tbrSubstituir.Image = ((System.Drawing.Image)(resources.GetObject("tbrSubstituir.Image")));
            this.tbrSubstituir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrSubstituir.Name = "tbrSubstituir";
            this.tbrSubstituir.Size = new System.Drawing.Size(90, 22);
            this.tbrSubstituir.Text = "Substituir";
            this.tbrSubstituir.ToolTipText = "Substitui o RPS por outro";
            this.tbrSubstituir.Visible = false;
            this.tbrSubstituir.Click += new System.EventHandler(this.tbrSubstituir_Click);
            // 
            // tbrImprimir
            // 
            this.tbrImprimir.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbrImprimir.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imprimirToolStripMenuItem});
            this.tbrImprimir.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrImprimir.ForeColor = System.Drawing.Color.White;
            this.tbrImprimir.Image = ((System.Drawing.Image)(resources.GetObject("tbrImprimir.Image")));
            this.tbrImprimir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrImprimir.Name = "tbrImprimir";
            this.tbrImprimir.Size = new System.Drawing.Size(97, 22);
            this.tbrImprimir.Text = "Imprimir";
            this.tbrImprimir.Visible = false;
            this.tbrImprimir.ButtonClick += new System.EventHandler(this.tbrImprimir_ButtonClick);
            this.tbrImprimir.Click += new System.EventHandler(this.tbrImprimir_Click_1);
            // 
            // imprimirToolStripMenuItem
            // 
            this.imprimirToolStripMenuItem.ForeColor = System.Drawing.Color.DodgerBlue;
            this.imprimirToolStripMenuItem.Name = "imprimirToolStripMenuItem";
            this.imprimirToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.imprimirToolStripMenuItem.Text = "Imprimir";
            this.imprimirToolStripMenuItem.Click += new System.EventHandler(this.imprimirToolStripMenuItem_Click);
            // 
            // tbrImportar
            // 
            this.tbrImportar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrImportar.ForeColor = System.Drawing.Color.White;
            this.tbrImportar.Image = ((System.Drawing.Image)(resources.GetObject("tbrImportar.Image")));
            this.tbrImportar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrImportar.Name = "tbrImportar";
            this.tbrImportar.Size = new System.Drawing.Size(86, 22);
            this.tbrImportar.Text = "Importar";
            this.tbrImportar.Click += new System.EventHandler(this.tbrImportar_Click);
            // 
            // bsServAtivInt
            // 
            this.bsServAtivInt.DataSource = this.ds;
            this.bsServAtivInt.DataMember = "dtCodigosServicos";
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Informação";
            // 
            // txtAliquotaCSLL
            // 
            this.txtAliquotaCSLL.BackColor = System.Drawing.Color.White;
            this.txtAliquotaCSLL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliquotaCSLL.casas_decimais_manual = false;
            this.txtAliquotaCSLL.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliquotaCSLL.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliquotaCSLL.Location = new System.Drawing.Point(4, 41);
            this.txtAliquotaCSLL.MaxLength = 6;
            this.txtAliquotaCSLL.Name = "txtAliquotaCSLL";
            this.txtAliquotaCSLL.numero_casas_decimais_manual = 2;
            this.txtAliquotaCSLL.Size = new System.Drawing.Size(66, 21);
            this.txtAliquotaCSLL.TabIndex = 328;
            this.txtAliquotaCSLL.Text = "0,00";
            this.txtAliquotaCSLL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliquotaCSLL, "Alíquota do CSLL");
            this.txtAliquotaCSLL.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtAliquotaCofins
            // 
            this.txtAliquotaCofins.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliquotaCofins.casas_decimais_manual = false;
            this.txtAliquotaCofins.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliquotaCofins.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliquotaCofins.Location = new System.Drawing.Point(448, 40);
            this.txtAliquotaCofins.MaxLength = 6;
            this.txtAliquotaCofins.Name = "txtAliquotaCofins";
            this.txtAliquotaCofins.numero_casas_decimais_manual = 2;
            this.txtAliquotaCofins.Size = new System.Drawing.Size(56, 21);
            this.txtAliquotaCofins.TabIndex = 322;
            this.txtAliquotaCofins.Text = "0,00";
            this.txtAliquotaCofins.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliquotaCofins, "Alíquota do COFINS");
            this.txtAliquotaCofins.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtAliquotaPIS
            // 
            this.txtAliquotaPIS.BackColor = System.Drawing.Color.White;
            this.txtAliquotaPIS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliquotaPIS.casas_decimais_manual = false;
            this.txtAliquotaPIS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliquotaPIS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliquotaPIS.Location = new System.Drawing.Point(291, 40);
            this.txtAliquotaPIS.MaxLength = 6;
            this.txtAliquotaPIS.Name = "txtAliquotaPIS";
            this.txtAliquotaPIS.numero_casas_decimais_manual = 2;
            this.txtAliquotaPIS.Size = new System.Drawing.Size(56, 21);
            this.txtAliquotaPIS.TabIndex = 320;
            this.txtAliquotaPIS.Text = "0,00";
            this.txtAliquotaPIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliquotaPIS, "Alíquota do PIS");
            this.txtAliquotaPIS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtAliquotaInss
            // 
            this.txtAliquotaInss.BackColor = System.Drawing.Color.White;
            this.txtAliquotaInss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliquotaInss.casas_decimais_manual = false;
            this.txtAliquotaInss.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliquotaInss.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliquotaInss.Location = new System.Drawing.Point(8, 41);
            this.txtAliquotaInss.MaxLength = 6;
            this.txtAliquotaInss.Name = "txtAliquotaInss";
            this.txtAliquotaInss.numero_casas_decimais_manual = 2;
            this.txtAliquotaInss.Size = new System.Drawing.Size(65, 21);
            this.txtAliquotaInss.TabIndex = 326;
            this.txtAliquotaInss.Text = "0,00";
            this.txtAliquotaInss.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliquotaInss, "Alíquota do INSS");
            this.txtAliquotaInss.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtAliquotaIRRF
            // 
            this.txtAliquotaIRRF.BackColor = System.Drawing.Color.White;
            this.txtAliquotaIRRF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliquotaIRRF.casas_decimais_manual = false;
            this.txtAliquotaIRRF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliquotaIRRF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliquotaIRRF.Location = new System.Drawing.Point(4, 39);
            this.txtAliquotaIRRF.MaxLength = 6;
            this.txtAliquotaIRRF.Name = "txtAliquotaIRRF";
            this.txtAliquotaIRRF.numero_casas_decimais_manual = 2;
            this.txtAliquotaIRRF.Size = new System.Drawing.Size(64, 21);
            this.txtAliquotaIRRF.TabIndex = 324;
            this.txtAliquotaIRRF.Text = "0,00";
            this.txtAliquotaIRRF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliquotaIRRF, "Alíquota do IRRF");
            this.txtAliquotaIRRF.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtAliquotaISS
            // 
            this.txtAliquotaISS.BackColor = System.Drawing.Color.White;
            this.txtAliquotaISS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliquotaISS.casas_decimais_manual = false;
            this.txtAliquotaISS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliquotaISS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliquotaISS.Location = new System.Drawing.Point(9, 40);
            this.txtAliquotaISS.MaxLength = 6;
            this.txtAliquotaISS.Name = "txtAliquotaISS";
            this.txtAliquotaISS.numero_casas_decimais_manual = 2;
            this.txtAliquotaISS.Size = new System.Drawing.Size(64, 21);
            this.txtAliquotaISS.TabIndex = 318;
            this.txtAliquotaISS.Text = "0,00";
            this.txtAliquotaISS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliquotaISS, "Alíquota do ISS(Imposto Sobre Serviços)");
            this.txtAliquotaISS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorAlqISS
            // 
            this.txtValorAlqISS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorAlqISS.casas_decimais_manual = false;
            this.txtValorAlqISS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorAlqISS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValorAlqISS.Location = new System.Drawing.Point(81, 40);
            this.txtValorAlqISS.Name = "txtValorAlqISS";
            this.txtValorAlqISS.numero_casas_decimais_manual = 2;
            this.txtValorAlqISS.Size = new System.Drawing.Size(90, 21);
            this.txtValorAlqISS.TabIndex = 319;
            this.txtValorAlqISS.Text = "0,00";
            this.txtValorAlqISS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorAlqISS, "Valor do ISS");
            this.txtValorAlqISS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorCSLL
            // 
            this.txtValorCSLL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorCSLL.casas_decimais_manual = false;
            this.txtValorCSLL.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorCSLL.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValorCSLL.Location = new System.Drawing.Point(76, 41);
            this.txtValorCSLL.Name = "txtValorCSLL";
            this.txtValorCSLL.numero_casas_decimais_manual = 2;
            this.txtValorCSLL.Size = new System.Drawing.Size(77, 21);
            this.txtValorCSLL.TabIndex = 329;
            this.txtValorCSLL.Text = "0,00";
            this.txtValorCSLL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorCSLL, "Valor do CSLL");
            this.txtValorCSLL.TextChanged += new System.EventHandler(this.txtValorCSLL_TextChanged);
            this.txtValorCSLL.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorCofins
            // 
            this.txtValorCofins.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorCofins.casas_decimais_manual = false;
            this.txtValorCofins.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorCofins.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValorCofins.Location = new System.Drawing.Point(508, 40);
            this.txtValorCofins.Name = "txtValorCofins";
            this.txtValorCofins.numero_casas_decimais_manual = 2;
            this.txtValorCofins.Size = new System.Drawing.Size(77, 21);
            this.txtValorCofins.TabIndex = 323;
            this.txtValorCofins.Text = "0,00";
            this.txtValorCofins.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorCofins, "Valor do COFINS");
            this.txtValorCofins.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorPIS
            // 
            this.txtValorPIS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorPIS.casas_decimais_manual = false;
            this.txtValorPIS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorPIS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValorPIS.Location = new System.Drawing.Point(351, 40);
            this.txtValorPIS.Name = "txtValorPIS";
            this.txtValorPIS.numero_casas_decimais_manual = 2;
            this.txtValorPIS.Size = new System.Drawing.Size(77, 21);
            this.txtValorPIS.TabIndex = 321;
            this.txtValorPIS.Text = "0,00";
            this.txtValorPIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorPIS, "Valor do PIS");
            this.txtValorPIS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorINSS
            // 
            this.txtValorINSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorINSS.casas_decimais_manual = false;
            this.txtValorINSS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorINSS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValorINSS.Location = new System.Drawing.Point(79, 41);
            this.txtValorINSS.Name = "txtValorINSS";
            this.txtValorINSS.numero_casas_decimais_manual = 2;
            this.txtValorINSS.Size = new System.Drawing.Size(77, 21);
            this.txtValorINSS.TabIndex = 327;
            this.txtValorINSS.Text = "0,00";
            this.txtValorINSS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorINSS, "Valor do INSS");
            this.txtValorINSS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorIRRF
            // 
            this.txtValorIRRF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorIRRF.casas_decimais_manual = false;
            this.txtValorIRRF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorIRRF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValorIRRF.Location = new System.Drawing.Point(76, 39);
            this.txtValorIRRF.Name = "txtValorIRRF";
            this.txtValorIRRF.numero_casas_decimais_manual = 2;
            this.txtValorIRRF.Size = new System.Drawing.Size(77, 21);
            this.txtValorIRRF.TabIndex = 325;
            this.txtValorIRRF.Text = "0,00";
            this.txtValorIRRF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorIRRF, "Valor do IRRF");
            this.txtValorIRRF.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtTotalReceber
            // 
            this.txtTotalReceber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalReceber.casas_decimais_manual = false;
            this.txtTotalReceber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalReceber.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtTotalReceber.Location = new System.Drawing.Point(719, 362);
            this.txtTotalReceber.Name = "txtTotalReceber";
            this.txtTotalReceber.numero_casas_decimais_manual = 2;
            this.txtTotalReceber.Size = new System.Drawing.Size(132, 21);
            this.txtTotalReceber.TabIndex = 340;
            this.txtTotalReceber.Text = "0,00";
            this.txtTotalReceber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtTotalReceber, "Total a Receber");
            this.txtTotalReceber.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtTotalRetencoes
            // 
            this.txtTotalRetencoes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalRetencoes.casas_decimais_manual = false;
            this.txtTotalRetencoes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalRetencoes.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtTotalRetencoes.Location = new System.Drawing.Point(719, 274);
            this.txtTotalRetencoes.Name = "txtTotalRetencoes";
            this.txtTotalRetencoes.numero_casas_decimais_manual = 2;
            this.txtTotalRetencoes.Size = new System.Drawing.Size(130, 21);
            this.txtTotalRetencoes.TabIndex = 333;
            this.txtTotalRetencoes.Text = "0,00";
            this.txtTotalRetencoes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtTotalRetencoes, "Outras Retenções");
            this.txtTotalRetencoes.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorISSRetido
            // 
            this.txtValorISSRetido.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorISSRetido.casas_decimais_manual = false;
            this.txtValorISSRetido.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorISSRetido.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValorISSRetido.Location = new System.Drawing.Point(341, 42);
            this.txtValorISSRetido.Name = "txtValorISSRetido";
            this.txtValorISSRetido.numero_casas_decimais_manual = 2;
            this.txtValorISSRetido.Size = new System.Drawing.Size(87, 21);
            this.txtValorISSRetido.TabIndex = 339;
            this.txtValorISSRetido.Text = "0,00";
            this.txtValorISSRetido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorISSRetido, "Valor do ISS Retido");
            this.txtValorISSRetido.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbISSRetido
            // 
            this.cbISSRetido.BackColor = System.Drawing.Color.Gainsboro;
            this.cbISSRetido.DropDownHeight = 200;
            this.cbISSRetido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbISSRetido.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbISSRetido.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbISSRetido.FormattingEnabled = true;
            this.cbISSRetido.IntegralHeight = false;
            this.cbISSRetido.Items.AddRange(new object[] {
            "1 - Não Retido",
            "2 - Retido pelo Tomador",
            "3 - Retido pelo Intermediario"});
            this.cbISSRetido.Location = new System.Drawing.Point(177, 41);
            this.cbISSRetido.Name = "cbISSRetido";
            this.cbISSRetido.Size = new System.Drawing.Size(158, 21);
            this.cbISSRetido.TabIndex = 338;
            this.cbISSRetido.Tag = "";
            this.toolTip1.SetToolTip(this.cbISSRetido, "ISS Retido");
            this.cbISSRetido.SelectionChangeCommitted += new System.EventHandler(this.cbISSRetido_SelectionChangeCommitted_1);
            // 
            // txtBaseCalculo
            // 
            this.txtBaseCalculo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBaseCalculo.casas_decimais_manual = false;
            this.txtBaseCalculo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBaseCalculo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtBaseCalculo.Location = new System.Drawing.Point(453, 318);
            this.txtBaseCalculo.Name = "txtBaseCalculo";
            this.txtBaseCalculo.numero_casas_decimais_manual = 2;
            this.txtBaseCalculo.Size = new System.Drawing.Size(103, 21);
            this.txtBaseCalculo.TabIndex = 334;
            this.txtBaseCalculo.Text = "0,00";
            this.txtBaseCalculo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtBaseCalculo, "Base de Cálculo");
            this.txtBaseCalculo.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorLiquido
            // 
            this.txtValorLiquido.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorLiquido.casas_decimais_manual = false;
            this.txtValorLiquido.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorLiquido.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValorLiquido.Location = new System.Drawing.Point(567, 318);
            this.txtValorLiquido.Name = "txtValorLiquido";
            this.txtValorLiquido.numero_casas_decimais_manual = 2;
            this.txtValorLiquido.Size = new System.Drawing.Size(141, 21);
            this.txtValorLiquido.TabIndex = 335;
            this.txtValorLiquido.Text = "0,00";
            this.txtValorLiquido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValorLiquido, "Valor Líquido da Nota");
            this.txtValorLiquido.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtDescCondicionado
            // 
            this.txtDescCondicionado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescCondicionado.casas_decimais_manual = false;
            this.txtDescCondicionado.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescCondicionado.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtDescCondicionado.Location = new System.Drawing.Point(122, 318);
            this.txtDescCondicionado.Name = "txtDescCondicionado";
            this.txtDescCondicionado.numero_casas_decimais_manual = 2;
            this.txtDescCondicionado.Size = new System.Drawing.Size(98, 21);
            this.txtDescCondicionado.TabIndex = 332;
            this.txtDescCondicionado.Text = "0,00";
            this.txtDescCondicionado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtDescCondicionado, "Desconto Condicionado");
        }
    }
}
