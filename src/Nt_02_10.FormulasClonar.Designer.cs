namespace nota
{
    partial class Nt_02_10
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nt_02_10));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            btnAddUF.Size = new System.Drawing.Size(114, 18);
            btnAddUF.TabIndex = 270;
            btnAddUF.Text = "Adicionar";
            btnAddUF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnAddUF.Click += btnAddUF_Click;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.BackColor = System.Drawing.Color.Transparent;
            label30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label30.ForeColor = System.Drawing.Color.RoyalBlue;
            label30.Location = new System.Drawing.Point(553, 31);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(51, 13);
            label30.TabIndex = 271;
            label30.Text = "Estado";
            // 
            // cbRegimeTribSoma
            // 
            cbRegimeTribSoma.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cbRegimeTribSoma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRegimeTribSoma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbRegimeTribSoma.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbRegimeTribSoma.ForeColor = System.Drawing.Color.Navy;
            cbRegimeTribSoma.FormattingEnabled = true;
            cbRegimeTribSoma.Items.AddRange(new object[] { "0-Todos", "1-Simples Nacional", "2-Simples Nacional – excesso de sublimite de receita bruta", "3-Lucro Presumido/Real" });
            cbRegimeTribSoma.Location = new System.Drawing.Point(562, 14);
            cbRegimeTribSoma.Name = "cbRegimeTribSoma";
            cbRegimeTribSoma.Size = new System.Drawing.Size(252, 21);
            cbRegimeTribSoma.TabIndex = 276;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.BackColor = System.Drawing.Color.Transparent;
            label32.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label32.ForeColor = System.Drawing.Color.RoyalBlue;
            label32.Location = new System.Drawing.Point(428, 17);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(128, 13);
            label32.TabIndex = 275;
            label32.Text = "Regime Tributário:";
            // 
            // txtNomeSomatoria
            // 
            txtNomeSomatoria.AutoCompleteCustomSource.AddRange(new string[] { "1000", "1100", "1101", "1102", "1111", "1113", "1116", "1117", "1118", "1120", "1121", "1122", "1124", "1125", "1126", "1150", "1151", "1152", "1153", "1154", "1200", "1201", "1202", "1203", "1204", "1205", "1206", "1207", "1208", "1209", "1250", "1251", "1252", "1253", "1254", "1255", "1256", "1257", "1300", "1301", "1302", "1303", "1304", "1305", "1306", "1350", "1351", "1352", "1353", "1354", "1355", "1356", "1360", "1400", "1401", "1403", "1406", "1407", "1408", "1409", "1410", "1411", "1414", "1415", "1450", "1451", "1452", "1500", "1501", "1503", "1504", "1505", "1506", "1550", "1551", "1552", "1553", "1554", "1555", "1556", "1557", "1600", "1601", "1602", "1603", "1604", "1605", "1650", "1651", "1652", "1653", "1658", "1659", "1660", "1661", "1662", "1663", "1664", "1900", "1901", "1902", "1903", "1904", "1905", "1906", "1907", "1908", "1909", "1910", "1911", "1912", "1913", "1914", "1915", "1916", "1917", "1918", "1919", "1920", "1921", "1922", "1923", "1924", "1925", "1926", "1931", "1932", "1933", "1949", "2000", "2100", "2101", "2102", "2105", "2111", "2113", "2116", "2117", "2118", "2120", "2121", "2122", "2123", "2124", "2125", "2126", "2150", "2151", "2154", "2200", "2201", "2202", "2203", "2204", "2206", "2207", "2208", "2209", "2250", "2251", "2252", "2253", "2254", "2255", "2256", "2257", "2300", "2301", "2302", "2303", "2304", "2305", "2306", "2350", "2351", "2352", "2353", "2354", "2355", "2356", "2400", "2401", "2403", "2406", "2407", "2408", "2409", "2410", "2411", "2414", "2415", "2500", "2501", "2503", "2504", "2505", "2506", "2550", "2551", "2552", "2553", "2554", "2555", "2556", "2557", "2600", "2603", "2650", "2651", "2652", "2653", "2658", "2659", "2660", "2661", "2662", "2663", "2664", "2900", "2901", "2902", "2903", "2904", "2905", "2906", "2907", "2908", "2909", "2910", "2911", "2912", "2913", "2914", "2915", "2916", "2917", "2918", "2919", "2920", "2921", "2922", "2923", "2924", "2925", "2931", "2932", "2933", "2949", "3000", "3100", "3101", "3102", "3126", "3127", "3200", "3201", "3202", "3205", "3206", "3207", "3211", "3250", "3251", "3300", "3301", "3350", "3351", "3352", "3353", "3354", "3355", "3356", "3500", "3503", "3550", "3551", "3553", "3556", "3650", "3651", "3652", "3653", "3900", "3930", "3949", "5000", "5100", "5101", "5102", "5103", "5104", "5105", "5106", "5109", "5110", "5111", "5112", "5113", "5114", "5115", "5116", "5117", "5118", "5119", "5120", "5122", "5123", "5124", "5125", "5150", "5151", "5152", "5153", "5155", "5156", "5200", "5201", "5202", "5205", "5206", "5207", "5208", "5209", "5210", "5250", "5251", "5252", "5253", "5254", "5255", "5256", "5257", "5258", "5300", "5301", "5302", "5303", "5304", "5305", "5306", "5307", "5350", "5351", "5352", "5353", "5354", "5355", "5356", "5357", "5359", "5360", "5400", "5401", "5402", "5403", "5405", "5408", "5409", "5410", "5411", "5412", "5413", "5414", "5415", "5450", "5451", "5500", "5501", "5502", "5503", "5504", "5505", "5550", "5551", "5552", "5553", "5554", "5555", "5556", "5557", "5600", "5601", "5602", "5603", "5605", "5606", "5650", "5651", "5652", "5653", "5654", "5655", "5656", "5657", "5658", "5659", "5660", "5661", "5662", "5663", "5664", "5665", "5666", "5900", "5901", "5902", "5903", "5904", "5905", "5906", "5907", "5908", "5909", "5910", "5911", "5912", "5913", "5914", "5915", "5916", "5917", "5918", "5919", "5920", "5921", "5922", "5923", "5924", "5925", "5926", "5927", "5928", "5929", "5931", "5932", "5933", "5949", "6000", "6100", "6101", "6102", "6103", "6104", "6105", "6106", "6107", "6108", "6109", "6110", "6111", "6112", "6113", "6114", "6115", "6116", "6117", "6118", "6119", "6120", "6122", "6123", "6124", "6125", "6150", "6151", "6152", "6153", "6155", "6156", "6200", "6201", "6202", "6205", "6206", "6207", "6208", "6209", "6210", "6250", "6251", "6252", "6253", "6254", "6255", "6256", "6257", "6258", "6300", "6301", "6302", "6303", "6304", "6305", "6306", "6307", "6350", "6351", "6352", "6353", "6354", "6355", "6356", "6357", "6359", "6360", "6400", "6401", "6402", "6403", "6404", "6408", "6409", "6410", "6411", "6412", "6413", "6414", "6415", "6500", "6501", "6502", "6503", "6504", "6505", "6550", "6551", "6552", "6553", "6554", "6555", "6556", "6557", "6600", "6603", "6650", "6651", "6652", "6653", "6654", "6655", "6656", "6657", "6658", "6659", "6660", "6661", "6662", "6663", "6664", "6665", "6666", "6900", "6901", "6902", "6903", "6904", "6905", "6906", "6907", "6908", "6909", "6910", "6911", "6912", "6913", "6914", "6915", "6916", "6917", "6918", "6919", "6920", "6921", "6922", "6923", "6924", "6925", "6929", "6931", "6932", "6933", "6949", "7000", "7100", "7101", "7102", "7105", "7106", "7127", "7200", "7201", "7202", "7205", "7206", "7207", "7210", "7211", "7250", "7251", "7300", "7301", "7350", "7358", "7500", "7501", "7550", "7551", "7553", "7556", "7650", "7651", "7654", "7900", "7930", "7933", "7949" });
            txtNomeSomatoria.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtNomeSomatoria.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtNomeSomatoria.BackColor = System.Drawing.SystemColors.Window;
            txtNomeSomatoria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtNomeSomatoria.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtNomeSomatoria.Cor_padrao = System.Drawing.SystemColors.Window;
            txtNomeSomatoria.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtNomeSomatoria.ForeColor = System.Drawing.Color.Navy;
            txtNomeSomatoria.Location = new System.Drawing.Point(164, 12);
            txtNomeSomatoria.MaxLength = 15;
            txtNomeSomatoria.Name = "txtNomeSomatoria";
            txtNomeSomatoria.Size = new System.Drawing.Size(259, 21);
            txtNomeSomatoria.TabIndex = 273;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.BackColor = System.Drawing.Color.Transparent;
            label31.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label31.ForeColor = System.Drawing.Color.RoyalBlue;
            label31.Location = new System.Drawing.Point(20, 14);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(139, 13);
            label31.TabIndex = 274;
            label31.Text = "Nome da Somatória:";
            // 
            // tabFormulas
            // 
            tabFormulas.BackColor = System.Drawing.Color.White;
            tabFormulas.Controls.Add(groupBoxCustom4);
            tabFormulas.Controls.Add(gbCondicoesFormula);
            tabFormulas.Controls.Add(groupBoxCustom3);
            tabFormulas.ForeColor = System.Drawing.Color.Red;
            tabFormulas.ImageIndex = 3;
            tabFormulas.Location = new System.Drawing.Point(4, 26);
            tabFormulas.Name = "tabFormulas";
            tabFormulas.Padding = new System.Windows.Forms.Padding(3);
            tabFormulas.Size = new System.Drawing.Size(843, 519);
            tabFormulas.TabIndex = 6;
            tabFormulas.Text = "Fórmulas";
            // 
            // groupBoxCustom4
            // 
            groupBoxCustom4.BackgroundColor = System.Drawing.Color.White;
            groupBoxCustom4.BackgroundGradientColor = System.Drawing.Color.White;
            groupBoxCustom4.BackgroundGradientMode = Meus_Controles.GroupBoxCustom.GroupBoxGradientMode.Vertical;
            groupBoxCustom4.BorderColor = System.Drawing.Color.DodgerBlue;
            groupBoxCustom4.BorderThickness = 1F;
            groupBoxCustom4.Controls.Add(label28);
            groupBoxCustom4.Controls.Add(txtFormula);
            groupBoxCustom4.Controls.Add(lblCalculo);
            groupBoxCustom4.Controls.Add(label27);
            groupBoxCustom4.Controls.Add(txtNomeFormula);
            groupBoxCustom4.Controls.Add(btnLimpar);
            groupBoxCustom4.Controls.Add(btnParenteses);
            groupBoxCustom4.Controls.Add(cbFoperador);
            groupBoxCustom4.CustomGroupBoxColor = System.Drawing.Color.White;
            groupBoxCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            groupBoxCustom4.GroupImage = null;
            groupBoxCustom4.GroupTitle = "Descrição da Fórmula";
            groupBoxCustom4.Location = new System.Drawing.Point(187, 6);
            groupBoxCustom4.Name = "groupBoxCustom4";
            groupBoxCustom4.Padding = new System.Windows.Forms.Padding(23, 20, 23, 20);
            groupBoxCustom4.PaintGroupBox = false;
            groupBoxCustom4.RoundCorners = 10;
            groupBoxCustom4.ShadowColor = System.Drawing.Color.DarkGray;
            groupBoxCustom4.ShadowControl = false;
            groupBoxCustom4.ShadowThickness = 3;
            groupBoxCustom4.Size = new System.Drawing.Size(631, 230);
            groupBoxCustom4.TabIndex = 489;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.BackColor = System.Drawing.Color.Transparent;
            label28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label28.ForeColor = System.Drawing.Color.RoyalBlue;
            label28.Location = new System.Drawing.Point(26, 37);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(108, 13);
            label28.TabIndex = 485;
            label28.Text = "Nome da Fórmula";
            // 
            // txtFormula
            // 
            txtFormula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtFormula.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            txtFormula.ForeColor = System.Drawing.Color.Red;
            txtFormula.Location = new System.Drawing.Point(14, 83);
            txtFormula.Multiline = true;
            txtFormula.Name = "txtFormula";
            txtFormula.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtFormula.Size = new System.Drawing.Size(605, 110);
            txtFormula.TabIndex = 267;
            txtFormula.TextChanged += txtFormula_TextChanged;
            // 
            // lblCalculo
            // 
            lblCalculo.AutoSize = true;
            lblCalculo.BackColor = System.Drawing.Color.Transparent;
            lblCalculo.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCalculo.ForeColor = System.Drawing.Color.Red;
            lblCalculo.Location = new System.Drawing.Point(11, 202);
            lblCalculo.Name = "lblCalculo";
            lblCalculo.Size = new System.Drawing.Size(107, 18);
            lblCalculo.TabIndex = 482;
            lblCalculo.Text = "Somatórias";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.BackColor = System.Drawing.Color.Transparent;
            label27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label27.ForeColor = System.Drawing.Color.RoyalBlue;
            label27.Location = new System.Drawing.Point(301, 39);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(61, 13);
            label27.TabIndex = 478;
            label27.Text = "Operador";
            // 
            // txtNomeFormula
            // 
            txtNomeFormula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtNomeFormula.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtNomeFormula.Cor_padrao = System.Drawing.SystemColors.Window;
            txtNomeFormula.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtNomeFormula.ForeColor = System.Drawing.Color.Navy;
            txtNomeFormula.Location = new System.Drawing.Point(26, 56);
            txtNomeFormula.MaxLength = 15;
            txtNomeFormula.Name = "txtNomeFormula";
            txtNomeFormula.Size = new System.Drawing.Size(261, 21);
            txtNomeFormula.TabIndex = 484;
            // 
            // btnLimpar
            // 
            btnLimpar.AdjustImageLocation = new System.Drawing.Point(0, 0);
            btnLimpar.BackColor = System.Drawing.Color.Transparent;
            btnLimpar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnLimpar.ForeColor = System.Drawing.Color.Navy;
            btnLimpar.Image = (System.Drawing.Image)resources.GetObject("btnLimpar.Image");
            btnLimpar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnLimpar.Location = new System.Drawing.Point(505, 52);
            btnLimpar.Name = "btnLimpar";
            btnLimpar.PressedButton = false;
            btnLimpar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            btnLimpar.Size = new System.Drawing.Size(98, 24);
            btnLimpar.TabIndex = 481;
            btnLimpar.Text = "Limpar";
            btnLimpar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnLimpar.Click += btnLimpar_Click;
            // 
            // btnParenteses
            // 
            btnParenteses.AdjustImageLocation = new System.Drawing.Point(0, 0);
            btnParenteses.BackColor = System.Drawing.Color.Transparent;
            btnParenteses.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnParenteses.ForeColor = System.Drawing.Color.Navy;
            btnParenteses.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnParenteses.Location = new System.Drawing.Point(463, 53);
            btnParenteses.Name = "btnParenteses";
            btnParenteses.PressedButton = false;
            btnParenteses.RightToLeft = System.Windows.Forms.RightToLeft.No;
            btnParenteses.Size = new System.Drawing.Size(36, 24);
            btnParenteses.TabIndex = 483;
            btnParenteses.Text = "( )";
            btnParenteses.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnParenteses.Click += btnParenteses_Click;
            // 
            // cbFoperador
            // 
            cbFoperador.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cbFoperador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbFoperador.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbFoperador.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbFoperador.ForeColor = System.Drawing.Color.Navy;
            cbFoperador.FormattingEnabled = true;
            cbFoperador.Items.AddRange(new object[] { "+ SOMAR", "- SUBTRAIR", "* MULTIPLICAR", "/ DIVIDIR" });
            cbFoperador.Location = new System.Drawing.Point(304, 55);
            cbFoperador.Name = "cbFoperador";
            cbFoperador.Size = new System.Drawing.Size(144, 21);
            cbFoperador.TabIndex = 479;
            // 
            // gbCondicoesFormula
            // 
            gbCondicoesFormula.BackgroundColor = System.Drawing.Color.White;
            gbCondicoesFormula.BackgroundGradientColor = System.Drawing.Color.White;
            gbCondicoesFormula.BackgroundGradientMode = Meus_Controles.GroupBoxCustom.GroupBoxGradientMode.Vertical;
            gbCondicoesFormula.BorderColor = System.Drawing.Color.DodgerBlue;
            gbCondicoesFormula.BorderThickness = 1F;
            gbCondicoesFormula.Controls.Add(cbCampo2Condicao);
            gbCondicoesFormula.Controls.Add(cbCondicao);
            gbCondicoesFormula.Controls.Add(cbCampoCondicao);
            gbCondicoesFormula.Controls.Add(txtValorCondicao);
            gbCondicoesFormula.Controls.Add(ckValCondicao);
            gbCondicoesFormula.Controls.Add(label36);
            gbCondicoesFormula.Controls.Add(label35);
            gbCondicoesFormula.Controls.Add(label34);
            gbCondicoesFormula.CustomGroupBoxColor = System.Drawing.Color.White;
            gbCondicoesFormula.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            gbCondicoesFormula.GroupImage = null;
            gbCondicoesFormula.GroupTitle = "Condições da Fórmula";
            gbCondicoesFormula.Location = new System.Drawing.Point(187, 242);
            gbCondicoesFormula.Name = "gbCondicoesFormula";
            gbCondicoesFormula.Padding = new System.Windows.Forms.Padding(23, 20, 23, 20);
            gbCondicoesFormula.PaintGroupBox = false;
            gbCondicoesFormula.RoundCorners = 10;
            gbCondicoesFormula.ShadowColor = System.Drawing.Color.DarkGray;
            gbCondicoesFormula.ShadowControl = false;
            gbCondicoesFormula.ShadowThickness = 3;
            gbCondicoesFormula.Size = new System.Drawing.Size(631, 77);
            gbCondicoesFormula.TabIndex = 492;
            // 
            // cbCampo2Condicao
            // 
            cbCampo2Condicao.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cbCampo2Condicao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCampo2Condicao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbCampo2Condicao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbCampo2Condicao.ForeColor = System.Drawing.Color.Navy;
            cbCampo2Condicao.FormattingEnabled = true;
            cbCampo2Condicao.Location = new System.Drawing.Point(292, 46);
            cbCampo2Condicao.Name = "cbCampo2Condicao";
            cbCampo2Condicao.Size = new System.Drawing.Size(144, 21);
            cbCampo2Condicao.TabIndex = 488;
            // 
            // cbCondicao
            // 
            cbCondicao.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cbCondicao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCondicao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbCondicao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbCondicao.ForeColor = System.Drawing.Color.Navy;
            cbCondicao.FormattingEnabled = true;
            cbCondicao.Items.AddRange(new object[] { "=", "<>", ">", ">=", "<", "<=" });
            cbCondicao.Location = new System.Drawing.Point(175, 47);
            cbCondicao.Name = "cbCondicao";
            cbCondicao.Size = new System.Drawing.Size(100, 21);
            cbCondicao.TabIndex = 480;
            // 
            // cbCampoCondicao
            // 
            cbCampoCondicao.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cbCampoCondicao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCampoCondicao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbCampoCondicao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbCampoCondicao.ForeColor = System.Drawing.Color.Navy;
            cbCampoCondicao.FormattingEnabled = true;
            cbCampoCondicao.Location = new System.Drawing.Point(14, 47);
            cbCampoCondicao.Name = "cbCampoCondicao";
            cbCampoCondicao.Size = new System.Drawing.Size(144, 21);
            cbCampoCondicao.TabIndex = 482;
            // 
            // txtValorCondicao
            // 
            txtValorCondicao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtValorCondicao.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.C2;
            txtValorCondicao.casas_decimais_manual = false;
            txtValorCondicao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtValorCondicao.ForeColor = System.Drawing.Color.RoyalBlue;
            txtValorCondicao.Location = new System.Drawing.Point(292, 47);
            txtValorCondicao.MaxLength = 9;
            txtValorCondicao.Name = "txtValorCondicao";
            txtValorCondicao.numero_casas_decimais_manual = 2;
            txtValorCondicao.Size = new System.Drawing.Size(99, 21);
            txtValorCondicao.TabIndex = 481;
            txtValorCondicao.Text = "0";
            txtValorCondicao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtValorCondicao.Visible = false;
            // 
            // ckValCondicao
            // 
            ckValCondicao.AutoSize = true;
            ckValCondicao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            ckValCondicao.ForeColor = System.Drawing.Color.Navy;
            ckValCondicao.Location = new System.Drawing.Point(353, 23);
            ckValCondicao.Name = "ckValCondicao";
            ckValCondicao.Size = new System.Drawing.Size(108, 17);
            ckValCondicao.TabIndex = 490;
            ckValCondicao.Text = "Definir Valor";
            ckValCondicao.UseVisualStyleBackColor = true;
            ckValCondicao.Click += ckValCondicao_Click;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.BackColor = System.Drawing.Color.Transparent;
            label36.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label36.ForeColor = System.Drawing.Color.RoyalBlue;
            label36.Location = new System.Drawing.Point(289, 30);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(48, 13);
            label36.TabIndex = 489;
            label36.Text = "Campo";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.BackColor = System.Drawing.Color.Transparent;
            label35.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label35.ForeColor = System.Drawing.Color.RoyalBlue;
            label35.Location = new System.Drawing.Point(172, 31);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(60, 13);
            label35.TabIndex = 487;
            label35.Text = "Condição";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.BackColor = System.Drawing.Color.Transparent;
            label34.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label34.ForeColor = System.Drawing.Color.RoyalBlue;
            label34.Location = new System.Drawing.Point(14, 31);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(48, 13);
            label34.TabIndex = 486;
            label34.Text = "Campo";
            // 
            // groupBoxCustom3
            // 
            groupBoxCustom3.BackgroundColor = System.Drawing.Color.White;
            groupBoxCustom3.BackgroundGradientColor = System.Drawing.Color.White;
            groupBoxCustom3.BackgroundGradientMode = Meus_Controles.GroupBoxCustom.GroupBoxGradientMode.Vertical;
            groupBoxCustom3.BorderColor = System.Drawing.Color.DodgerBlue;
            groupBoxCustom3.BorderThickness = 1F;
            groupBoxCustom3.Controls.Add(tvFormulas);
            groupBoxCustom3.CustomGroupBoxColor = System.Drawing.Color.White;
            groupBoxCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            groupBoxCustom3.GroupImage = null;
            groupBoxCustom3.GroupTitle = "Escolha um campo";
            groupBoxCustom3.Location = new System.Drawing.Point(6, 6);
            groupBoxCustom3.Name = "groupBoxCustom3";
            groupBoxCustom3.Padding = new System.Windows.Forms.Padding(23, 20, 23, 20);
            groupBoxCustom3.PaintGroupBox = false;
            groupBoxCustom3.RoundCorners = 10;
            groupBoxCustom3.ShadowColor = System.Drawing.Color.DarkGray;
            groupBoxCustom3.ShadowControl = false;
            groupBoxCustom3.ShadowThickness = 3;
            groupBoxCustom3.Size = new System.Drawing.Size(172, 313);
            groupBoxCustom3.TabIndex = 488;
            groupBoxCustom3.Load += groupBoxCustom3_Load;
            // 
            // tvFormulas
            // 
            tvFormulas.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tvFormulas.ForeColor = System.Drawing.Color.Red;
            tvFormulas.Location = new System.Drawing.Point(12, 35);
            tvFormulas.Name = "tvFormulas";
            tvFormulas.Size = new System.Drawing.Size(148, 268);
            tvFormulas.TabIndex = 487;
            tvFormulas.NodeMouseDoubleClick += tvFormulas_NodeMouseDoubleClick;
            // 
            // tabDados
            // 
            tabDados.BackColor = System.Drawing.Color.White;
            tabDados.Controls.Add(btnLocalizar);
            tabDados.Controls.Add(txtDado);
            tabDados.Controls.Add(groupBoxCustom2);
            tabDados.Controls.Add(lblDado);
            tabDados.Location = new System.Drawing.Point(4, 26);
            tabDados.Name = "tabDados";
            tabDados.Padding = new System.Windows.Forms.Padding(3);
            tabDados.Size = new System.Drawing.Size(843, 519);
            tabDados.TabIndex = 7;
            tabDados.Text = "Dados";
            // 
            // btnLocalizar
            // 
            btnLocalizar.AdjustImageLocation = new System.Drawing.Point(0, 0);
            btnLocalizar.BackColor = System.Drawing.Color.Transparent;
            btnLocalizar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnLocalizar.Image = (System.Drawing.Image)resources.GetObject("btnLocalizar.Image");
            btnLocalizar.Location = new System.Drawing.Point(14, 90);
            btnLocalizar.Name = "btnLocalizar";
            btnLocalizar.PressedButton = false;
            btnLocalizar.Size = new System.Drawing.Size(30, 26);
            btnLocalizar.TabIndex = 4001;
            btnLocalizar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnLocalizar.Click += btnLocalizar_Click;
            // 
            // txtDado
            // 
            txtDado.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            txtDado.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtDado.BackColor = System.Drawing.SystemColors.Window;
            txtDado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtDado.Cor_padrao = System.Drawing.SystemColors.Window;
            txtDado.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDado.ForeColor = System.Drawing.Color.Navy;
            txtDado.Location = new System.Drawing.Point(50, 95);
            txtDado.MaxLength = 21;
            txtDado.Name = "txtDado";
            txtDado.Size = new System.Drawing.Size(252, 21);
            txtDado.TabIndex = 273;
            // 
            // groupBoxCustom2
            // 
            groupBoxCustom2.BackgroundColor = System.Drawing.Color.White;
            groupBoxCustom2.BackgroundGradientColor = System.Drawing.Color.White;
            groupBoxCustom2.BackgroundGradientMode = Meus_Controles.GroupBoxCustom.GroupBoxGradientMode.Vertical;
            groupBoxCustom2.BorderColor = System.Drawing.Color.DodgerBlue;
            groupBoxCustom2.BorderThickness = 1F;
            groupBoxCustom2.Controls.Add(rbDiferente);
            groupBoxCustom2.Controls.Add(rbExatamente);
            groupBoxCustom2.Controls.Add(rbContem);
            groupBoxCustom2.Controls.Add(rbComecaCom);
            groupBoxCustom2.Controls.Add(tbTerminaCom);
            groupBoxCustom2.CustomGroupBoxColor = System.Drawing.Color.White;
            groupBoxCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            groupBoxCustom2.GroupImage = null;
            groupBoxCustom2.GroupTitle = "Tipo";
            groupBoxCustom2.Location = new System.Drawing.Point(4, 6);
            groupBoxCustom2.Name = "groupBoxCustom2";
            groupBoxCustom2.Padding = new System.Windows.Forms.Padding(23, 20, 23, 20);
            groupBoxCustom2.PaintGroupBox = false;
            groupBoxCustom2.RoundCorners = 10;
            groupBoxCustom2.ShadowColor = System.Drawing.Color.DarkGray;
            groupBoxCustom2.ShadowControl = false;
            groupBoxCustom2.ShadowThickness = 3;
            groupBoxCustom2.Size = new System.Drawing.Size(475, 62);
            groupBoxCustom2.TabIndex = 279;
            // 
            // rbDiferente
            // 
            rbDiferente.AutoSize = true;
            rbDiferente.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rbDiferente.ForeColor = System.Drawing.Color.Navy;
            rbDiferente.Location = new System.Drawing.Point(390, 34);
            rbDiferente.Name = "rbDiferente";
            rbDiferente.Size = new System.Drawing.Size(78, 17);
            rbDiferente.TabIndex = 279;
            rbDiferente.Text = "Diferente";
            rbDiferente.UseVisualStyleBackColor = true;
            // 
            // rbExatamente
            // 
            rbExatamente.AutoSize = true;
            rbExatamente.Checked = true;
            rbExatamente.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rbExatamente.ForeColor = System.Drawing.Color.Navy;
            rbExatamente.Location = new System.Drawing.Point(289, 34);
            rbExatamente.Name = "rbExatamente";
            rbExatamente.Size = new System.Drawing.Size(93, 17);
            rbExatamente.TabIndex = 278;
            rbExatamente.TabStop = true;
            rbExatamente.Text = "Exatamente";
            rbExatamente.UseVisualStyleBackColor = true;
            // 
            // rbContem
            // 
            rbContem.AutoSize = true;
            rbContem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rbContem.ForeColor = System.Drawing.Color.Navy;
            rbContem.Location = new System.Drawing.Point(213, 34);
            rbContem.Name = "rbContem";
            rbContem.Size = new System.Drawing.Size(70, 17);
            rbContem.TabIndex = 277;
            rbContem.Text = "Contém";
            rbContem.UseVisualStyleBackColor = true;
            // 
            // rbComecaCom
            // 
            rbComecaCom.AutoSize = true;
            rbComecaCom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            rbComecaCom.ForeColor = System.Drawing.Color.Navy;
            rbComecaCom.Location = new System.Drawing.Point(2, 34);
            rbComecaCom.Name = "rbComecaCom";
            rbComecaCom.Size = new System.Drawing.Size(100, 17);
            rbComecaCom.TabIndex = 275;
            rbComecaCom.Text = "Começa com";
            rbComecaCom.UseVisualStyleBackColor = true;
            // 
            // tbTerminaCom
            // 
            tbTerminaCom.AutoSize = true;
            tbTerminaCom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tbTerminaCom.ForeColor = System.Drawing.Color.Navy;
            tbTerminaCom.Location = new System.Drawing.Point(108, 34);
            tbTerminaCom.Name = "tbTerminaCom";
            tbTerminaCom.Size = new System.Drawing.Size(99, 17);
            tbTerminaCom.TabIndex = 276;
            tbTerminaCom.Text = "Termina com";
            tbTerminaCom.UseVisualStyleBackColor = true;
            // 
            // lblDado
            // 
            lblDado.AutoSize = true;
            lblDado.BackColor = System.Drawing.Color.Transparent;
            lblDado.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDado.ForeColor = System.Drawing.Color.RoyalBlue;
            lblDado.Location = new System.Drawing.Point(50, 76);
            lblDado.Name = "lblDado";
            lblDado.Size = new System.Drawing.Size(33, 13);
            lblDado.TabIndex = 274;
            lblDado.Text = "NCM";
            // 
            // tabClonar
            // 
            tabClonar.BackColor = System.Drawing.Color.White;
            tabClonar.Controls.Add(groupBoxCustom5);
            tabClonar.Location = new System.Drawing.Point(4, 26);
            tabClonar.Name = "tabClonar";
            tabClonar.Padding = new System.Windows.Forms.Padding(3);
            tabClonar.Size = new System.Drawing.Size(843, 519);
            tabClonar.TabIndex = 8;
            tabClonar.Text = "Clonar";
            // 
            // groupBoxCustom5
            // 
            groupBoxCustom5.BackgroundColor = System.Drawing.Color.White;
            groupBoxCustom5.BackgroundGradientColor = System.Drawing.Color.White;
            groupBoxCustom5.BackgroundGradientMode = Meus_Controles.GroupBoxCustom.GroupBoxGradientMode.Vertical;
            groupBoxCustom5.BorderColor = System.Drawing.Color.DodgerBlue;
            groupBoxCustom5.BorderThickness = 1F;
            groupBoxCustom5.Controls.Add(cbCampoClonar);
            groupBoxCustom5.Controls.Add(cbNCMOrigem);
            groupBoxCustom5.Controls.Add(cbOperadorDestino);
            groupBoxCustom5.Controls.Add(lstDestino);
            groupBoxCustom5.Controls.Add(btnAddNCMDest);
            groupBoxCustom5.Controls.Add(txtNCMDestino);
            groupBoxCustom5.Controls.Add(label25);
            groupBoxCustom5.Controls.Add(ckClonePadroes);
            groupBoxCustom5.Controls.Add(gridCloneValores);
            groupBoxCustom5.Controls.Add(label37);
            groupBoxCustom5.Controls.Add(btnClonar);
            groupBoxCustom5.Controls.Add(lblNCMOrigem);
            groupBoxCustom5.Controls.Add(lblNCMDestino);
            groupBoxCustom5.CustomGroupBoxColor = System.Drawing.Color.White;
            groupBoxCustom5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            groupBoxCustom5.GroupImage = null;
            groupBoxCustom5.GroupTitle = "Clonar";
            groupBoxCustom5.Location = new System.Drawing.Point(8, 17);
            groupBoxCustom5.Name = "groupBoxCustom5";
            groupBoxCustom5.Padding = new System.Windows.Forms.Padding(23, 20, 23, 20);
            groupBoxCustom5.PaintGroupBox = false;
            groupBoxCustom5.RoundCorners = 10;
            groupBoxCustom5.ShadowColor = System.Drawing.Color.DarkGray;
            groupBoxCustom5.ShadowControl = false;
            groupBoxCustom5.ShadowThickness = 3;
            groupBoxCustom5.Size = new System.Drawing.Size(325, 330);
            groupBoxCustom5.TabIndex = 282;
            // 
            // cbCampoClonar
            // 
            cbCampoClonar.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cbCampoClonar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCampoClonar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbCampoClonar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbCampoClonar.ForeColor = System.Drawing.Color.Navy;
            cbCampoClonar.FormattingEnabled = true;
            cbCampoClonar.Items.AddRange(new object[] { "NCM", "CFOP", "Produto", "UF" });
            cbCampoClonar.Location = new System.Drawing.Point(108, 42);
            cbCampoClonar.Name = "cbCampoClonar";
            cbCampoClonar.Size = new System.Drawing.Size(109, 21);
            cbCampoClonar.TabIndex = 287;
            cbCampoClonar.SelectedIndexChanged += cbCampoClonar_SelectedIndexChanged;
            cbCampoClonar.SelectionChangeCommitted += cbCampoClonar_SelectionChangeCommitted;
            // 
            // cbNCMOrigem
            // 
            cbNCMOrigem.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cbNCMOrigem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbNCMOrigem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbNCMOrigem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbNCMOrigem.ForeColor = System.Drawing.Color.Navy;
            cbNCMOrigem.FormattingEnabled = true;
            cbNCMOrigem.Location = new System.Drawing.Point(11, 91);
            cbNCMOrigem.Name = "cbNCMOrigem";
            cbNCMOrigem.Size = new System.Drawing.Size(109, 21);
            cbNCMOrigem.TabIndex = 285;
            // 
            // cbOperadorDestino
            // 
            cbOperadorDestino.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cbOperadorDestino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbOperadorDestino.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbOperadorDestino.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbOperadorDestino.ForeColor = System.Drawing.Color.Navy;
            cbOperadorDestino.FormattingEnabled = true;
            cbOperadorDestino.Items.AddRange(new object[] { "=", "!", "#", "[", "]" });
            cbOperadorDestino.Location = new System.Drawing.Point(126, 92);
            cbOperadorDestino.Name = "cbOperadorDestino";
            cbOperadorDestino.Size = new System.Drawing.Size(57, 21);
            cbOperadorDestino.TabIndex = 284;
            // 
            // lstDestino
            // 
            lstDestino.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lstDestino.ForeColor = System.Drawing.Color.DodgerBlue;
            lstDestino.FormattingEnabled = true;
            lstDestino.Location = new System.Drawing.Point(189, 113);
            lstDestino.Name = "lstDestino";
            lstDestino.Size = new System.Drawing.Size(97, 56);
            lstDestino.TabIndex = 279;
            lstDestino.PreviewKeyDown += lstDestino_PreviewKeyDown;
            // 
            // btnAddNCMDest
            // 
            btnAddNCMDest.AdjustImageLocation = new System.Drawing.Point(0, 0);
            btnAddNCMDest.BackColor = System.Drawing.Color.Transparent;
            btnAddNCMDest.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnAddNCMDest.ForeColor = System.Drawing.Color.Navy;
            btnAddNCMDest.Image = (System.Drawing.Image)resources.GetObject("btnAddNCMDest.Image");
            btnAddNCMDest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAddNCMDest.Location = new System.Drawing.Point(287, 91);
            btnAddNCMDest.Name = "btnAddNCMDest";
            btnAddNCMDest.PressedButton = false;
            btnAddNCMDest.Size = new System.Drawing.Size(29, 18);
            btnAddNCMDest.TabIndex = 281;
            btnAddNCMDest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnAddNCMDest.Click += btnAddNCMDest_Click;
            // 
            // txtNCMDestino
            // 
            txtNCMDestino.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtNCMDestino.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtNCMDestino.BackColor = System.Drawing.Color.White;
            txtNCMDestino.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtNCMDestino.Cor_padrao = System.Drawing.SystemColors.Window;
            txtNCMDestino.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtNCMDestino.ForeColor = System.Drawing.Color.Navy;
            txtNCMDestino.Location = new System.Drawing.Point(189, 91);
            txtNCMDestino.MaxLength = 8;
            txtNCMDestino.Name = "txtNCMDestino";
            txtNCMDestino.Size = new System.Drawing.Size(97, 21);
            txtNCMDestino.TabIndex = 280;
            txtNCMDestino.Click += txtNCMDestino_Click;
            txtNCMDestino.PreviewKeyDown += txtNCMDestino_PreviewKeyDown;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.BackColor = System.Drawing.Color.Transparent;
            label25.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label25.ForeColor = System.Drawing.Color.RoyalBlue;
            label25.Location = new System.Drawing.Point(123, 73);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(61, 13);
            label25.TabIndex = 290;
            label25.Text = "Operador";
            // 
            // ckClonePadroes
            // 
            ckClonePadroes.AutoSize = true;
            ckClonePadroes.Checked = true;
            ckClonePadroes.CheckState = System.Windows.Forms.CheckState.Checked;
            ckClonePadroes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ckClonePadroes.ForeColor = System.Drawing.Color.Navy;
            ckClonePadroes.Location = new System.Drawing.Point(15, 152);
            ckClonePadroes.Name = "ckClonePadroes";
            ckClonePadroes.Size = new System.Drawing.Size(161, 17);
            ckClonePadroes.TabIndex = 289;
            ckClonePadroes.Text = "Utilizar valores padrões";
            ckClonePadroes.UseVisualStyleBackColor = true;
            ckClonePadroes.Click += ckClonePadroes_Click;
            // 
            // gridCloneValores
            // 
            gridCloneValores.AllowUserToAddRows = false;
            gridCloneValores.AllowUserToDeleteRows = false;
            gridCloneValores.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.AliceBlue;
            gridCloneValores.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle18;
            gridCloneValores.AutoGenerateColumns = false;
            gridCloneValores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            gridCloneValores.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            gridCloneValores.BackgroundColor = System.Drawing.Color.White;
            gridCloneValores.BorderStyle = System.Windows.Forms.BorderStyle.None;
            gridCloneValores.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            gridCloneValores.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            gridCloneValores.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            gridCloneValores.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            gridCloneValores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridCloneValores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { campoDataGridViewTextBoxColumn, valorDataGridViewTextBoxColumn, originalDataGridViewTextBoxColumn });
            gridCloneValores.colunas_decimais = null;
            gridCloneValores.colunas_numerico = null;
            gridCloneValores.DataSource = bsClone;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            gridCloneValores.DefaultCellStyle = dataGridViewCellStyle20;
            gridCloneValores.Enabled = false;
            gridCloneValores.EnableHeadersVisualStyles = false;
            gridCloneValores.GridColor = System.Drawing.Color.DodgerBlue;
            gridCloneValores.Location = new System.Drawing.Point(13, 175);
            gridCloneValores.Name = "gridCloneValores";
            gridCloneValores.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            gridCloneValores.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            gridCloneValores.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            gridCloneValores.RowHeadersWidth = 23;
            gridCloneValores.Size = new System.Drawing.Size(302, 104);
            gridCloneValores.TabIndex = 288;
            gridCloneValores.texto_maiusculo = true;
            gridCloneValores.DataError += gridCloneValores_DataError;
            gridCloneValores.EditingControlShowing += gridControlShowing_EditingControlShowing;
            // 
            // campoDataGridViewTextBoxColumn
            // 
            campoDataGridViewTextBoxColumn.DataPropertyName = "campo";
            campoDataGridViewTextBoxColumn.HeaderText = "Campo";
            campoDataGridViewTextBoxColumn.Name = "campoDataGridViewTextBoxColumn";
            campoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valorDataGridViewTextBoxColumn
            // 
            valorDataGridViewTextBoxColumn.DataPropertyName = "valor";
            dataGridViewCellStyle22.Format = "N2";
            dataGridViewCellStyle22.NullValue = "0";
            valorDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle22;
            valorDataGridViewTextBoxColumn.HeaderText = "Valor";
            valorDataGridViewTextBoxColumn.Name = "valorDataGridViewTextBoxColumn";
            // 
            // originalDataGridViewTextBoxColumn
            // 
            originalDataGridViewTextBoxColumn.DataPropertyName = "original";
            originalDataGridViewTextBoxColumn.HeaderText = "original";
            originalDataGridViewTextBoxColumn.Name = "originalDataGridViewTextBoxColumn";
            originalDataGridViewTextBoxColumn.Visible = false;
            // 
            // bsClone
            // 
            bsClone.DataMember = "dtCloneValor";
            bsClone.DataSource = dsManual;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.BackColor = System.Drawing.Color.Transparent;
            label37.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label37.ForeColor = System.Drawing.Color.RoyalBlue;
            label37.Location = new System.Drawing.Point(109, 24);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(101, 13);
            label37.TabIndex = 286;
            label37.Text = "Campo a Clonar";
            // 
            // btnClonar
            // 
            btnClonar.AdjustImageLocation = new System.Drawing.Point(0, 0);
            btnClonar.BackColor = System.Drawing.Color.Transparent;
            btnClonar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClonar.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            btnClonar.Image = (System.Drawing.Image)resources.GetObject("btnClonar.Image");
            btnClonar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnClonar.Location = new System.Drawing.Point(105, 282);
            btnClonar.Name = "btnClonar";
            btnClonar.PressedButton = false;
            btnClonar.Size = new System.Drawing.Size(124, 43);
            btnClonar.TabIndex = 282;
            btnClonar.Text = "Clonar";
            btnClonar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnClonar.Click += btnClonar_Click;
            // 
            // lblNCMOrigem
            // 
            lblNCMOrigem.AutoSize = true;
            lblNCMOrigem.BackColor = System.Drawing.Color.Transparent;
            lblNCMOrigem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblNCMOrigem.ForeColor = System.Drawing.Color.RoyalBlue;
            lblNCMOrigem.Location = new System.Drawing.Point(12, 73);
            lblNCMOrigem.Name = "lblNCMOrigem";
            lblNCMOrigem.Size = new System.Drawing.Size(79, 13);
            lblNCMOrigem.TabIndex = 276;
            lblNCMOrigem.Text = "NCM Origem";
            // 
            // lblNCMDestino
            // 
            lblNCMDestino.AutoSize = true;
            lblNCMDestino.BackColor = System.Drawing.Color.Transparent;
            lblNCMDestino.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblNCMDestino.ForeColor = System.Drawing.Color.RoyalBlue;
            lblNCMDestino.Location = new System.Drawing.Point(186, 73);
            lblNCMDestino.Name = "lblNCMDestino";
            lblNCMDestino.Size = new System.Drawing.Size(86, 13);
            lblNCMDestino.TabIndex = 278;
            lblNCMDestino.Text = "NCMs Destino";
            // 
            // tabContas
            // 
            tabContas.BackColor = System.Drawing.Color.White;
        }
    }
}
