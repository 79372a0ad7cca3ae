#pragma warning disable CA1416

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
	public partial class Nt_02_10 : Form_pai2
	{
		private void InitializeComponentPart2()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Nt_02_10));
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new global::System.Windows.Forms.DataGridViewCellStyle();
			label23.Size = new global::System.Drawing.Size(139, 13);
			label23.TabIndex = 290;
			label23.Text = "* Campos Obrigatórios";
			txtCMT.BorderStyle = BorderStyle.FixedSingle;
			txtCMT.Cor_padrao = SystemColors.Window;
			txtCMT.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtCMT.ForeColor = System.Drawing.Color.Navy;
			txtCMT.Location = new System.Drawing.Point(292, 133);
			txtCMT.MaxLength = 9;
			txtCMT.Name = "txtCMT";
			txtCMT.Size = new System.Drawing.Size(128, 20);
			txtCMT.TabIndex = 289;
			txtCMT.Tipo = TextBox_global.TipoValida.MiniInteiro;
			cbRestricao.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			cbRestricao.DropDownStyle = ComboBoxStyle.DropDownList;
			cbRestricao.FlatStyle = FlatStyle.Flat;
			cbRestricao.ForeColor = System.Drawing.Color.Navy;
			cbRestricao.FormattingEnabled = true;
			cbRestricao.Items.AddRange(new object[]
			{
				"0 - NÃO HÁ",
				"1 - ALIENAÇÃO FIDUCIÁRIA",
				"2 - ARRENDAMENTO MERCANTIL",
				"3 - RESERVA DE DOMÍNIO",
				"4 - PENHOR DE VEÍCULOS",
				"9 - OUTRAS"
			});
			cbRestricao.Location = new System.Drawing.Point(567, 283);
			cbRestricao.Name = "cbRestricao";
			cbRestricao.Size = new System.Drawing.Size(252, 21);
			cbRestricao.TabIndex = 261;
			cbTipoVeiculo.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			cbTipoVeiculo.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTipoVeiculo.FlatStyle = FlatStyle.Flat;
			cbTipoVeiculo.ForeColor = System.Drawing.Color.Navy;
			cbTipoVeiculo.FormattingEnabled = true;
			cbTipoVeiculo.Items.AddRange(new object[]
			{
				"06-AUTOMÓVEL",
				"14-CAMINHÃO",
				"13-CAMINHONETA",
				"24-CARGA / CAM",
				"02-CICLOMOTO",
				"22-ESP / ÔNIBUS",
				"07-MICROÔNIBUS",
				"23-MISTO / CAM",
				"04-MOTOCICLO",
				"03-MOTONETA",
				"08-ÔNIBUS",
				"10-REBOQUE",
				"05-TRICICLO",
				"17-C. TRATOR"
			});
			cbTipoVeiculo.Location = new System.Drawing.Point(292, 283);
			cbTipoVeiculo.Name = "cbTipoVeiculo";
			cbTipoVeiculo.Size = new System.Drawing.Size(252, 21);
			cbTipoVeiculo.TabIndex = 255;
			txtSerial.BorderStyle = BorderStyle.FixedSingle;
			txtSerial.Cor_padrao = SystemColors.Window;
			txtSerial.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtSerial.ForeColor = System.Drawing.Color.Navy;
			txtSerial.Location = new System.Drawing.Point(19, 284);
			txtSerial.MaxLength = 9;
			txtSerial.Name = "txtSerial";
			txtSerial.Size = new System.Drawing.Size(252, 20);
			txtSerial.TabIndex = 249;
			txtCapacidadeMaxima.BorderStyle = BorderStyle.FixedSingle;
			txtCapacidadeMaxima.Cor_padrao = SystemColors.Window;
			txtCapacidadeMaxima.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtCapacidadeMaxima.ForeColor = System.Drawing.Color.Navy;
			txtCapacidadeMaxima.Location = new System.Drawing.Point(567, 234);
			txtCapacidadeMaxima.MaxLength = 3;
			txtCapacidadeMaxima.Name = "txtCapacidadeMaxima";
			txtCapacidadeMaxima.Size = new System.Drawing.Size(99, 20);
			txtCapacidadeMaxima.TabIndex = 260;
			txtCapacidadeMaxima.Tipo = TextBox_global.TipoValida.MiniInteiro;
			txtAnoFabricacao.BorderStyle = BorderStyle.FixedSingle;
			txtAnoFabricacao.Cor_padrao = SystemColors.Window;
			txtAnoFabricacao.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtAnoFabricacao.ForeColor = System.Drawing.Color.Navy;
			txtAnoFabricacao.Location = new System.Drawing.Point(445, 234);
			txtAnoFabricacao.MaxLength = 4;
			txtAnoFabricacao.Name = "txtAnoFabricacao";
			txtAnoFabricacao.Size = new System.Drawing.Size(99, 20);
			txtAnoFabricacao.TabIndex = 254;
			txtAnoFabricacao.Tipo = TextBox_global.TipoValida.MiniInteiro;
			txtAnoModelo.BorderStyle = BorderStyle.FixedSingle;
			txtAnoModelo.Cor_padrao = SystemColors.Window;
			txtAnoModelo.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtAnoModelo.ForeColor = System.Drawing.Color.Navy;
			txtAnoModelo.Location = new System.Drawing.Point(292, 234);
			txtAnoModelo.MaxLength = 4;
			txtAnoModelo.Name = "txtAnoModelo";
			txtAnoModelo.Size = new System.Drawing.Size(99, 20);
			txtAnoModelo.TabIndex = 253;
			txtAnoModelo.Tipo = TextBox_global.TipoValida.MiniInteiro;
			txtPesoBruto.BorderStyle = BorderStyle.FixedSingle;
			txtPesoBruto.Casas_Decimais = TextBox_Monetario.NDecimais.Duas_casas;
			txtPesoBruto.casas_decimais_manual = false;
			txtPesoBruto.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
			txtPesoBruto.ForeColor = System.Drawing.Color.RoyalBlue;
			txtPesoBruto.Location = new System.Drawing.Point(160, 233);
			txtPesoBruto.MaxLength = 9;
			txtPesoBruto.Name = "txtPesoBruto";
			txtPesoBruto.numero_casas_decimais_manual = 2;
			txtPesoBruto.Size = new System.Drawing.Size(111, 21);
			txtPesoBruto.TabIndex = 248;
			txtPesoBruto.Text = "0";
			txtPesoBruto.TextAlign = HorizontalAlignment.Right;
			txtPesoLiquido.BorderStyle = BorderStyle.FixedSingle;
			txtPesoLiquido.Casas_Decimais = TextBox_Monetario.NDecimais.Duas_casas;
			txtPesoLiquido.casas_decimais_manual = false;
			txtPesoLiquido.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
			txtPesoLiquido.ForeColor = System.Drawing.Color.RoyalBlue;
			txtPesoLiquido.Location = new System.Drawing.Point(19, 233);
			txtPesoLiquido.MaxLength = 9;
			txtPesoLiquido.Name = "txtPesoLiquido";
			txtPesoLiquido.numero_casas_decimais_manual = 2;
			txtPesoLiquido.Size = new System.Drawing.Size(117, 21);
			txtPesoLiquido.TabIndex = 247;
			txtPesoLiquido.Text = "0";
			txtPesoLiquido.TextAlign = HorizontalAlignment.Right;
			txtDistanciaEixos.BorderStyle = BorderStyle.FixedSingle;
			txtDistanciaEixos.Cor_padrao = SystemColors.Window;
			txtDistanciaEixos.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtDistanciaEixos.ForeColor = System.Drawing.Color.Navy;
			txtDistanciaEixos.Location = new System.Drawing.Point(292, 182);
			txtDistanciaEixos.MaxLength = 4;
			txtDistanciaEixos.Name = "txtDistanciaEixos";
			txtDistanciaEixos.Size = new System.Drawing.Size(128, 20);
			txtDistanciaEixos.TabIndex = 288;
			txtDistanciaEixos.Tipo = TextBox_global.TipoValida.MiniInteiro;
			cbCondicaoVeiculo.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			cbCondicaoVeiculo.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCondicaoVeiculo.FlatStyle = FlatStyle.Flat;
			cbCondicaoVeiculo.ForeColor = System.Drawing.Color.Navy;
			cbCondicaoVeiculo.FormattingEnabled = true;
			cbCondicaoVeiculo.Items.AddRange(new object[]
			{
				"1-ACABADO",
				"2-INACABADO",
				"3-SEMI-ACABADO"
			});
			cbCondicaoVeiculo.Location = new System.Drawing.Point(567, 182);
			cbCondicaoVeiculo.Name = "cbCondicaoVeiculo";
			cbCondicaoVeiculo.Size = new System.Drawing.Size(252, 21);
			cbCondicaoVeiculo.TabIndex = 259;
			txtTipoPintura.BorderStyle = BorderStyle.FixedSingle;
			txtTipoPintura.Cor_padrao = SystemColors.Window;
			txtTipoPintura.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtTipoPintura.ForeColor = System.Drawing.Color.Navy;
			txtTipoPintura.Location = new System.Drawing.Point(447, 183);
			txtTipoPintura.MaxLength = 1;
			txtTipoPintura.Name = "txtTipoPintura";
			txtTipoPintura.Size = new System.Drawing.Size(99, 20);
			txtTipoPintura.TabIndex = 252;
			txtCilindradas.BorderStyle = BorderStyle.FixedSingle;
			txtCilindradas.Cor_padrao = SystemColors.Window;
			txtCilindradas.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtCilindradas.ForeColor = System.Drawing.Color.Navy;
			txtCilindradas.Location = new System.Drawing.Point(162, 183);
			txtCilindradas.MaxLength = 4;
			txtCilindradas.Name = "txtCilindradas";
			txtCilindradas.Size = new System.Drawing.Size(111, 20);
			txtCilindradas.TabIndex = 246;
			txtPotenciaMotor.BorderStyle = BorderStyle.FixedSingle;
			txtPotenciaMotor.Cor_padrao = SystemColors.Window;
			txtPotenciaMotor.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtPotenciaMotor.ForeColor = System.Drawing.Color.Navy;
			txtPotenciaMotor.Location = new System.Drawing.Point(19, 183);
			txtPotenciaMotor.MaxLength = 4;
			txtPotenciaMotor.Name = "txtPotenciaMotor";
			txtPotenciaMotor.Size = new System.Drawing.Size(135, 20);
			txtPotenciaMotor.TabIndex = 245;
			cbCorDenatran.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			cbCorDenatran.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCorDenatran.FlatStyle = FlatStyle.Flat;
			cbCorDenatran.ForeColor = System.Drawing.Color.Navy;
			cbCorDenatran.FormattingEnabled = true;
			cbCorDenatran.Items.AddRange(new object[]
			{
				"01-AMARELO",
				"02-AZUL",
				"03-BEGE",
				"04-BRANCA",
				"05-CINZA",
				"06-DOURADA",
				"07-GRENA",
				"08-LARANJA",
				"09-MARROM",
				"10-PRATA",
				"11-PRETA",
				"12-ROSA",
				"13-ROXA",
				"14-VERDE",
				"15-VERMELHA",
				"16-FANTASIA"
			});
			cbCorDenatran.Location = new System.Drawing.Point(567, 132);
			cbCorDenatran.Name = "cbCorDenatran";
			cbCorDenatran.Size = new System.Drawing.Size(252, 21);
			cbCorDenatran.TabIndex = 258;
			txtDescCorDenatram.BorderStyle = BorderStyle.FixedSingle;
			txtDescCorDenatram.CharacterCasing = CharacterCasing.Upper;
			txtDescCorDenatram.Cor_padrao = SystemColors.Window;
			txtDescCorDenatram.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtDescCorDenatram.ForeColor = System.Drawing.Color.Navy;
			txtDescCorDenatram.Location = new System.Drawing.Point(109, 133);
			txtDescCorDenatram.MaxLength = 40;
			txtDescCorDenatram.Name = "txtDescCorDenatram";
			txtDescCorDenatram.Size = new System.Drawing.Size(164, 20);
			txtDescCorDenatram.TabIndex = 244;
			txtCodCor.BorderStyle = BorderStyle.FixedSingle;
			txtCodCor.Cor_padrao = SystemColors.Window;
			txtCodCor.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtCodCor.ForeColor = System.Drawing.Color.Navy;
			txtCodCor.Location = new System.Drawing.Point(19, 133);
			txtCodCor.MaxLength = 4;
			txtCodCor.Name = "txtCodCor";
			txtCodCor.Size = new System.Drawing.Size(79, 20);
			txtCodCor.TabIndex = 243;
			cbEspecie.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			cbEspecie.DropDownStyle = ComboBoxStyle.DropDownList;
			cbEspecie.FlatStyle = FlatStyle.Flat;
			cbEspecie.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			cbEspecie.ForeColor = System.Drawing.Color.Navy;
			cbEspecie.FormattingEnabled = true;
			cbEspecie.Items.AddRange(new object[]
			{
				"1-PASSAGEIRO",
				"2-CARGA",
				"3-MISTO",
				"4-CORRIDA",
				"5-TRAÇÃO",
				"6-ESPECIAL"
			});
			cbEspecie.Location = new System.Drawing.Point(567, 31);
			cbEspecie.Name = "cbEspecie";
			cbEspecie.Size = new System.Drawing.Size(252, 21);
			cbEspecie.TabIndex = 256;
			cbTipoCombustivel.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			cbTipoCombustivel.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTipoCombustivel.FlatStyle = FlatStyle.Flat;
			cbTipoCombustivel.ForeColor = System.Drawing.Color.Navy;
			cbTipoCombustivel.FormattingEnabled = true;
			cbTipoCombustivel.Items.AddRange(new object[]
			{
				"01-ÁLCOOL",
				"02-GASOLINA",
				"03-DIESEL",
				"16-ÁLCOOL/GASOLINA",
				"17-GASOLINA/ÁLCOOL/GNV",
				"18-GASOLINA/ELÉTRICO"
			});
			cbTipoCombustivel.Location = new System.Drawing.Point(292, 31);
			cbTipoCombustivel.Name = "cbTipoCombustivel";
			cbTipoCombustivel.Size = new System.Drawing.Size(252, 21);
			cbTipoCombustivel.TabIndex = 250;
			cbTipoOperacao.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			cbTipoOperacao.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTipoOperacao.FlatStyle = FlatStyle.Flat;
			cbTipoOperacao.ForeColor = System.Drawing.Color.Navy;
			cbTipoOperacao.FormattingEnabled = true;
			cbTipoOperacao.Items.AddRange(new object[]
			{
				"1 – VENDA CONCESSIONÁRIA",
				"2 – FATURAMENTO PARA CONSUMIDOR FINAL",
				"3 – VENDA DIRETA PARA GRANDES CONSUMIDORES (frotista, governo,...)",
				"0 – OUTROS"
			});
			cbTipoOperacao.Location = new System.Drawing.Point(19, 31);
			cbTipoOperacao.Name = "cbTipoOperacao";
			cbTipoOperacao.Size = new System.Drawing.Size(252, 21);
			cbTipoOperacao.TabIndex = 241;
			label22.AutoSize = true;
			label22.BackColor = System.Drawing.Color.Transparent;
			label22.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label22.ForeColor = System.Drawing.Color.RoyalBlue;
			label22.Location = new System.Drawing.Point(567, 316);
			label22.Name = "label22";
			label22.Size = new System.Drawing.Size(136, 13);
			label22.TabIndex = 287;
			label22.Text = "Código Marca Modelo*";
			txtMarcaModelo.BorderStyle = BorderStyle.FixedSingle;
			txtMarcaModelo.Cor_padrao = SystemColors.Window;
			txtMarcaModelo.Font = new System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtMarcaModelo.ForeColor = System.Drawing.Color.Navy;
			txtMarcaModelo.Location = new System.Drawing.Point(567, 337);
			txtMarcaModelo.MaxLength = 6;
			txtMarcaModelo.Name = "txtMarcaModelo";
			txtMarcaModelo.Size = new System.Drawing.Size(136, 20);
			txtMarcaModelo.TabIndex = 286;
			txtMarcaModelo.Tipo = TextBox_global.TipoValida.MiniInteiro;
			label21.AutoSize = true;
			label21.BackColor = System.Drawing.Color.Transparent;
			label21.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label21.ForeColor = System.Drawing.Color.RoyalBlue;
			label21.Location = new System.Drawing.Point(567, 268);
			label21.Name = "label21";
			label21.Size = new System.Drawing.Size(67, 13);
			label21.TabIndex = 284;
			label21.Text = "Restrição*";
			label20.AutoSize = true;
			label20.BackColor = System.Drawing.Color.Transparent;
			label20.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label20.ForeColor = System.Drawing.Color.RoyalBlue;
			label20.Location = new System.Drawing.Point(567, 217);
			label20.Name = "label20";
			label20.Size = new System.Drawing.Size(194, 13);
			label20.TabIndex = 283;
			label20.Text = "Capacidade máxima de lotação*";
			label19.AutoSize = true;
			label19.BackColor = System.Drawing.Color.Transparent;
			label19.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label19.ForeColor = System.Drawing.Color.RoyalBlue;
			label19.Location = new System.Drawing.Point(567, 117);
			label19.Name = "label19";
			label19.Size = new System.Drawing.Size(101, 13);
			label19.TabIndex = 282;
			label19.Text = "Cor DENATRAN*";
			label18.AutoSize = true;
			label18.BackColor = System.Drawing.Color.Transparent;
			label18.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label18.ForeColor = System.Drawing.Color.RoyalBlue;
			label18.Location = new System.Drawing.Point(567, 167);
			label18.Name = "label18";
			label18.Size = new System.Drawing.Size(129, 13);
			label18.TabIndex = 281;
			label18.Text = "Condição do Veículo*";
			cbCondicaoVIN.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			cbCondicaoVIN.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCondicaoVIN.FlatStyle = FlatStyle.Flat;
			cbCondicaoVIN.ForeColor = System.Drawing.Color.Navy;
			cbCondicaoVIN.FormattingEnabled = true;
			cbCondicaoVIN.Items.AddRange(new object[]
			{
				"R-REMARCADO",
				"N-NORMAL"
			});
			cbCondicaoVIN.Location = new System.Drawing.Point(567, 84);
			cbCondicaoVIN.Name = "cbCondicaoVIN";
			cbCondicaoVIN.Size = new System.Drawing.Size(252, 21);
			cbCondicaoVIN.TabIndex = 257;
			label17.AutoSize = true;
			label17.BackColor = System.Drawing.Color.Transparent;
			label17.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label17.ForeColor = System.Drawing.Color.RoyalBlue;
			label17.Location = new System.Drawing.Point(567, 65);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(110, 13);
			label17.TabIndex = 280;
			label17.Text = "Condição do VIN*";
			label16.AutoSize = true;
			label16.BackColor = System.Drawing.Color.Transparent;
			label16.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label16.ForeColor = System.Drawing.Color.RoyalBlue;
			label16.Location = new System.Drawing.Point(567, 15);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(119, 13);
			label16.TabIndex = 279;
			label16.Text = "Espécie de Veículo*";
			label15.AutoSize = true;
			label15.BackColor = System.Drawing.Color.Transparent;
			label15.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label15.ForeColor = System.Drawing.Color.RoyalBlue;
			label15.Location = new System.Drawing.Point(292, 268);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(100, 13);
			label15.TabIndex = 278;
			label15.Text = "Tipo de Veículo*";
			label14.AutoSize = true;
			label14.BackColor = System.Drawing.Color.Transparent;
			label14.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label14.ForeColor = System.Drawing.Color.RoyalBlue;
			label14.Location = new System.Drawing.Point(450, 167);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(100, 13);
			label14.TabIndex = 277;
			label14.Text = "Tipo de Pintura*";
			label13.AutoSize = true;
			label13.BackColor = System.Drawing.Color.Transparent;
			label13.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label13.ForeColor = System.Drawing.Color.RoyalBlue;
			label13.Location = new System.Drawing.Point(441, 217);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(100, 13);
			label13.TabIndex = 276;
			label13.Text = "Ano Fabricação*";
			label12.AutoSize = true;
			label12.BackColor = System.Drawing.Color.Transparent;
			label12.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label12.ForeColor = System.Drawing.Color.RoyalBlue;
			label12.Location = new System.Drawing.Point(292, 217);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(144, 13);
			label12.TabIndex = 275;
			label12.Text = "Ano Modelo Fabricação*";
			label11.AutoSize = true;
			label11.BackColor = System.Drawing.Color.Transparent;
			label11.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label11.ForeColor = System.Drawing.Color.RoyalBlue;
			label11.Location = new System.Drawing.Point(292, 167);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(155, 13);
			label11.TabIndex = 274;
			label11.Text = "Distância entre Eixos(m)*";
			label10.AutoSize = true;
			label10.BackColor = System.Drawing.Color.Transparent;
			label10.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label10.ForeColor = System.Drawing.Color.RoyalBlue;
			label10.Location = new System.Drawing.Point(292, 117);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(203, 13);
			label10.TabIndex = 273;
			label10.Text = "Capacidade Máxima de Tração(t)*";
			label9.AutoSize = true;
			label9.BackColor = System.Drawing.Color.Transparent;
			label9.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label9.ForeColor = System.Drawing.Color.RoyalBlue;
			label9.Location = new System.Drawing.Point(292, 65);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(113, 13);
			label9.TabIndex = 272;
			label9.Text = "Número do Motor*";
			txtNumeroMotor.BorderStyle = BorderStyle.FixedSingle;
			txtNumeroMotor.Cor_padrao = SystemColors.Window;
			txtNumeroMotor.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNumeroMotor.ForeColor = System.Drawing.Color.Navy;
			txtNumeroMotor.Location = new System.Drawing.Point(292, 84);
			txtNumeroMotor.MaxLength = 21;
			txtNumeroMotor.Name = "txtNumeroMotor";
			txtNumeroMotor.Size = new System.Drawing.Size(252, 21);
			txtNumeroMotor.TabIndex = 251;
			label8.AutoSize = true;
			label8.BackColor = System.Drawing.Color.Transparent;
			label8.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label8.ForeColor = System.Drawing.Color.RoyalBlue;
			label8.Location = new System.Drawing.Point(19, 268);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(89, 13);
			label8.TabIndex = 271;
			label8.Text = "Serial (série)*";
			label7.AutoSize = true;
			label7.BackColor = System.Drawing.Color.Transparent;
			label7.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label7.ForeColor = System.Drawing.Color.RoyalBlue;
			label7.Location = new System.Drawing.Point(292, 15);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(131, 13);
			label7.TabIndex = 270;
			label7.Text = "Tipo de Combustível*";
			label6.AutoSize = true;
			label6.BackColor = System.Drawing.Color.Transparent;
			label6.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label6.ForeColor = System.Drawing.Color.RoyalBlue;
			label6.Location = new System.Drawing.Point(157, 217);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(90, 13);
			label6.TabIndex = 269;
			label6.Text = "Peso Bruto(t)*";
			label5.AutoSize = true;
			label5.BackColor = System.Drawing.Color.Transparent;
			label5.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label5.ForeColor = System.Drawing.Color.RoyalBlue;
			label5.Location = new System.Drawing.Point(19, 217);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(99, 13);
			label5.TabIndex = 268;
			label5.Text = "Peso Líquido(t)*";
			label4.AutoSize = true;
			label4.BackColor = System.Drawing.Color.Transparent;
			label4.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label4.ForeColor = System.Drawing.Color.RoyalBlue;
			label4.Location = new System.Drawing.Point(157, 167);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(106, 13);
			label4.TabIndex = 267;
			label4.Text = "Cilindradas cm3*";
			label3.AutoSize = true;
			label3.BackColor = System.Drawing.Color.Transparent;
			label3.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label3.ForeColor = System.Drawing.Color.RoyalBlue;
			label3.Location = new System.Drawing.Point(109, 117);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(71, 13);
			label3.TabIndex = 266;
			label3.Text = "Desc. Cor*";
			label2.AutoSize = true;
			label2.BackColor = System.Drawing.Color.Transparent;
			label2.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label2.ForeColor = System.Drawing.Color.RoyalBlue;
			label2.Location = new System.Drawing.Point(19, 167);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(129, 13);
			label2.TabIndex = 265;
			label2.Text = "Potência Motor (CV)*";
			label1.AutoSize = true;
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label1.ForeColor = System.Drawing.Color.RoyalBlue;
			label1.Location = new System.Drawing.Point(19, 117);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(62, 13);
			label1.TabIndex = 264;
			label1.Text = "Cód Cor*";
			Chassi.AutoSize = true;
			Chassi.BackColor = System.Drawing.Color.Transparent;
			Chassi.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			Chassi.ForeColor = System.Drawing.Color.RoyalBlue;
			Chassi.Location = new System.Drawing.Point(19, 65);
			Chassi.Name = "Chassi";
			Chassi.Size = new System.Drawing.Size(114, 13);
			Chassi.TabIndex = 263;
			Chassi.Text = "Chassi do Veículo*";
			label_X.AutoSize = true;
			label_X.BackColor = System.Drawing.Color.Transparent;
			label_X.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			label_X.ForeColor = System.Drawing.Color.RoyalBlue;
			label_X.Location = new System.Drawing.Point(19, 15);
			label_X.Name = "label_X";
			label_X.Size = new System.Drawing.Size(115, 13);
			label_X.TabIndex = 262;
			label_X.Text = "Tipo da Operação*";
			txtChassi.BorderStyle = BorderStyle.FixedSingle;
			txtChassi.Cor_padrao = SystemColors.Window;
			txtChassi.Font = new System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			txtChassi.ForeColor = System.Drawing.Color.Navy;
			txtChassi.Location = new System.Drawing.Point(19, 84);
			txtChassi.MaxLength = 17;
			txtChassi.Name = "txtChassi";
			txtChassi.Size = new System.Drawing.Size(252, 21);
			txtChassi.TabIndex = 242;
			tabVeicTransporte.BackColor = System.Drawing.Color.White;
			tabVeicTransporte.Controls.Add(gbLacres);
			tabVeicTransporte.Controls.Add(gpReboques);
			tabVeicTransporte.Controls.Add(gbVolumes);
			tabVeicTransporte.Controls.Add(gbVeicTransp);
			tabVeicTransporte.ImageIndex = 1;
			tabVeicTransporte.Location = new System.Drawing.Point(4, 26);
			tabVeicTransporte.Name = "tabVeicTransporte";
			tabVeicTransporte.Size = new System.Drawing.Size(843, 519);
			tabVeicTransporte.TabIndex = 3;
			tabVeicTransporte.Text = "Veículo Transporte";
			tabVeicTransporte.Paint += new PaintEventHandler(tabPage_Paint);
			gbLacres.BackgroundColor = System.Drawing.Color.White;
			gbLacres.BackgroundGradientColor = System.Drawing.Color.White;
			gbLacres.BackgroundGradientMode = GroupBoxCustom.GroupBoxGradientMode.Vertical;
			gbLacres.BorderColor = System.Drawing.Color.Black;
			gbLacres.BorderThickness = 1f;
			gbLacres.Controls.Add(gridLacres);
			gbLacres.Controls.Add(btnAddLacre);
			gbLacres.CustomGroupBoxColor = System.Drawing.Color.White;
			gbLacres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			gbLacres.GroupImage = null;
			gbLacres.GroupTitle = "Lacres";
			gbLacres.Location = new System.Drawing.Point(639, 183);
			gbLacres.Name = "gbLacres";
			gbLacres.Padding = new System.Windows.Forms.Padding(23, 20, 23, 20);
			gbLacres.PaintGroupBox = false;
			gbLacres.RoundCorners = 10;
			gbLacres.ShadowColor = System.Drawing.Color.DarkGray;
			gbLacres.ShadowControl = false;
			gbLacres.ShadowThickness = 3;
			gbLacres.Size = new System.Drawing.Size(195, 163);
			gbLacres.TabIndex = 250;
			gridLacres.AllowUserToAddRows = false;
			gridLacres.AllowUserToDeleteRows = false;
			gridLacres.AlternateRowColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.AliceBlue;
			gridLacres.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			gridLacres.AutoGenerateColumns = false;
			gridLacres.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			gridLacres.BackgroundColor = System.Drawing.Color.White;
			gridLacres.BorderStyle = BorderStyle.None;
			gridLacres.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
			gridLacres.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
			gridLacres.ColumnHeaderForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.DeepSkyBlue;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 6.75f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			gridLacres.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			gridLacres.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			gridLacres.Columns.AddRange(new DataGridViewColumn[]
			{
				dataGridViewImageColumn4,
				itemDataGridViewTextBoxColumn3,
				nLacreDataGridViewTextBoxColumn
			});
			gridLacres.colunas_decimais = null;
			gridLacres.colunas_numerico = null;
			gridLacres.DataSource = bsLacres;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 6.75f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Navy;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			gridLacres.DefaultCellStyle = dataGridViewCellStyle3;
			gridLacres.EnableHeadersVisualStyles = false;
			gridLacres.GridColor = System.Drawing.Color.DodgerBlue;
			gridLacres.Location = new System.Drawing.Point(11, 32);
			gridLacres.Name = "gridLacres";
			gridLacres.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
			gridLacres.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.DeepSkyBlue;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			gridLacres.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			gridLacres.RowHeadersWidth = 23;
			gridLacres.Size = new System.Drawing.Size(179, 120);
			gridLacres.TabIndex = 246;
			gridLacres.texto_maiusculo = true;
			gridLacres.CellClick += new DataGridViewCellEventHandler(gridLacres_CellClick);
			gridLacres.DataError += new DataGridViewDataErrorEventHandler(gridCloneValores_DataError);
			dataGridViewImageColumn4.FillWeight = 20f;
			dataGridViewImageColumn4.HeaderText = "";
			dataGridViewImageColumn4.Image = (System.Drawing.Image)resources.GetObject("dataGridViewImageColumn4.Image");
			dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
			dataGridViewImageColumn4.Resizable = DataGridViewTriState.True;
			dataGridViewImageColumn4.SortMode = DataGridViewColumnSortMode.Automatic;
			itemDataGridViewTextBoxColumn3.DataPropertyName = "item";
			itemDataGridViewTextBoxColumn3.HeaderText = "item";
			itemDataGridViewTextBoxColumn3.Name = "itemDataGridViewTextBoxColumn3";
			itemDataGridViewTextBoxColumn3.Visible = false;
			nLacreDataGridViewTextBoxColumn.DataPropertyName = "nLacre";
			nLacreDataGridViewTextBoxColumn.HeaderText = "Lacre";
			nLacreDataGridViewTextBoxColumn.MaxInputLength = 60;
			nLacreDataGridViewTextBoxColumn.Name = "nLacreDataGridViewTextBoxColumn";
			bsLacres.DataSource = dsManual;
			bsLacres.DataMember = "dtLacre";
			btnAddLacre.AdjustImageLocation = new System.Drawing.Point(0, 0);
			btnAddLacre.BackColor = System.Drawing.Color.Transparent;
			btnAddLacre.Enabled = false;
			btnAddLacre.Font = new System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			btnAddLacre.ForeColor = System.Drawing.Color.Navy;
			btnAddLacre.Image = (System.Drawing.Image)resources.GetObject("btnAddLacre.Image");
			btnAddLacre.ImageAlign = ContentAlignment.MiddleLeft;
			btnAddLacre.Location = new System.Drawing.Point(76, 11);
			btnAddLacre.Name = "btnAddLacre";
			btnAddLacre.PressedButton = false;
			btnAddLacre.Size = new System.Drawing.Size(114, 18);
			btnAddLacre.TabIndex = 245;
			btnAddLacre.Text = "Adicionar";
			btnAddLacre.TextAlign = ContentAlignment.MiddleCenter;
			btnAddLacre.Click += new EventHandler(btnAddLacre_Click);
			gpReboques.BackgroundColor = System.Drawing.Color.White;
			gpReboques.BackgroundGradientColor = System.Drawing.Color.White;
			gpReboques.BackgroundGradientMode = GroupBoxCustom.GroupBoxGradientMode.Vertical;
			gpReboques.BorderColor = System.Drawing.Color.Black;
			gpReboques.BorderThickness = 1f;
			gpReboques.Controls.Add(btnAddReboque);
			gpReboques.Controls.Add(gridReboques);
			gpReboques.CustomGroupBoxColor = System.Drawing.Color.White;
			gpReboques.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			gpReboques.GroupImage = null;
			gpReboques.GroupTitle = "Reboques";
			gpReboques.Location = new System.Drawing.Point(362, 3);
			gpReboques.Name = "gpReboques";
			gpReboques.Padding = new System.Windows.Forms.Padding(23, 20, 23, 20);
			gpReboques.PaintGroupBox = false;
			gpReboques.RoundCorners = 10;
			gpReboques.ShadowColor = System.Drawing.Color.DarkGray;
			gpReboques.ShadowControl = false;
			gpReboques.ShadowThickness = 3;
			gpReboques.Size = new System.Drawing.Size(472, 174);
			gpReboques.TabIndex = 249;
			btnAddReboque.AdjustImageLocation = new System.Drawing.Point(0, 0);
			btnAddReboque.BackColor = System.Drawing.Color.Transparent;
			btnAddReboque.Font = new System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			btnAddReboque.ForeColor = System.Drawing.Color.Navy;
			btnAddReboque.Image = (System.Drawing.Image)resources.GetObject("btnAddReboque.Image");
			btnAddReboque.ImageAlign = ContentAlignment.MiddleLeft;
			btnAddReboque.Location = new System.Drawing.Point(353, 12);
			btnAddReboque.Name = "btnAddReboque";
			btnAddReboque.PressedButton = false;
			btnAddReboque.Size = new System.Drawing.Size(114, 18);
			btnAddReboque.TabIndex = 246;
			btnAddReboque.Text = "Adicionar";
			btnAddReboque.TextAlign = ContentAlignment.MiddleCenter;
			btnAddReboque.Click += new EventHandler(btnAddReboque_Click);
			gridReboques.AllowUserToAddRows = false;
			gridReboques.AllowUserToDeleteRows = false;
			gridReboques.AlternateRowColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
			gridReboques.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
			gridReboques.AutoGenerateColumns = false;
			gridReboques.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			gridReboques.BackgroundColor = System.Drawing.Color.White;
			gridReboques.BorderStyle = BorderStyle.None;
			gridReboques.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
			gridReboques.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
			gridReboques.ColumnHeaderForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.DeepSkyBlue;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 6.75f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
			gridReboques.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
			gridReboques.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			gridReboques.Columns.AddRange(new DataGridViewColumn[]
			{
				dataGridViewImageColumn2,
				itemDataGridViewTextBoxColumn1,
				placaDataGridViewTextBoxColumn1,
				uFDataGridViewTextBoxColumn1,
				rNTCDataGridViewTextBoxColumn1,
				vagaoDataGridViewTextBoxColumn,
				balsaDataGridViewTextBoxColumn
			});
			gridReboques.colunas_decimais = null;
			gridReboques.colunas_numerico = null;
			gridReboques.DataSource = bsReboque;
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 6.75f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Navy;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
			gridReboques.DefaultCellStyle = dataGridViewCellStyle7;
			gridReboques.EnableHeadersVisualStyles = false;
			gridReboques.GridColor = System.Drawing.Color.DodgerBlue;
			gridReboques.Location = new System.Drawing.Point(4, 32);
			gridReboques.Name = "gridReboques";
			gridReboques.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
			gridReboques.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.DeepSkyBlue;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
			dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
			gridReboques.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
			gridReboques.RowHeadersWidth = 23;
			gridReboques.Size = new System.Drawing.Size(463, 135);
			gridReboques.TabIndex = 245;
			gridReboques.texto_maiusculo = true;
			gridReboques.CellClick += new DataGridViewCellEventHandler(gridReboques_CellClick);
			gridReboques.DataError += new DataGridViewDataErrorEventHandler(gridCloneValores_DataError);
			dataGridViewImageColumn2.FillWeight = 23f;
			dataGridViewImageColumn2.HeaderText = "";
			dataGridViewImageColumn2.Image = (System.Drawing.Image)resources.GetObject("dataGridViewImageColumn2.Image");
			dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
			dataGridViewImageColumn2.Resizable = DataGridViewTriState.True;
			dataGridViewImageColumn2.SortMode = DataGridViewColumnSortMode.Automatic;
			itemDataGridViewTextBoxColumn1.DataPropertyName = "item";
			itemDataGridViewTextBoxColumn1.HeaderText = "item";
			itemDataGridViewTextBoxColumn1.Name = "itemDataGridViewTextBoxColumn1";
			itemDataGridViewTextBoxColumn1.Visible = false;
			placaDataGridViewTextBoxColumn1.DataPropertyName = "placa";
			placaDataGridViewTextBoxColumn1.HeaderText = "Placa";
			placaDataGridViewTextBoxColumn1.MaxInputLength = 7;
			placaDataGridViewTextBoxColumn1.Name = "placaDataGridViewTextBoxColumn1";
			uFDataGridViewTextBoxColumn1.DataPropertyName = "UF";
			uFDataGridViewTextBoxColumn1.FlatStyle = FlatStyle.Flat;
			uFDataGridViewTextBoxColumn1.HeaderText = "UF";
			uFDataGridViewTextBoxColumn1.Items.AddRange(new object[]
			{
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
				"TO",
				"EX"
			});
			uFDataGridViewTextBoxColumn1.Name = "uFDataGridViewTextBoxColumn1";
			uFDataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.True;
			uFDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
			rNTCDataGridViewTextBoxColumn1.DataPropertyName = "RNTC";
			rNTCDataGridViewTextBoxColumn1.HeaderText = "RNTC";
			rNTCDataGridViewTextBoxColumn1.MaxInputLength = 20;
			rNTCDataGridViewTextBoxColumn1.Name = "rNTCDataGridViewTextBoxColumn1";
			vagaoDataGridViewTextBoxColumn.DataPropertyName = "vagao";
			vagaoDataGridViewTextBoxColumn.HeaderText = "Vagão";
			vagaoDataGridViewTextBoxColumn.MaxInputLength = 20;
			vagaoDataGridViewTextBoxColumn.Name = "vagaoDataGridViewTextBoxColumn";
			balsaDataGridViewTextBoxColumn.DataPropertyName = "balsa";
			balsaDataGridViewTextBoxColumn.HeaderText = "Balsa";
			balsaDataGridViewTextBoxColumn.MaxInputLength = 20;
			balsaDataGridViewTextBoxColumn.Name = "balsaDataGridViewTextBoxColumn";
			bsReboque.DataSource = dsManual;
			bsReboque.DataMember = "dtReboqueTransp";
			gbVolumes.BackgroundColor = System.Drawing.Color.White;
			gbVolumes.BackgroundGradientColor = System.Drawing.Color.White;
			gbVolumes.BackgroundGradientMode = GroupBoxCustom.GroupBoxGradientMode.Vertical;
			gbVolumes.BorderColor = System.Drawing.Color.Black;
			gbVolumes.BorderThickness = 1f;
			gbVolumes.Controls.Add(gridVolumes);
			gbVolumes.Controls.Add(btnAddVolume);
			gbVolumes.CustomGroupBoxColor = System.Drawing.Color.White;
			gbVolumes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			gbVolumes.GroupImage = null;
			gbVolumes.GroupTitle = "Volumes";
			gbVolumes.Location = new System.Drawing.Point(4, 183);
			gbVolumes.Name = "gbVolumes";
			gbVolumes.Padding = new System.Windows.Forms.Padding(23, 20, 23, 20);
			gbVolumes.PaintGroupBox = false;
			gbVolumes.RoundCorners = 10;
			gbVolumes.ShadowColor = System.Drawing.Color.DarkGray;
			gbVolumes.ShadowControl = false;
			gbVolumes.ShadowThickness = 3;
			gbVolumes.Size = new System.Drawing.Size(629, 163);
			gbVolumes.TabIndex = 248;
			gridVolumes.AllowUserToAddRows = false;
			gridVolumes.AllowUserToDeleteRows = false;
			gridVolumes.AlternateRowColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.AliceBlue;
			gridVolumes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
			gridVolumes.AutoGenerateColumns = false;
			gridVolumes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			gridVolumes.BackgroundColor = System.Drawing.Color.White;
			gridVolumes.BorderStyle = BorderStyle.None;
			gridVolumes.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
			gridVolumes.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
			gridVolumes.ColumnHeaderForeColor = System.Drawing.Color.White;
		}
	}
}
