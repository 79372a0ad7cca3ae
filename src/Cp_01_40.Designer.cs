namespace nota
{
    public partial class Cp_01_40 : Meus_Controles.Form_pai3
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cp_01_40));
            this.btnSalvar = new Meus_Controles.BotaoGrad2(this.components);
            this.pnDiferimentoIBS = new Meus_Controles.painel_com_bordas(this.components);
            this.txtpDifUF = new Meus_Controles.TextBox_Monetario();
            this.txtvDifUF = new Meus_Controles.TextBox_Monetario();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtpIBSUF = new Meus_Controles.TextBox_Monetario();
            this.label12 = new System.Windows.Forms.Label();
            this.painel_com_bordas1 = new Meus_Controles.painel_com_bordas(this.components);
            this.txtBCIBSCBS = new Meus_Controles.TextBox_Monetario();
            this.label32 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cbcClassTrib = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbCSTIBSCBS = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.painel_com_bordas9 = new Meus_Controles.painel_com_bordas(this.components);
            this.txtvIBSUF = new Meus_Controles.TextBox_Monetario();
            this.pnRedAliqUF = new Meus_Controles.painel_com_bordas(this.components);
            this.txtpRedAliqIBSUF = new Meus_Controles.TextBox_Monetario();
            this.label37 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.txtvDevTribUF = new Meus_Controles.TextBox_Monetario();
            this.label35 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtpAliqEfetUF = new Meus_Controles.TextBox_Monetario();
            this.label39 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtvDevTribMun = new Meus_Controles.TextBox_Monetario();
            this.txtvDevTribCBS = new Meus_Controles.TextBox_Monetario();
            this.cbcCredPres = new System.Windows.Forms.ComboBox();
            this.txtvCredPresCondSus = new Meus_Controles.TextBox_Monetario();
            this.txtvCredPres = new Meus_Controles.TextBox_Monetario();
            this.label29 = new System.Windows.Forms.Label();
            this.txtpCredPres = new Meus_Controles.TextBox_Monetario();
            this.label33 = new System.Windows.Forms.Label();
            this.cbcCredPresCBS = new System.Windows.Forms.ComboBox();
            this.txtvCredPresCondSusCBS = new Meus_Controles.TextBox_Monetario();
            this.txtvCredPresCBS = new Meus_Controles.TextBox_Monetario();
            this.label43 = new System.Windows.Forms.Label();
            this.txtcCredPresCBS = new Meus_Controles.TextBox_Monetario();
            this.label44 = new System.Windows.Forms.Label();
            this.txtValTribIBSUf = new Meus_Controles.TextBox_Monetario();
            this.label58 = new System.Windows.Forms.Label();
            this.txtAliqIBSUf = new Meus_Controles.TextBox_Monetario();
            this.txtValTribIBSMun = new Meus_Controles.TextBox_Monetario();
            this.label57 = new System.Windows.Forms.Label();
            this.txtIBSMun = new Meus_Controles.TextBox_Monetario();
            this.txtValTribCBS = new Meus_Controles.TextBox_Monetario();
            this.label62 = new System.Windows.Forms.Label();
            this.txtAliqIBSdoCBS = new Meus_Controles.TextBox_Monetario();
            this.painel_com_bordas11 = new Meus_Controles.painel_com_bordas(this.components);
            this.txtvIBSMun = new Meus_Controles.TextBox_Monetario();
            this.label45 = new System.Windows.Forms.Label();
            this.pnRedAliqMunIBS = new Meus_Controles.painel_com_bordas(this.components);
            this.txtpRedAliqMun = new Meus_Controles.TextBox_Monetario();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.txtpAliqEfetMun = new Meus_Controles.TextBox_Monetario();
            this.label47 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txtpIBSMun = new Meus_Controles.TextBox_Monetario();
            this.label52 = new System.Windows.Forms.Label();
            this.painel_com_bordas13 = new Meus_Controles.painel_com_bordas(this.components);
            this.txtpDifMun = new Meus_Controles.TextBox_Monetario();
            this.txtvDifMun = new Meus_Controles.TextBox_Monetario();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.painel_com_bordas2 = new Meus_Controles.painel_com_bordas(this.components);
            this.txtvCBS = new Meus_Controles.TextBox_Monetario();
            this.label1 = new System.Windows.Forms.Label();
            this.pnRedAliqCBS = new Meus_Controles.painel_com_bordas(this.components);
            this.txtpRedAliqCBS = new Meus_Controles.TextBox_Monetario();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtpAliqEfetCBS = new Meus_Controles.TextBox_Monetario();
            this.label6 = new System.Windows.Forms.Label();
            this.txtpCBS = new Meus_Controles.TextBox_Monetario();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnDiferimentoCBS = new Meus_Controles.painel_com_bordas(this.components);
            this.txtpDifCBS = new Meus_Controles.TextBox_Monetario();
            this.txtvDifCBS = new Meus_Controles.TextBox_Monetario();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pnTribRegular = new Meus_Controles.painel_com_bordas(this.components);
            this.pnTribRegCBS = new Meus_Controles.painel_com_bordas(this.components);
            this.txtvTribRegIBSCBS = new Meus_Controles.TextBox_Monetario();
            this.label25 = new System.Windows.Forms.Label();
            this.txtpAliqEfetRegCBS = new Meus_Controles.TextBox_Monetario();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.pnTribRegMun = new Meus_Controles.painel_com_bordas(this.components);
            this.txtvTribRegIBSMun = new Meus_Controles.TextBox_Monetario();
            this.label21 = new System.Windows.Forms.Label();
            this.txtpAliqEfetRegIBSMun = new Meus_Controles.TextBox_Monetario();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cbcClassTribReg = new System.Windows.Forms.ComboBox();
            this.pnTribRegUF = new Meus_Controles.painel_com_bordas(this.components);
            this.txtvTribRegIBSUF = new Meus_Controles.TextBox_Monetario();
            this.label14 = new System.Windows.Forms.Label();
            this.txtpAliqEfetRegIBSUF = new Meus_Controles.TextBox_Monetario();
            this.label16 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbgTribRegular = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pnCredPresumIbs = new Meus_Controles.painel_com_bordas(this.components);
            this.label30 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.pnCredPresunCBS = new Meus_Controles.painel_com_bordas(this.components);
            this.label42 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.pnCompraGov = new Meus_Controles.painel_com_bordas(this.components);
            this.label63 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.pnEstornoCred = new Meus_Controles.painel_com_bordas(this.components);
            this.txtValCBSEstCred = new Meus_Controles.TextBox_Monetario();
            this.label66 = new System.Windows.Forms.Label();
            this.txtValIBSEstCred = new Meus_Controles.TextBox_Monetario();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_info)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnDiferimentoIBS.SuspendLayout();
            this.painel_com_bordas1.SuspendLayout();
            this.painel_com_bordas9.SuspendLayout();
            this.pnRedAliqUF.SuspendLayout();
            this.painel_com_bordas11.SuspendLayout();
            this.pnRedAliqMunIBS.SuspendLayout();
            this.painel_com_bordas13.SuspendLayout();
            this.painel_com_bordas2.SuspendLayout();
            this.pnRedAliqCBS.SuspendLayout();
            this.pnDiferimentoCBS.SuspendLayout();
            this.pnTribRegular.SuspendLayout();
            this.pnTribRegCBS.SuspendLayout();
            this.pnTribRegMun.SuspendLayout();
            this.pnTribRegUF.SuspendLayout();
            this.pnCredPresumIbs.SuspendLayout();
            this.pnCredPresunCBS.SuspendLayout();
            this.pnCompraGov.SuspendLayout();
            this.pnEstornoCred.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.Size = new System.Drawing.Size(58, 18);
            this.label_Controles.Text = "IBS/CBS";
            // 
            // pic_info
            // 
            this.pic_info.Location = new System.Drawing.Point(1427, 65);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(1149, 45);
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
            this.btnSalvar.Location = new System.Drawing.Point(497, 620);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(124, 31);
            this.btnSalvar.TabIndex = 515;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // pnDiferimentoIBS
            // 
            this.pnDiferimentoIBS.Arredondamento_borda = 1;
            this.pnDiferimentoIBS.BackColor = System.Drawing.Color.White;
            this.pnDiferimentoIBS.Controls.Add(this.txtpDifUF);
            this.pnDiferimentoIBS.Controls.Add(this.txtvDifUF);
            this.pnDiferimentoIBS.Controls.Add(this.label15);
            this.pnDiferimentoIBS.Controls.Add(this.label17);
            this.pnDiferimentoIBS.Controls.Add(this.label18);
            this.pnDiferimentoIBS.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnDiferimentoIBS.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnDiferimentoIBS.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnDiferimentoIBS.ForeColor = System.Drawing.Color.Navy;
            this.pnDiferimentoIBS.largura_borda = 1;
            this.pnDiferimentoIBS.Location = new System.Drawing.Point(6, 72);
            this.pnDiferimentoIBS.Name = "pnDiferimentoIBS";
            this.pnDiferimentoIBS.Size = new System.Drawing.Size(229, 60);
            this.pnDiferimentoIBS.TabIndex = 511;
            // 
            // txtpDifUF
            // 
            this.txtpDifUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpDifUF.casas_decimais_manual = false;
            this.txtpDifUF.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpDifUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpDifUF.Location = new System.Drawing.Point(3, 39);
            this.txtpDifUF.Name = "txtpDifUF";
            this.txtpDifUF.numero_casas_decimais_manual = 6;
            this.txtpDifUF.Size = new System.Drawing.Size(81, 18);
            this.txtpDifUF.TabIndex = 503;
            this.txtpDifUF.Text = "0,0000";
            this.txtpDifUF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtvDifUF
            // 
            this.txtvDifUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvDifUF.casas_decimais_manual = false;
            this.txtvDifUF.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvDifUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvDifUF.Location = new System.Drawing.Point(116, 39);
            this.txtvDifUF.Name = "txtvDifUF";
            this.txtvDifUF.numero_casas_decimais_manual = 6;
            this.txtvDifUF.Size = new System.Drawing.Size(84, 18);
            this.txtvDifUF.TabIndex = 18;
            this.txtvDifUF.Text = "0,0000";
            this.txtvDifUF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label15.Location = new System.Drawing.Point(1, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(82, 12);
            this.label15.TabIndex = 504;
            this.label15.Text = "% Diferimento ";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label17.Location = new System.Drawing.Point(114, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 12);
            this.label17.TabIndex = 500;
            this.label17.Text = "Valor";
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
            this.label18.Size = new System.Drawing.Size(229, 18);
            this.label18.TabIndex = 496;
            this.label18.Text = "Diferimento";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtpIBSUF
            // 
            this.txtpIBSUF.BackColor = System.Drawing.Color.White;
            this.txtpIBSUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpIBSUF.casas_decimais_manual = false;
            this.txtpIBSUF.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpIBSUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpIBSUF.Location = new System.Drawing.Point(5, 39);
            this.txtpIBSUF.Name = "txtpIBSUF";
            this.txtpIBSUF.numero_casas_decimais_manual = 6;
            this.txtpIBSUF.Size = new System.Drawing.Size(81, 18);
            this.txtpIBSUF.TabIndex = 507;
            this.txtpIBSUF.Text = "0,00";
            this.txtpIBSUF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label12.Location = new System.Drawing.Point(4, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(86, 12);
            this.label12.TabIndex = 508;
            this.label12.Text = "%IBS do Estado";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // painel_com_bordas1
            // 
            this.painel_com_bordas1.Arredondamento_borda = 1;
            this.painel_com_bordas1.BackColor = System.Drawing.Color.White;
            this.painel_com_bordas1.Controls.Add(this.txtBCIBSCBS);
            this.painel_com_bordas1.Controls.Add(this.label32);
            this.painel_com_bordas1.Controls.Add(this.label26);
            this.painel_com_bordas1.Controls.Add(this.cbcClassTrib);
            this.painel_com_bordas1.Controls.Add(this.label24);
            this.painel_com_bordas1.Controls.Add(this.cbCSTIBSCBS);
            this.painel_com_bordas1.Controls.Add(this.label31);
            this.painel_com_bordas1.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.painel_com_bordas1.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.painel_com_bordas1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.painel_com_bordas1.ForeColor = System.Drawing.Color.Navy;
            this.painel_com_bordas1.largura_borda = 1;
            this.painel_com_bordas1.Location = new System.Drawing.Point(15, 65);
            this.painel_com_bordas1.Name = "painel_com_bordas1";
            this.painel_com_bordas1.Size = new System.Drawing.Size(1125, 80);
            this.painel_com_bordas1.TabIndex = 522;
            // 
            // txtBCIBSCBS
            // 
            this.txtBCIBSCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBCIBSCBS.casas_decimais_manual = false;
            this.txtBCIBSCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBCIBSCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtBCIBSCBS.Location = new System.Drawing.Point(577, 48);
            this.txtBCIBSCBS.Name = "txtBCIBSCBS";
            this.txtBCIBSCBS.numero_casas_decimais_manual = 6;
            this.txtBCIBSCBS.Size = new System.Drawing.Size(84, 18);
            this.txtBCIBSCBS.TabIndex = 514;
            this.txtBCIBSCBS.Text = "0,0000";
            this.txtBCIBSCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label32.Location = new System.Drawing.Point(575, 33);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(64, 12);
            this.label32.TabIndex = 515;
            this.label32.Text = "BC CBS/IBS";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label26.Location = new System.Drawing.Point(289, 33);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(236, 12);
            this.label26.TabIndex = 513;
            this.label26.Text = "Código da Classificação Tributária do IBS/CBS ";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbcClassTrib
            // 
            this.cbcClassTrib.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbcClassTrib.DropDownWidth = 600;
            this.cbcClassTrib.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbcClassTrib.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbcClassTrib.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbcClassTrib.FormattingEnabled = true;
            this.cbcClassTrib.Items.AddRange(new object[] {
            "000001-Situações tributadas integralmente pelo IBS e CBS.",
            "000002-Exploração de via, observado o art. 11 da Lei Complementar nº 214, de 2025.",
            "000003-Regime automotivo - projetos incentivados, observado o art. 311 da Lei Comp" +
                "lementar nº 214, de 2025.",
            "000004-Regime automotivo - projetos incentivados, observado o art. 312 da Lei Comp" +
                "lementar nº 214, de 2025.",
            "010001-Operações do FGTS não realizadas pela Caixa Econômica Federal, observado o " +
                "art. 212 da Lei Complementar nº 214, de 2025.",
            "010002-Operações do serviço financeiro",
            "011001-Planos de assistência funerária, observado o art. 236 da Lei Complementar n" +
                "º 214, de 2025.",
            "011002-Planos de assistência à saúde, observado o art. 237 da Lei Complementar nº " +
                "214, de 2025.",
            "011003-Intermediação de planos de assistência à saúde, observado o art. 240 da Lei" +
                " Complementar nº 214, de 2025.",
            "011004-Concursos e prognósticos, observado o art. 246 da Lei Complementar nº 214, " +
                "de 2025.",
            "011005-Planos de assistência à saúde de animais domésticos, observado o art. 243 d" +
                "a Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTrib.Items"),
            resources.GetString("cbcClassTrib.Items1"),
            resources.GetString("cbcClassTrib.Items2"),
            resources.GetString("cbcClassTrib.Items3"),
            resources.GetString("cbcClassTrib.Items4"),
            resources.GetString("cbcClassTrib.Items5"),
            resources.GetString("cbcClassTrib.Items6"),
            resources.GetString("cbcClassTrib.Items7"),
            resources.GetString("cbcClassTrib.Items8"),
            resources.GetString("cbcClassTrib.Items9"),
            resources.GetString("cbcClassTrib.Items10"),
            resources.GetString("cbcClassTrib.Items11"),
            resources.GetString("cbcClassTrib.Items12"),
            resources.GetString("cbcClassTrib.Items13"),
            resources.GetString("cbcClassTrib.Items14"),
            resources.GetString("cbcClassTrib.Items15"),
            resources.GetString("cbcClassTrib.Items16"),
            resources.GetString("cbcClassTrib.Items17"),
            resources.GetString("cbcClassTrib.Items18"),
            resources.GetString("cbcClassTrib.Items19"),
            "200021-Serviços de transporte público coletivo de passageiros ferroviário e hidrov" +
                "iário urbanos, semiurbanos e metropolitanos, observado o art. 285 da Lei Complem" +
                "entar nº 214, de 2025.",
            resources.GetString("cbcClassTrib.Items20"),
            resources.GetString("cbcClassTrib.Items21"),
            resources.GetString("cbcClassTrib.Items22"),
            resources.GetString("cbcClassTrib.Items23"),
            resources.GetString("cbcClassTrib.Items24"),
            "200027-Operações de locação, cessão onerosa e arrendamento de bens imóveis, observa" +
                "do o art. 261 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTrib.Items25"),
            resources.GetString("cbcClassTrib.Items26"),
            resources.GetString("cbcClassTrib.Items27"),
            resources.GetString("cbcClassTrib.Items28"),
            resources.GetString("cbcClassTrib.Items29"),
            resources.GetString("cbcClassTrib.Items30"),
            resources.GetString("cbcClassTrib.Items31"),
            resources.GetString("cbcClassTrib.Items32"),
            "200036-Fornecimento de produtos agropecuários, aquícolas, pesqueiros, florestais e " +
                "extrativistas vegetais in natura, observado o art. 137 da Lei Complementar nº 21" +
                "4, de 2025.",
            resources.GetString("cbcClassTrib.Items33"),
            resources.GetString("cbcClassTrib.Items34"),
            resources.GetString("cbcClassTrib.Items35"),
            resources.GetString("cbcClassTrib.Items36"),
            resources.GetString("cbcClassTrib.Items37"),
            resources.GetString("cbcClassTrib.Items38"),
            resources.GetString("cbcClassTrib.Items39"),
            resources.GetString("cbcClassTrib.Items40"),
            resources.GetString("cbcClassTrib.Items41"),
            "200046-Operações com bens imóveis, observado o art. 261 da Lei Complementar nº 214" +
                ", de 2025.",
            "200047-Bares e Restaurantes, observado o art. 275 da Lei Complementar nº 214, de 2" +
                "025.",
            "200048-Hotelaria, Parques de Diversão e Parques Temáticos, observado o art. 281 da" +
                " Lei Complementar nº 214, de 2025.",
            "200049-Transporte coletivo de passageiros rodoviário, ferroviário e hidroviário int" +
                "ermunicipais e interestaduais, observado o art. 286 da Lei Complementar nº 214, " +
                "de 2025.",
            "200050-Serviços de transporte aéreo regional coletivo de passageiros ou de carga, o" +
                "bservado o art. 287 da Lei Complementar nº 214, de 2025.",
            "200051-Agências de Turismo, observado o art. 289 da Lei Complementar nº 214, de 202" +
                "5.",
            resources.GetString("cbcClassTrib.Items42"),
            "210001-Redutor social aplicado uma única vez na alienação de bem imóvel residencial" +
                " novo, observado o art. 259 da Lei Complementar nº 214, de 2025.",
            "210002-Redutor social aplicado uma única vez na alienação de lote residencial, obse" +
                "rvado o art. 259 da Lei Complementar nº 214, de 2025.",
            "210003-Redutor social em operações de locação, cessão onerosa e arrendamento de bens" +
                " imóveis de uso residencial, observado o art. 260 da Lei Complementar nº 214, de " +
                "2025.",
            "220001-Incorporação imobiliária submetida ao regime especial de tributação, observa" +
                "do o art. 485 da Lei Complementar nº 214, de 2025.",
            "220002-Incorporação imobiliária submetida ao regime especial de tributação, observa" +
                "do o art. 485 da Lei Complementar nº 214, de 2025.",
            "220003-Alienação de imóvel decorrente de parcelamento do solo, observado o art. 486" +
                " da Lei Complementar nº 214, de 2025.",
            "221001-Locação, cessão onerosa ou arrendamento de bem imóvel com alíquota sobre a r" +
                "eceita bruta, observado o art. 487 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTrib.Items43"),
            resources.GetString("cbcClassTrib.Items44"),
            "410001-Fornecimento de bonificações quando constem do respectivo documento fiscal e " +
                "que não dependam de evento posterior, observado o art. 5º da Lei Complementar nº" +
                " 214, de 2025.",
            "410002-Transferências entre estabelecimentos pertencentes ao mesmo contribuinte, ob" +
                "servado o art. 6º da Lei Complementar nº 214, de 2025.",
            "410003-Doações que não tenham por objeto bens ou serviços que tenham permitido a ap" +
                "ropriação de créditos pelo doador, observado o art. 6º da Lei Complementar nº 21" +
                "4, de 2025.",
            "410004-Exportações de bens e serviços, observado o art. 8º da Lei Complementar nº 21" +
                "4, de 2025.",
            "410005-Fornecimentos realizados pela União, pelos Estados, pelo Distrito Federal e p" +
                "elos Municípios, observado o art. 9º da Lei Complementar nº 214, de 2025.",
            "410006-Fornecimentos realizados por entidades religiosas e templos de qualquer culto" +
                ", inclusive suas organizações assistenciais e beneficentes, observado o art. 9º d" +
                "a Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTrib.Items45"),
            "410008-Fornecimentos de livros, jornais, periódicos e do papel destinado a sua impre" +
                "ssão, observado o art. 9º da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTrib.Items46"),
            "410010-\"Fornecimentos de serviço de comunicação nas modalidades de radiodifusão son" +
                "ora e de sons e imagens de recepção livre e gratuita, observado o art. 9º da Lei " +
                "Complementar nº 214, de 2025.\"",
            "410011-Fornecimentos de ouro, quando definido em lei como ativo financeiro ou instr" +
                "umento cambial, observado o art. 9º da Lei Complementar nº 214, de 2025.",
            "410012-Fornecimento de condomínio edilício não optante pelo regime regular, observad" +
                "o o art. 26 da Lei Complementar nº 214, de 2025.",
            "410013-Exportações de combustíveis, observado o art. 98 da Lei Complementar nº 214, " +
                "de 2025.",
            "410014-Fornecimento de produtor rural não contribuinte, observado o art. 164 da Lei " +
                "Complementar nº 214, de 2025.",
            "410015-Fornecimento por transportador autônomo não contribuinte, observado o art. 1" +
                "69 da Lei Complementar nº 214, de 2025.",
            "410016-Fornecimento ou aquisição de resíduos sólidos, observado o art. 170 da Lei Co" +
                "mplementar nº 214, de 2025.",
            "410017-Aquisição de bem móvel com crédito presumido sob condição de revenda realizad" +
                "a, observado o art. 171 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTrib.Items47"),
            "410019-Exclusão da gorjeta na base de cálculo no fornecimento de alimentação, observ" +
                "ado o art. 274 da Lei Complementar nº 214, de 2025.",
            "410020-Exclusão do valor de intermediação na base de cálculo no fornecimento de alim" +
                "entação, observado o art. 274 da Lei Complementar nº 214, de 2025.",
            "410021-Contribuição de que trata o art. 149-A da Constituição Federal, observado o a" +
                "rt. 12 da Lei Complementar nº 214, de 2025.",
            "410022-Consolidação da propriedade pelo credor de bens móveis ou imóveis que tenham " +
                "sido objeto de garantia, observado o art. 200 da Lei Complementar nº 214, de 202" +
                "5.",
            resources.GetString("cbcClassTrib.Items48"),
            "410024-Consolidação da propriedade pelo grupo de consórcio de bem que tenha sido ob" +
                "jeto de garantia, observado o art. 204 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTrib.Items49"),
            "410026-Doações sem contraprestação em benefício do doador, com anulação de crédito " +
                "apropriados pelo doador referente ao fornecimento doado, observado o art. 6º da L" +
                "ei Complementar nº 214, de 2025.",
            "410999-Operações não onerosas sem previsão de tributação, não especificadas anterio" +
                "rmente, observado o art. 4º da Lei Complementar nº 214, de 2025.",
            "510002-Operações, sujeitas a diferimento, com insumos agropecuários e aquícolas dest" +
                "inados a produtor rural não contribuinte, observado o art. 138 da Lei Complementa" +
                "r nº 214, de 2025.",
            resources.GetString("cbcClassTrib.Items50"),
            "515001-Operações, sujeitas a diferimento, com insumos agropecuários e aquícolas dest" +
                "inados a produtor rural não contribuinte, observado o art. 138 da Lei Complementa" +
                "r nº 214, de 2025.",
            "550001-Exportações de bens materiais, observado o art. 82 da Lei Complementar nº 214" +
                ", de 2025.",
            "550002-Regime de Trânsito, observado o art. 84 da Lei Complementar nº 214, de 2025.",
            "550003-Regimes de Depósito, observado o art. 85 da Lei Complementar nº 214, de 2025." +
                "",
            "550004-Regimes de Depósito, observado o art. 87 da Lei Complementar nº 214, de 2025." +
                "",
            "550005-Regimes de Depósito, observado o art. 87 da Lei Complementar nº 214, de 2025." +
                "",
            "550006-Regimes de Permanência Temporária, observado o art. 88 da Lei Complementar n" +
                "º 214, de 2025.",
            "550007-Regimes de Aperfeiçoamento, observado o art. 90 da Lei Complementar nº 214, d" +
                "e 2025.",
            "550008-Importação de bens para o Regime de Repetro-Temporário, de que tratam o inciso" +
                " I do art. 93 da Lei Complementar nº 214, de 2025.",
            "550009-GNL-Temporário, de que trata o inciso II do art. 93 da Lei Complementar nº 214" +
                ", de 2025.",
            "550010-Repetro-Permanente, de que trata o inciso III do art. 93 da Lei Complementar" +
                " nº 214, de 2025.",
            "550011-Repetro-Industrialização, de que trata o inciso IV do art. 93 da Lei Complemen" +
                "tar nº 214, de 2025.",
            "550012-Repetro-Nacional, de que trata o inciso V do art. 93 da Lei Complementar nº 21" +
                "4, de 2025.",
            "550013-Repetro-Entreposto, de que trata o inciso VI do art. 93 da Lei Complementar n" +
                "º 214, de 2025.",
            "550014-Zona de Processamento de Exportação, observado os arts. 99, 100 e 102 da Lei " +
                "Complementar nº 214, de 2025.",
            "550015-Regime Tributário para Incentivo à Modernização e à Ampliação da Estrutura Po" +
                "rtuária - Reporto, observado o art. 105 da Lei Complementar nº 214, de 2025.",
            "550016-Regime Especial de Incentivos para o Desenvolvimento da Infraestrutura - Reid" +
                "i, observado o art. 106 da Lei Complementar nº 214, de 2025.",
            "550017-Regime Tributário para Incentivo à Atividade Econômica Naval – Renaval, obser" +
                "vado o art. 107 da Lei Complementar nº 214, de 2025.",
            "550018-Desoneração da aquisição de bens de capital, observado o art. 109 da Lei Compl" +
                "ementar nº 214, de 2025.",
            "550019-Importação de bem material por indústria incentivada para utilização na Zona " +
                "Franca de Manaus, observado o art. 443 da Lei Complementar nº 214, de 2025.",
            "550020-Áreas de livre comércio, observado o art. 461 da Lei Complementar nº 214, de 2" +
                "025.",
            resources.GetString("cbcClassTrib.Items51"),
            "620001-Tributação monofásica sobre combustíveis, observados os art. 172 e art. 179 I" +
                " da Lei Complementar nº 214, de 2025.",
            "620002-Tributação monofásica com responsabilidade pela retenção sobre combustíveis, " +
                "observado o art. 178 da Lei Complementar nº 214, de 2025.",
            "620003-Tributação monofásica com tributos retidos por responsabilidade sobre combust" +
                "íveis, observado o art. 178 da Lei Complementar nº 214, de 2025.",
            "620004-Tributação monofásica sobre mistura de EAC com gasolina A em percentual super" +
                "ior ou inferior ao obrigatório, observado o art. 179 da Lei Complementar nº 214, " +
                "de 2025.",
            "620005-Tributação monofásica sobre mistura de EAC com gasolina A em percentual super" +
                "ior ou inferior ao obrigatório, observado o art. 179 da Lei Complementar nº 214, " +
                "de 2025.",
            "620006-Tributação monofásica sobre combustíveis cobrada anteriormente, observador o " +
                "art. 180 da Lei Complementar nº 214, de 2025.",
            "800001-Fusão, cisão ou incorporação, observado o art. 55 da Lei Complementar nº 214," +
                " de 2025.",
            resources.GetString("cbcClassTrib.Items52"),
            "810001-Crédito presumido de IBS sobre o valor apurado nos fornecimentos a partir da " +
                "Zona Franca de Manaus, observado o art. 450 da Lei Complementar nº 214, de 2025.",
            "811001-Anulação de crédito proporcional ao valor das operações imunes e isentas, obs" +
                "ervado o art. 51 da Lei Complementar nº 214, de 2025.",
            "811002-Débitos de notas fiscais não processadas na apuração, observado o art. 45 da " +
                "Lei Complementar nº 214, de 2025.",
            "811003-Débitos apurados após o desenquadramento do regime Simples Nacional, observad" +
                "o o art. 41 da Lei Complementar nº 214, de 2025.",
            "820001-Documento com informações de fornecimento de serviços de planos de assinstênc" +
                "ia à saúde, mas com tributação realizada por outro meio, observado o art. 235 da " +
                "Lei Complementar nº 214, de 2025.",
            "820002-Documento com informações de fornecimento de serviços de planos de assinstênc" +
                "ia funerária, mas com tributação realizada por outro meio, observado o art. 236 d" +
                "a Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTrib.Items53"),
            "820004-Documento com informações de prestação de serviços de consursos de prognóstic" +
                "os, mas com tributação realizada por outro meio, observado o art. 248 da Lei Comp" +
                "lementar nº 214, de 2025.",
            "820005-Documento com informações de alienação de bens imóveis, mas com tributação re" +
                "alizada por outro meio, observado o art. 254 da Lei Complementar nº 214, de 2025." +
                "",
            "820006-Documento com informações de fornecimento de serviços de exploração de via, m" +
                "as com tributação realizada por outro meio, observado o art. 11 da Lei Complemen" +
                "tar nº 214, de 2025.",
            "830001-Documento com exclusão da base de cálculo da CBS e do IBS refrente à energia " +
                "elétrica fornecida pela distribuidora à unidade consumidora, conforme Art 28, par" +
                "ágrafos 3° e 4°."});
            this.cbcClassTrib.Location = new System.Drawing.Point(291, 48);
            this.cbcClassTrib.Name = "cbcClassTrib";
            this.cbcClassTrib.Size = new System.Drawing.Size(280, 20);
            this.cbcClassTrib.TabIndex = 512;
            this.cbcClassTrib.SelectedIndexChanged += new System.EventHandler(this.cbcClassTrib_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label24.Location = new System.Drawing.Point(3, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(212, 12);
            this.label24.TabIndex = 511;
            this.label24.Text = "Código da Situação Tributária do IBS/CBS";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbCSTIBSCBS
            // 
            this.cbCSTIBSCBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCSTIBSCBS.DropDownWidth = 600;
            this.cbCSTIBSCBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCSTIBSCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCSTIBSCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbCSTIBSCBS.FormattingEnabled = true;
            this.cbCSTIBSCBS.Items.AddRange(new object[] {
            "000-Tributação integral",
            "010-Tributação com alíquotas uniformes",
            "011-Tributação com alíquotas uniformes reduzidas",
            "200-Alíquota reduzida",
            "220-Alíquota fixa",
            "221-Alíquota fixa proporcional",
            "222-Redução de base de cálculo",
            "400-Isenção",
            "410-Imunidade e não incidência",
            "510-Diferimento",
            "515-Diferimento com redução de alíquota",
            "550-Suspensão",
            "620-Tributação monofásica",
            "800-Transferência de crédito",
            "810-Ajuste de IBS na ZFM",
            "811-Ajuste",
            "820-Tributação em declaração de regime específico"});
            this.cbCSTIBSCBS.Location = new System.Drawing.Point(5, 48);
            this.cbCSTIBSCBS.Name = "cbCSTIBSCBS";
            this.cbCSTIBSCBS.Size = new System.Drawing.Size(280, 20);
            this.cbCSTIBSCBS.TabIndex = 510;
            this.cbCSTIBSCBS.SelectedIndexChanged += new System.EventHandler(this.cbCSTIBSCBS_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.DodgerBlue;
            this.label31.Dock = System.Windows.Forms.DockStyle.Top;
            this.label31.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(0, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(1125, 18);
            this.label31.TabIndex = 496;
            this.label31.Text = "IBS/CBS";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // painel_com_bordas9
            // 
            this.painel_com_bordas9.Arredondamento_borda = 1;
            this.painel_com_bordas9.BackColor = System.Drawing.Color.White;
            this.painel_com_bordas9.Controls.Add(this.txtvIBSUF);
            this.painel_com_bordas9.Controls.Add(this.pnRedAliqUF);
            this.painel_com_bordas9.Controls.Add(this.label36);
            this.painel_com_bordas9.Controls.Add(this.txtvDevTribUF);
            this.painel_com_bordas9.Controls.Add(this.label35);
            this.painel_com_bordas9.Controls.Add(this.label38);
            this.painel_com_bordas9.Controls.Add(this.txtpIBSUF);
            this.painel_com_bordas9.Controls.Add(this.label12);
            this.painel_com_bordas9.Controls.Add(this.pnDiferimentoIBS);
            this.painel_com_bordas9.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.painel_com_bordas9.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.painel_com_bordas9.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.painel_com_bordas9.ForeColor = System.Drawing.Color.Navy;
            this.painel_com_bordas9.largura_borda = 1;
            this.painel_com_bordas9.Location = new System.Drawing.Point(15, 151);
            this.painel_com_bordas9.Name = "painel_com_bordas9";
            this.painel_com_bordas9.Size = new System.Drawing.Size(558, 147);
            this.painel_com_bordas9.TabIndex = 523;
            this.painel_com_bordas9.Paint += new System.Windows.Forms.PaintEventHandler(this.painel_com_bordas9_Paint);
            // 
            // txtvIBSUF
            // 
            this.txtvIBSUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvIBSUF.casas_decimais_manual = false;
            this.txtvIBSUF.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvIBSUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvIBSUF.Location = new System.Drawing.Point(384, 114);
            this.txtvIBSUF.Name = "txtvIBSUF";
            this.txtvIBSUF.numero_casas_decimais_manual = 6;
            this.txtvIBSUF.Size = new System.Drawing.Size(90, 18);
            this.txtvIBSUF.TabIndex = 505;
            this.txtvIBSUF.Text = "0,0000";
            this.txtvIBSUF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnRedAliqUF
            // 
            this.pnRedAliqUF.Arredondamento_borda = 1;
            this.pnRedAliqUF.BackColor = System.Drawing.Color.White;
            this.pnRedAliqUF.Controls.Add(this.txtpRedAliqIBSUF);
            this.pnRedAliqUF.Controls.Add(this.label37);
            this.pnRedAliqUF.Controls.Add(this.label40);
            this.pnRedAliqUF.Controls.Add(this.txtpAliqEfetUF);
            this.pnRedAliqUF.Controls.Add(this.label39);
            this.pnRedAliqUF.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnRedAliqUF.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnRedAliqUF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnRedAliqUF.ForeColor = System.Drawing.Color.Navy;
            this.pnRedAliqUF.largura_borda = 1;
            this.pnRedAliqUF.Location = new System.Drawing.Point(330, 21);
            this.pnRedAliqUF.Name = "pnRedAliqUF";
            this.pnRedAliqUF.Size = new System.Drawing.Size(220, 60);
            this.pnRedAliqUF.TabIndex = 519;
            // 
            // txtpRedAliqIBSUF
            // 
            this.txtpRedAliqIBSUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpRedAliqIBSUF.casas_decimais_manual = false;
            this.txtpRedAliqIBSUF.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpRedAliqIBSUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpRedAliqIBSUF.Location = new System.Drawing.Point(11, 38);
            this.txtpRedAliqIBSUF.Name = "txtpRedAliqIBSUF";
            this.txtpRedAliqIBSUF.numero_casas_decimais_manual = 6;
            this.txtpRedAliqIBSUF.Size = new System.Drawing.Size(81, 18);
            this.txtpRedAliqIBSUF.TabIndex = 503;
            this.txtpRedAliqIBSUF.Text = "0,0000";
            this.txtpRedAliqIBSUF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label37.Location = new System.Drawing.Point(9, 23);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(87, 12);
            this.label37.TabIndex = 504;
            this.label37.Text = "% Red. Alíquota";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.DodgerBlue;
            this.label40.Dock = System.Windows.Forms.DockStyle.Top;
            this.label40.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.White;
            this.label40.Location = new System.Drawing.Point(0, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(220, 18);
            this.label40.TabIndex = 496;
            this.label40.Text = "Redução da Alíquota";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label36.Location = new System.Drawing.Point(383, 99);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(68, 12);
            this.label36.TabIndex = 506;
            this.label36.Text = "Valor IBS UF";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtvDevTribUF
            // 
            this.txtvDevTribUF.BackColor = System.Drawing.Color.White;
            this.txtvDevTribUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvDevTribUF.casas_decimais_manual = false;
            this.txtvDevTribUF.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvDevTribUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvDevTribUF.Location = new System.Drawing.Point(96, 39);
            this.txtvDevTribUF.Name = "txtvDevTribUF";
            this.txtvDevTribUF.numero_casas_decimais_manual = 6;
            this.txtvDevTribUF.Size = new System.Drawing.Size(134, 18);
            this.txtvDevTribUF.TabIndex = 512;
            this.txtvDevTribUF.Text = "0,00";
            this.txtvDevTribUF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvDevTribUF, "No fornecimento de energia elétrica, água, esgoto e");
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label35.Location = new System.Drawing.Point(95, 25);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(135, 12);
            this.label35.TabIndex = 513;
            this.label35.Text = "Valor do tributo devolvido";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.DodgerBlue;
            this.label38.Dock = System.Windows.Forms.DockStyle.Top;
            this.label38.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.White;
            this.label38.Location = new System.Drawing.Point(0, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(558, 18);
            this.label38.TabIndex = 496;
            this.label38.Text = "IBS Estadual";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtpAliqEfetUF
            // 
            this.txtpAliqEfetUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpAliqEfetUF.casas_decimais_manual = false;
            this.txtpAliqEfetUF.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpAliqEfetUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpAliqEfetUF.Location = new System.Drawing.Point(118, 38);
            this.txtpAliqEfetUF.Name = "txtpAliqEfetUF";
            this.txtpAliqEfetUF.numero_casas_decimais_manual = 6;
            this.txtpAliqEfetUF.Size = new System.Drawing.Size(97, 18);
            this.txtpAliqEfetUF.TabIndex = 18;
            this.txtpAliqEfetUF.Text = "0,0000";
            this.txtpAliqEfetUF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label39.Location = new System.Drawing.Point(116, 23);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(99, 12);
            this.label39.TabIndex = 500;
            this.label39.Text = "%Alíquota Efetiva";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtvDevTribMun
            // 
            this.txtvDevTribMun.BackColor = System.Drawing.Color.White;
            this.txtvDevTribMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvDevTribMun.casas_decimais_manual = false;
            this.txtvDevTribMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvDevTribMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvDevTribMun.Location = new System.Drawing.Point(96, 39);
            this.txtvDevTribMun.Name = "txtvDevTribMun";
            this.txtvDevTribMun.numero_casas_decimais_manual = 6;
            this.txtvDevTribMun.Size = new System.Drawing.Size(134, 18);
            this.txtvDevTribMun.TabIndex = 512;
            this.txtvDevTribMun.Text = "0,00";
            this.txtvDevTribMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvDevTribMun, "No fornecimento de energia elétrica, água, esgoto e");
            // 
            // txtvDevTribCBS
            // 
            this.txtvDevTribCBS.BackColor = System.Drawing.Color.White;
            this.txtvDevTribCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvDevTribCBS.casas_decimais_manual = false;
            this.txtvDevTribCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvDevTribCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvDevTribCBS.Location = new System.Drawing.Point(96, 39);
            this.txtvDevTribCBS.Name = "txtvDevTribCBS";
            this.txtvDevTribCBS.numero_casas_decimais_manual = 6;
            this.txtvDevTribCBS.Size = new System.Drawing.Size(134, 18);
            this.txtvDevTribCBS.TabIndex = 512;
            this.txtvDevTribCBS.Text = "0,00";
            this.txtvDevTribCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvDevTribCBS, "No fornecimento de energia elétrica, água, esgoto e");
            // 
            // cbcCredPres
            // 
            this.cbcCredPres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbcCredPres.DropDownWidth = 600;
            this.cbcCredPres.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbcCredPres.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbcCredPres.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbcCredPres.FormattingEnabled = true;
            this.cbcCredPres.Items.AddRange(new object[] {
            "0 - Nenhum",
            "1 - Aquisição de Produtor Rural não contribuinte",
            "2 - Tomador de serviço de transporte de TAC PF não contrib",
            "3 - Aquisição de pessoa física com destino a reciclagem",
            "4 - Aquisição de bens móveis de PF não contrib. para revenda (veículos / brechó)",
            "5 - Regime opcional para cooperativa"});
            this.cbcCredPres.Location = new System.Drawing.Point(9, 39);
            this.cbcCredPres.Name = "cbcCredPres";
            this.cbcCredPres.Size = new System.Drawing.Size(280, 20);
            this.cbcCredPres.TabIndex = 509;
            this.toolTip1.SetToolTip(this.cbcCredPres, "Unidade de Medida Tributável");
            // 
            // txtvCredPresCondSus
            // 
            this.txtvCredPresCondSus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvCredPresCondSus.casas_decimais_manual = false;
            this.txtvCredPresCondSus.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvCredPresCondSus.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvCredPresCondSus.Location = new System.Drawing.Point(199, 86);
            this.txtvCredPresCondSus.Name = "txtvCredPresCondSus";
            this.txtvCredPresCondSus.numero_casas_decimais_manual = 6;
            this.txtvCredPresCondSus.Size = new System.Drawing.Size(122, 18);
            this.txtvCredPresCondSus.TabIndex = 507;
            this.txtvCredPresCondSus.Text = "0,0000";
            this.txtvCredPresCondSus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvCredPresCondSus, "Valor do Crédito Presumido em condição ");
            // 
            // txtvCredPres
            // 
            this.txtvCredPres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvCredPres.casas_decimais_manual = false;
            this.txtvCredPres.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvCredPres.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvCredPres.Location = new System.Drawing.Point(103, 86);
            this.txtvCredPres.Name = "txtvCredPres";
            this.txtvCredPres.numero_casas_decimais_manual = 6;
            this.txtvCredPres.Size = new System.Drawing.Size(90, 18);
            this.txtvCredPres.TabIndex = 505;
            this.txtvCredPres.Text = "0,0000";
            this.txtvCredPres.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvCredPres, "Valor da alíquota ");
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label29.Location = new System.Drawing.Point(101, 71);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(86, 12);
            this.label29.TabIndex = 506;
            this.label29.Text = "Val Cred Presum";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label29, "Valor do Crédito Presumido ");
            // 
            // txtpCredPres
            // 
            this.txtpCredPres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpCredPres.casas_decimais_manual = false;
            this.txtpCredPres.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpCredPres.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpCredPres.Location = new System.Drawing.Point(13, 86);
            this.txtpCredPres.Name = "txtpCredPres";
            this.txtpCredPres.numero_casas_decimais_manual = 6;
            this.txtpCredPres.Size = new System.Drawing.Size(84, 18);
            this.txtpCredPres.TabIndex = 18;
            this.txtpCredPres.Text = "0,0000";
            this.txtpCredPres.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpCredPres, "Percentual do Crédito Presumido");
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label33.Location = new System.Drawing.Point(1, 24);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(229, 12);
            this.label33.TabIndex = 504;
            this.label33.Text = "Código de Classificação do Crédito Presumido";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label33, "Valor da Base de Cálcula da Desoneração");
            // 
            // cbcCredPresCBS
            // 
            this.cbcCredPresCBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbcCredPresCBS.DropDownWidth = 600;
            this.cbcCredPresCBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbcCredPresCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbcCredPresCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbcCredPresCBS.FormattingEnabled = true;
            this.cbcCredPresCBS.Items.AddRange(new object[] {
            "0 - Nenhum",
            "1 - Aquisição de Produtor Rural não contribuinte",
            "2 - Tomador de serviço de transporte de TAC PF não contrib",
            "3 - Aquisição de pessoa física com destino a reciclagem",
            "4 - Aquisição de bens móveis de PF não contrib. para revenda (veículos / brechó)",
            "5 - Regime opcional para cooperativa"});
            this.cbcCredPresCBS.Location = new System.Drawing.Point(9, 39);
            this.cbcCredPresCBS.Name = "cbcCredPresCBS";
            this.cbcCredPresCBS.Size = new System.Drawing.Size(280, 20);
            this.cbcCredPresCBS.TabIndex = 509;
            this.toolTip1.SetToolTip(this.cbcCredPresCBS, "Unidade de Medida Tributável");
            // 
            // txtvCredPresCondSusCBS
            // 
            this.txtvCredPresCondSusCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvCredPresCondSusCBS.casas_decimais_manual = false;
            this.txtvCredPresCondSusCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvCredPresCondSusCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvCredPresCondSusCBS.Location = new System.Drawing.Point(199, 86);
            this.txtvCredPresCondSusCBS.Name = "txtvCredPresCondSusCBS";
            this.txtvCredPresCondSusCBS.numero_casas_decimais_manual = 6;
            this.txtvCredPresCondSusCBS.Size = new System.Drawing.Size(122, 18);
            this.txtvCredPresCondSusCBS.TabIndex = 507;
            this.txtvCredPresCondSusCBS.Text = "0,0000";
            this.txtvCredPresCondSusCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvCredPresCondSusCBS, "Valor do Crédito Presumido em condição ");
            // 
            // txtvCredPresCBS
            // 
            this.txtvCredPresCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvCredPresCBS.casas_decimais_manual = false;
            this.txtvCredPresCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvCredPresCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvCredPresCBS.Location = new System.Drawing.Point(103, 86);
            this.txtvCredPresCBS.Name = "txtvCredPresCBS";
            this.txtvCredPresCBS.numero_casas_decimais_manual = 6;
            this.txtvCredPresCBS.Size = new System.Drawing.Size(90, 18);
            this.txtvCredPresCBS.TabIndex = 505;
            this.txtvCredPresCBS.Text = "0,0000";
            this.txtvCredPresCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvCredPresCBS, "Valor da alíquota ");
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label43.Location = new System.Drawing.Point(101, 71);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(86, 12);
            this.label43.TabIndex = 506;
            this.label43.Text = "Val Cred Presum";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label43, "Valor do Crédito Presumido ");
            // 
            // txtcCredPresCBS
            // 
            this.txtcCredPresCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcCredPresCBS.casas_decimais_manual = false;
            this.txtcCredPresCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcCredPresCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtcCredPresCBS.Location = new System.Drawing.Point(13, 86);
            this.txtcCredPresCBS.Name = "txtcCredPresCBS";
            this.txtcCredPresCBS.numero_casas_decimais_manual = 6;
            this.txtcCredPresCBS.Size = new System.Drawing.Size(84, 18);
            this.txtcCredPresCBS.TabIndex = 18;
            this.txtcCredPresCBS.Text = "0,0000";
            this.txtcCredPresCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtcCredPresCBS, "Percentual do Crédito Presumido");
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label44.Location = new System.Drawing.Point(1, 24);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(229, 12);
            this.label44.TabIndex = 504;
            this.label44.Text = "Código de Classificação do Crédito Presumido";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label44, "Valor da Base de Cálcula da Desoneração");
            // 
            // txtValTribIBSUf
            // 
            this.txtValTribIBSUf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValTribIBSUf.casas_decimais_manual = false;
            this.txtValTribIBSUf.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValTribIBSUf.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValTribIBSUf.Location = new System.Drawing.Point(109, 41);
            this.txtValTribIBSUf.Name = "txtValTribIBSUf";
            this.txtValTribIBSUf.numero_casas_decimais_manual = 6;
            this.txtValTribIBSUf.Size = new System.Drawing.Size(90, 18);
            this.txtValTribIBSUf.TabIndex = 505;
            this.txtValTribIBSUf.Text = "0,0000";
            this.txtValTribIBSUf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValTribIBSUf, "Valor da alíquota ");
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label58.Location = new System.Drawing.Point(107, 26);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(80, 12);
            this.label58.TabIndex = 506;
            this.label58.Text = "Val Trib IBS UF";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label58, "Valor do Crédito Presumido ");
            // 
            // txtAliqIBSUf
            // 
            this.txtAliqIBSUf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliqIBSUf.casas_decimais_manual = false;
            this.txtAliqIBSUf.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliqIBSUf.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliqIBSUf.Location = new System.Drawing.Point(11, 40);
            this.txtAliqIBSUf.Name = "txtAliqIBSUf";
            this.txtAliqIBSUf.numero_casas_decimais_manual = 6;
            this.txtAliqIBSUf.Size = new System.Drawing.Size(84, 18);
            this.txtAliqIBSUf.TabIndex = 18;
            this.txtAliqIBSUf.Text = "0,0000";
            this.txtAliqIBSUf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliqIBSUf, "Percentual do Crédito Presumido");
            // 
            // txtValTribIBSMun
            // 
            this.txtValTribIBSMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValTribIBSMun.casas_decimais_manual = false;
            this.txtValTribIBSMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValTribIBSMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValTribIBSMun.Location = new System.Drawing.Point(110, 84);
            this.txtValTribIBSMun.Name = "txtValTribIBSMun";
            this.txtValTribIBSMun.numero_casas_decimais_manual = 6;
            this.txtValTribIBSMun.Size = new System.Drawing.Size(90, 18);
            this.txtValTribIBSMun.TabIndex = 509;
            this.txtValTribIBSMun.Text = "0,0000";
            this.txtValTribIBSMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValTribIBSMun, "Valor da alíquota ");
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label57.Location = new System.Drawing.Point(108, 69);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(87, 12);
            this.label57.TabIndex = 510;
            this.label57.Text = "Val Trib IBS Mun";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label57, "Valor do Crédito Presumido ");
            // 
            // txtIBSMun
            // 
            this.txtIBSMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIBSMun.casas_decimais_manual = false;
            this.txtIBSMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIBSMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtIBSMun.Location = new System.Drawing.Point(12, 83);
            this.txtIBSMun.Name = "txtIBSMun";
            this.txtIBSMun.numero_casas_decimais_manual = 6;
            this.txtIBSMun.Size = new System.Drawing.Size(84, 18);
            this.txtIBSMun.TabIndex = 507;
            this.txtIBSMun.Text = "0,0000";
            this.txtIBSMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtIBSMun, "Percentual do Crédito Presumido");
            // 
            // txtValTribCBS
            // 
            this.txtValTribCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValTribCBS.casas_decimais_manual = false;
            this.txtValTribCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValTribCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValTribCBS.Location = new System.Drawing.Point(111, 125);
            this.txtValTribCBS.Name = "txtValTribCBS";
            this.txtValTribCBS.numero_casas_decimais_manual = 6;
            this.txtValTribCBS.Size = new System.Drawing.Size(90, 18);
            this.txtValTribCBS.TabIndex = 513;
            this.txtValTribCBS.Text = "0,0000";
            this.txtValTribCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtValTribCBS, "Valor da alíquota ");
            this.txtValTribCBS.TextChanged += new System.EventHandler(this.textBox_Monetario5_TextChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label62.Location = new System.Drawing.Point(109, 110);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(65, 12);
            this.label62.TabIndex = 514;
            this.label62.Text = "Val Trib CBS";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label62, "Valor do Crédito Presumido ");
            // 
            // txtAliqIBSdoCBS
            // 
            this.txtAliqIBSdoCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliqIBSdoCBS.casas_decimais_manual = false;
            this.txtAliqIBSdoCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliqIBSdoCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliqIBSdoCBS.Location = new System.Drawing.Point(13, 125);
            this.txtAliqIBSdoCBS.Name = "txtAliqIBSdoCBS";
            this.txtAliqIBSdoCBS.numero_casas_decimais_manual = 6;
            this.txtAliqIBSdoCBS.Size = new System.Drawing.Size(84, 18);
            this.txtAliqIBSdoCBS.TabIndex = 511;
            this.txtAliqIBSdoCBS.Text = "0,0000";
            this.txtAliqIBSdoCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliqIBSdoCBS, "Percentual do Crédito Presumido");
            // 
            // painel_com_bordas11
            // 
            this.painel_com_bordas11.Arredondamento_borda = 1;
            this.painel_com_bordas11.BackColor = System.Drawing.Color.White;
            this.painel_com_bordas11.Controls.Add(this.txtvIBSMun);
            this.painel_com_bordas11.Controls.Add(this.label45);
            this.painel_com_bordas11.Controls.Add(this.pnRedAliqMunIBS);
            this.painel_com_bordas11.Controls.Add(this.txtvDevTribMun);
            this.painel_com_bordas11.Controls.Add(this.label49);
            this.painel_com_bordas11.Controls.Add(this.label50);
            this.painel_com_bordas11.Controls.Add(this.txtpIBSMun);
            this.painel_com_bordas11.Controls.Add(this.label52);
            this.painel_com_bordas11.Controls.Add(this.painel_com_bordas13);
            this.painel_com_bordas11.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.painel_com_bordas11.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.painel_com_bordas11.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.painel_com_bordas11.ForeColor = System.Drawing.Color.Navy;
            this.painel_com_bordas11.largura_borda = 1;
            this.painel_com_bordas11.Location = new System.Drawing.Point(18, 304);
            this.painel_com_bordas11.Name = "painel_com_bordas11";
            this.painel_com_bordas11.Size = new System.Drawing.Size(558, 147);
            this.painel_com_bordas11.TabIndex = 524;
            // 
            // txtvIBSMun
            // 
            this.txtvIBSMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvIBSMun.casas_decimais_manual = false;
            this.txtvIBSMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvIBSMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvIBSMun.Location = new System.Drawing.Point(381, 111);
            this.txtvIBSMun.Name = "txtvIBSMun";
            this.txtvIBSMun.numero_casas_decimais_manual = 6;
            this.txtvIBSMun.Size = new System.Drawing.Size(90, 18);
            this.txtvIBSMun.TabIndex = 505;
            this.txtvIBSMun.Text = "0,0000";
            this.txtvIBSMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label45.Location = new System.Drawing.Point(380, 96);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(75, 12);
            this.label45.TabIndex = 506;
            this.label45.Text = "Valor IBS Mun";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnRedAliqMunIBS
            // 
            this.pnRedAliqMunIBS.Arredondamento_borda = 1;
            this.pnRedAliqMunIBS.BackColor = System.Drawing.Color.White;
            this.pnRedAliqMunIBS.Controls.Add(this.txtpRedAliqMun);
            this.pnRedAliqMunIBS.Controls.Add(this.label46);
            this.pnRedAliqMunIBS.Controls.Add(this.label48);
            this.pnRedAliqMunIBS.Controls.Add(this.txtpAliqEfetMun);
            this.pnRedAliqMunIBS.Controls.Add(this.label47);
            this.pnRedAliqMunIBS.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnRedAliqMunIBS.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnRedAliqMunIBS.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnRedAliqMunIBS.ForeColor = System.Drawing.Color.Navy;
            this.pnRedAliqMunIBS.largura_borda = 1;
            this.pnRedAliqMunIBS.Location = new System.Drawing.Point(328, 21);
            this.pnRedAliqMunIBS.Name = "pnRedAliqMunIBS";
            this.pnRedAliqMunIBS.Size = new System.Drawing.Size(219, 60);
            this.pnRedAliqMunIBS.TabIndex = 519;
            // 
            // txtpRedAliqMun
            // 
            this.txtpRedAliqMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpRedAliqMun.casas_decimais_manual = false;
            this.txtpRedAliqMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpRedAliqMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpRedAliqMun.Location = new System.Drawing.Point(10, 37);
            this.txtpRedAliqMun.Name = "txtpRedAliqMun";
            this.txtpRedAliqMun.numero_casas_decimais_manual = 6;
            this.txtpRedAliqMun.Size = new System.Drawing.Size(81, 18);
            this.txtpRedAliqMun.TabIndex = 503;
            this.txtpRedAliqMun.Text = "0,0000";
            this.txtpRedAliqMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label46.Location = new System.Drawing.Point(3, 22);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(87, 12);
            this.label46.TabIndex = 504;
            this.label46.Text = "% Red. Alíquota";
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
            this.label48.Size = new System.Drawing.Size(219, 18);
            this.label48.TabIndex = 496;
            this.label48.Text = "Redução da Alíquota";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtpAliqEfetMun
            // 
            this.txtpAliqEfetMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpAliqEfetMun.casas_decimais_manual = false;
            this.txtpAliqEfetMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpAliqEfetMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpAliqEfetMun.Location = new System.Drawing.Point(117, 37);
            this.txtpAliqEfetMun.Name = "txtpAliqEfetMun";
            this.txtpAliqEfetMun.numero_casas_decimais_manual = 6;
            this.txtpAliqEfetMun.Size = new System.Drawing.Size(97, 18);
            this.txtpAliqEfetMun.TabIndex = 18;
            this.txtpAliqEfetMun.Text = "0,0000";
            this.txtpAliqEfetMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label47.Location = new System.Drawing.Point(115, 22);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(99, 12);
            this.label47.TabIndex = 500;
            this.label47.Text = "%Alíquota Efetiva";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label49.Location = new System.Drawing.Point(95, 25);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(135, 12);
            this.label49.TabIndex = 513;
            this.label49.Text = "Valor do tributo devolvido";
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
            this.label50.Size = new System.Drawing.Size(558, 18);
            this.label50.TabIndex = 496;
            this.label50.Text = "IBS Municipal";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtpIBSMun
            // 
            this.txtpIBSMun.BackColor = System.Drawing.Color.White;
            this.txtpIBSMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpIBSMun.casas_decimais_manual = false;
            this.txtpIBSMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpIBSMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpIBSMun.Location = new System.Drawing.Point(5, 39);
            this.txtpIBSMun.Name = "txtpIBSMun";
            this.txtpIBSMun.numero_casas_decimais_manual = 6;
            this.txtpIBSMun.Size = new System.Drawing.Size(81, 18);
            this.txtpIBSMun.TabIndex = 507;
            this.txtpIBSMun.Text = "0,00";
            this.txtpIBSMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label52.Location = new System.Drawing.Point(4, 25);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(83, 12);
            this.label52.TabIndex = 508;
            this.label52.Text = "%IBS Municipal";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // painel_com_bordas13
            // 
            this.painel_com_bordas13.Arredondamento_borda = 1;
            this.painel_com_bordas13.BackColor = System.Drawing.Color.White;
            this.painel_com_bordas13.Controls.Add(this.txtpDifMun);
            this.painel_com_bordas13.Controls.Add(this.txtvDifMun);
            this.painel_com_bordas13.Controls.Add(this.label54);
            this.painel_com_bordas13.Controls.Add(this.label55);
            this.painel_com_bordas13.Controls.Add(this.label56);
            this.painel_com_bordas13.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.painel_com_bordas13.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.painel_com_bordas13.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.painel_com_bordas13.ForeColor = System.Drawing.Color.Navy;
            this.painel_com_bordas13.largura_borda = 1;
            this.painel_com_bordas13.Location = new System.Drawing.Point(6, 72);
            this.painel_com_bordas13.Name = "painel_com_bordas13";
            this.painel_com_bordas13.Size = new System.Drawing.Size(229, 60);
            this.painel_com_bordas13.TabIndex = 511;
            // 
            // txtpDifMun
            // 
            this.txtpDifMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpDifMun.casas_decimais_manual = false;
            this.txtpDifMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpDifMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpDifMun.Location = new System.Drawing.Point(3, 39);
            this.txtpDifMun.Name = "txtpDifMun";
            this.txtpDifMun.numero_casas_decimais_manual = 6;
            this.txtpDifMun.Size = new System.Drawing.Size(81, 18);
            this.txtpDifMun.TabIndex = 503;
            this.txtpDifMun.Text = "0,0000";
            this.txtpDifMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtvDifMun
            // 
            this.txtvDifMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvDifMun.casas_decimais_manual = false;
            this.txtvDifMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvDifMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvDifMun.Location = new System.Drawing.Point(116, 39);
            this.txtvDifMun.Name = "txtvDifMun";
            this.txtvDifMun.numero_casas_decimais_manual = 6;
            this.txtvDifMun.Size = new System.Drawing.Size(84, 18);
            this.txtvDifMun.TabIndex = 18;
            this.txtvDifMun.Text = "0,0000";
            this.txtvDifMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label54.Location = new System.Drawing.Point(1, 24);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(112, 12);
            this.label54.TabIndex = 504;
            this.label54.Text = "Valor do Diferimento ";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label55.Location = new System.Drawing.Point(114, 24);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(31, 12);
            this.label55.TabIndex = 500;
            this.label55.Text = "Valor";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.DodgerBlue;
            this.label56.Dock = System.Windows.Forms.DockStyle.Top;
            this.label56.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Location = new System.Drawing.Point(0, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(229, 18);
            this.label56.TabIndex = 496;
            this.label56.Text = "Diferimento";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // painel_com_bordas2
            // 
            this.painel_com_bordas2.Arredondamento_borda = 1;
            this.painel_com_bordas2.BackColor = System.Drawing.Color.White;
            this.painel_com_bordas2.Controls.Add(this.txtvCBS);
            this.painel_com_bordas2.Controls.Add(this.label1);
            this.painel_com_bordas2.Controls.Add(this.pnRedAliqCBS);
            this.painel_com_bordas2.Controls.Add(this.txtvDevTribCBS);
            this.painel_com_bordas2.Controls.Add(this.label5);
            this.painel_com_bordas2.Controls.Add(this.label6);
            this.painel_com_bordas2.Controls.Add(this.txtpCBS);
            this.painel_com_bordas2.Controls.Add(this.label7);
            this.painel_com_bordas2.Controls.Add(this.pnDiferimentoCBS);
            this.painel_com_bordas2.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.painel_com_bordas2.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.painel_com_bordas2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.painel_com_bordas2.ForeColor = System.Drawing.Color.Navy;
            this.painel_com_bordas2.largura_borda = 1;
            this.painel_com_bordas2.Location = new System.Drawing.Point(582, 151);
            this.painel_com_bordas2.Name = "painel_com_bordas2";
            this.painel_com_bordas2.Size = new System.Drawing.Size(558, 147);
            this.painel_com_bordas2.TabIndex = 525;
            // 
            // txtvCBS
            // 
            this.txtvCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvCBS.casas_decimais_manual = false;
            this.txtvCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvCBS.Location = new System.Drawing.Point(420, 114);
            this.txtvCBS.Name = "txtvCBS";
            this.txtvCBS.numero_casas_decimais_manual = 6;
            this.txtvCBS.Size = new System.Drawing.Size(90, 18);
            this.txtvCBS.TabIndex = 505;
            this.txtvCBS.Text = "0,0000";
            this.txtvCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(419, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 506;
            this.label1.Text = "Valor CBS";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnRedAliqCBS
            // 
            this.pnRedAliqCBS.Arredondamento_borda = 1;
            this.pnRedAliqCBS.BackColor = System.Drawing.Color.White;
            this.pnRedAliqCBS.Controls.Add(this.txtpRedAliqCBS);
            this.pnRedAliqCBS.Controls.Add(this.label2);
            this.pnRedAliqCBS.Controls.Add(this.label4);
            this.pnRedAliqCBS.Controls.Add(this.txtpAliqEfetCBS);
            this.pnRedAliqCBS.Controls.Add(this.label3);
            this.pnRedAliqCBS.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnRedAliqCBS.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnRedAliqCBS.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnRedAliqCBS.ForeColor = System.Drawing.Color.Navy;
            this.pnRedAliqCBS.largura_borda = 1;
            this.pnRedAliqCBS.Location = new System.Drawing.Point(349, 21);
            this.pnRedAliqCBS.Name = "pnRedAliqCBS";
            this.pnRedAliqCBS.Size = new System.Drawing.Size(203, 60);
            this.pnRedAliqCBS.TabIndex = 519;
            // 
            // txtpRedAliqCBS
            // 
            this.txtpRedAliqCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpRedAliqCBS.casas_decimais_manual = false;
            this.txtpRedAliqCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpRedAliqCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpRedAliqCBS.Location = new System.Drawing.Point(11, 37);
            this.txtpRedAliqCBS.Name = "txtpRedAliqCBS";
            this.txtpRedAliqCBS.numero_casas_decimais_manual = 6;
            this.txtpRedAliqCBS.Size = new System.Drawing.Size(81, 18);
            this.txtpRedAliqCBS.TabIndex = 503;
            this.txtpRedAliqCBS.Text = "0,0000";
            this.txtpRedAliqCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(9, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 12);
            this.label2.TabIndex = 504;
            this.label2.Text = "% Red. Alíquota";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.DodgerBlue;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(203, 18);
            this.label4.TabIndex = 496;
            this.label4.Text = "Redução da Alíquota";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label5.Location = new System.Drawing.Point(95, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 12);
            this.label5.TabIndex = 513;
            this.label5.Text = "Valor do tributo devolvido";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtpAliqEfetCBS
            // 
            this.txtpAliqEfetCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpAliqEfetCBS.casas_decimais_manual = false;
            this.txtpAliqEfetCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpAliqEfetCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpAliqEfetCBS.Location = new System.Drawing.Point(104, 37);
            this.txtpAliqEfetCBS.Name = "txtpAliqEfetCBS";
            this.txtpAliqEfetCBS.numero_casas_decimais_manual = 6;
            this.txtpAliqEfetCBS.Size = new System.Drawing.Size(97, 18);
            this.txtpAliqEfetCBS.TabIndex = 18;
            this.txtpAliqEfetCBS.Text = "0,0000";
            this.txtpAliqEfetCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.DodgerBlue;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(558, 18);
            this.label6.TabIndex = 496;
            this.label6.Text = "CBS";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtpCBS
            // 
            this.txtpCBS.BackColor = System.Drawing.Color.White;
            this.txtpCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpCBS.casas_decimais_manual = false;
            this.txtpCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpCBS.Location = new System.Drawing.Point(5, 39);
            this.txtpCBS.Name = "txtpCBS";
            this.txtpCBS.numero_casas_decimais_manual = 6;
            this.txtpCBS.Size = new System.Drawing.Size(81, 18);
            this.txtpCBS.TabIndex = 507;
            this.txtpCBS.Text = "0,00";
            this.txtpCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label7.Location = new System.Drawing.Point(4, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 508;
            this.label7.Text = "%CBS";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label3.Location = new System.Drawing.Point(102, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 12);
            this.label3.TabIndex = 500;
            this.label3.Text = "%Alíquota Efetiva";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnDiferimentoCBS
            // 
            this.pnDiferimentoCBS.Arredondamento_borda = 1;
            this.pnDiferimentoCBS.BackColor = System.Drawing.Color.White;
            this.pnDiferimentoCBS.Controls.Add(this.txtpDifCBS);
            this.pnDiferimentoCBS.Controls.Add(this.txtvDifCBS);
            this.pnDiferimentoCBS.Controls.Add(this.label8);
            this.pnDiferimentoCBS.Controls.Add(this.label9);
            this.pnDiferimentoCBS.Controls.Add(this.label10);
            this.pnDiferimentoCBS.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnDiferimentoCBS.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnDiferimentoCBS.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnDiferimentoCBS.ForeColor = System.Drawing.Color.Navy;
            this.pnDiferimentoCBS.largura_borda = 1;
            this.pnDiferimentoCBS.Location = new System.Drawing.Point(6, 72);
            this.pnDiferimentoCBS.Name = "pnDiferimentoCBS";
            this.pnDiferimentoCBS.Size = new System.Drawing.Size(229, 60);
            this.pnDiferimentoCBS.TabIndex = 511;
            // 
            // txtpDifCBS
            // 
            this.txtpDifCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpDifCBS.casas_decimais_manual = false;
            this.txtpDifCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpDifCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpDifCBS.Location = new System.Drawing.Point(3, 39);
            this.txtpDifCBS.Name = "txtpDifCBS";
            this.txtpDifCBS.numero_casas_decimais_manual = 6;
            this.txtpDifCBS.Size = new System.Drawing.Size(81, 18);
            this.txtpDifCBS.TabIndex = 503;
            this.txtpDifCBS.Text = "0,0000";
            this.txtpDifCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtvDifCBS
            // 
            this.txtvDifCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvDifCBS.casas_decimais_manual = false;
            this.txtvDifCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvDifCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvDifCBS.Location = new System.Drawing.Point(116, 39);
            this.txtvDifCBS.Name = "txtvDifCBS";
            this.txtvDifCBS.numero_casas_decimais_manual = 6;
            this.txtvDifCBS.Size = new System.Drawing.Size(84, 18);
            this.txtvDifCBS.TabIndex = 18;
            this.txtvDifCBS.Text = "0,0000";
            this.txtvDifCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label8.Location = new System.Drawing.Point(1, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 12);
            this.label8.TabIndex = 504;
            this.label8.Text = "Valor do Diferimento ";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label9.Location = new System.Drawing.Point(114, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 12);
            this.label9.TabIndex = 500;
            this.label9.Text = "Valor";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.DodgerBlue;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(229, 18);
            this.label10.TabIndex = 496;
            this.label10.Text = "Diferimento";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnTribRegular
            // 
            this.pnTribRegular.Arredondamento_borda = 1;
            this.pnTribRegular.BackColor = System.Drawing.Color.White;
            this.pnTribRegular.Controls.Add(this.pnTribRegCBS);
            this.pnTribRegular.Controls.Add(this.label13);
            this.pnTribRegular.Controls.Add(this.pnTribRegMun);
            this.pnTribRegular.Controls.Add(this.cbcClassTribReg);
            this.pnTribRegular.Controls.Add(this.pnTribRegUF);
            this.pnTribRegular.Controls.Add(this.label11);
            this.pnTribRegular.Controls.Add(this.cbgTribRegular);
            this.pnTribRegular.Controls.Add(this.label20);
            this.pnTribRegular.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnTribRegular.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnTribRegular.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnTribRegular.ForeColor = System.Drawing.Color.Navy;
            this.pnTribRegular.largura_borda = 1;
            this.pnTribRegular.Location = new System.Drawing.Point(18, 457);
            this.pnTribRegular.Name = "pnTribRegular";
            this.pnTribRegular.Size = new System.Drawing.Size(558, 147);
            this.pnTribRegular.TabIndex = 526;
            // 
            // pnTribRegCBS
            // 
            this.pnTribRegCBS.Arredondamento_borda = 1;
            this.pnTribRegCBS.BackColor = System.Drawing.Color.White;
            this.pnTribRegCBS.Controls.Add(this.txtvTribRegIBSCBS);
            this.pnTribRegCBS.Controls.Add(this.label25);
            this.pnTribRegCBS.Controls.Add(this.txtpAliqEfetRegCBS);
            this.pnTribRegCBS.Controls.Add(this.label27);
            this.pnTribRegCBS.Controls.Add(this.label28);
            this.pnTribRegCBS.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnTribRegCBS.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnTribRegCBS.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnTribRegCBS.ForeColor = System.Drawing.Color.Navy;
            this.pnTribRegCBS.largura_borda = 1;
            this.pnTribRegCBS.Location = new System.Drawing.Point(374, 72);
            this.pnTribRegCBS.Name = "pnTribRegCBS";
            this.pnTribRegCBS.Size = new System.Drawing.Size(181, 67);
            this.pnTribRegCBS.TabIndex = 529;
            // 
            // txtvTribRegIBSCBS
            // 
            this.txtvTribRegIBSCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvTribRegIBSCBS.casas_decimais_manual = false;
            this.txtvTribRegIBSCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvTribRegIBSCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvTribRegIBSCBS.Location = new System.Drawing.Point(93, 38);
            this.txtvTribRegIBSCBS.Name = "txtvTribRegIBSCBS";
            this.txtvTribRegIBSCBS.numero_casas_decimais_manual = 6;
            this.txtvTribRegIBSCBS.Size = new System.Drawing.Size(80, 18);
            this.txtvTribRegIBSCBS.TabIndex = 509;
            this.txtvTribRegIBSCBS.Text = "0,0000";
            this.txtvTribRegIBSCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label25.Location = new System.Drawing.Point(92, 23);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 510;
            this.label25.Text = "Valor CBS";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtpAliqEfetRegCBS
            // 
            this.txtpAliqEfetRegCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpAliqEfetRegCBS.casas_decimais_manual = false;
            this.txtpAliqEfetRegCBS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpAliqEfetRegCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpAliqEfetRegCBS.Location = new System.Drawing.Point(7, 38);
            this.txtpAliqEfetRegCBS.Name = "txtpAliqEfetRegCBS";
            this.txtpAliqEfetRegCBS.numero_casas_decimais_manual = 6;
            this.txtpAliqEfetRegCBS.Size = new System.Drawing.Size(80, 18);
            this.txtpAliqEfetRegCBS.TabIndex = 507;
            this.txtpAliqEfetRegCBS.Text = "0,0000";
            this.txtpAliqEfetRegCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label27.Location = new System.Drawing.Point(5, 23);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(76, 12);
            this.label27.TabIndex = 508;
            this.label27.Text = "%Alíq Efetiva";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.DodgerBlue;
            this.label28.Dock = System.Windows.Forms.DockStyle.Top;
            this.label28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(0, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(181, 18);
            this.label28.TabIndex = 496;
            this.label28.Text = "Tributação Regular CBS";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label13.Location = new System.Drawing.Point(273, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(172, 12);
            this.label13.TabIndex = 515;
            this.label13.Text = "Código da Classificação Tributária";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnTribRegMun
            // 
            this.pnTribRegMun.Arredondamento_borda = 1;
            this.pnTribRegMun.BackColor = System.Drawing.Color.White;
            this.pnTribRegMun.Controls.Add(this.txtvTribRegIBSMun);
            this.pnTribRegMun.Controls.Add(this.label21);
            this.pnTribRegMun.Controls.Add(this.txtpAliqEfetRegIBSMun);
            this.pnTribRegMun.Controls.Add(this.label22);
            this.pnTribRegMun.Controls.Add(this.label23);
            this.pnTribRegMun.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnTribRegMun.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnTribRegMun.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnTribRegMun.ForeColor = System.Drawing.Color.Navy;
            this.pnTribRegMun.largura_borda = 1;
            this.pnTribRegMun.Location = new System.Drawing.Point(189, 72);
            this.pnTribRegMun.Name = "pnTribRegMun";
            this.pnTribRegMun.Size = new System.Drawing.Size(178, 67);
            this.pnTribRegMun.TabIndex = 528;
            // 
            // txtvTribRegIBSMun
            // 
            this.txtvTribRegIBSMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvTribRegIBSMun.casas_decimais_manual = false;
            this.txtvTribRegIBSMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvTribRegIBSMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvTribRegIBSMun.Location = new System.Drawing.Point(89, 38);
            this.txtvTribRegIBSMun.Name = "txtvTribRegIBSMun";
            this.txtvTribRegIBSMun.numero_casas_decimais_manual = 6;
            this.txtvTribRegIBSMun.Size = new System.Drawing.Size(80, 18);
            this.txtvTribRegIBSMun.TabIndex = 509;
            this.txtvTribRegIBSMun.Text = "0,0000";
            this.txtvTribRegIBSMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label21.Location = new System.Drawing.Point(88, 23);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(52, 12);
            this.label21.TabIndex = 510;
            this.label21.Text = "Valor IBS";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtpAliqEfetRegIBSMun
            // 
            this.txtpAliqEfetRegIBSMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpAliqEfetRegIBSMun.casas_decimais_manual = false;
            this.txtpAliqEfetRegIBSMun.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpAliqEfetRegIBSMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpAliqEfetRegIBSMun.Location = new System.Drawing.Point(3, 38);
            this.txtpAliqEfetRegIBSMun.Name = "txtpAliqEfetRegIBSMun";
            this.txtpAliqEfetRegIBSMun.numero_casas_decimais_manual = 6;
            this.txtpAliqEfetRegIBSMun.Size = new System.Drawing.Size(80, 18);
            this.txtpAliqEfetRegIBSMun.TabIndex = 507;
            this.txtpAliqEfetRegIBSMun.Text = "0,0000";
            this.txtpAliqEfetRegIBSMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label22.Location = new System.Drawing.Point(1, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(76, 12);
            this.label22.TabIndex = 508;
            this.label22.Text = "%Alíq Efetiva";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.DodgerBlue;
            this.label23.Dock = System.Windows.Forms.DockStyle.Top;
            this.label23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(178, 18);
            this.label23.TabIndex = 496;
            this.label23.Text = "Trib. Regular Municipal";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbcClassTribReg
            // 
            this.cbcClassTribReg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbcClassTribReg.DropDownWidth = 600;
            this.cbcClassTribReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbcClassTribReg.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbcClassTribReg.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbcClassTribReg.FormattingEnabled = true;
            this.cbcClassTribReg.Items.AddRange(new object[] {
            "000001-Situações tributadas integralmente pelo IBS e CBS.",
            "000002-Exploração de via, observado o art. 11 da Lei Complementar nº 214, de 2025.",
            "000003-Regime automotivo - projetos incentivados, observado o art. 311 da Lei Comp" +
                "lementar nº 214, de 2025.",
            "000004-Regime automotivo - projetos incentivados, observado o art. 312 da Lei Comp" +
                "lementar nº 214, de 2025.",
            "010001-Operações do FGTS não realizadas pela Caixa Econômica Federal, observado o " +
                "art. 212 da Lei Complementar nº 214, de 2025.",
            "011001-Planos de assistência funerária, observado o art. 236 da Lei Complementar n" +
                "º 214, de 2025.",
            "011002-Planos de assistência à saúde, observado o art. 237 da Lei Complementar nº " +
                "214, de 2025.",
            "011003-Intermediação de planos de assistência à saúde, observado o art. 240 da Lei" +
                " Complementar nº 214, de 2025.",
            "011004-Concursos e prognósticos, observado o art. 246 da Lei Complementar nº 214, " +
                "de 2025.",
            "011005-Planos de assistência à saúde de animais domésticos, observado o art. 243 d" +
                "a Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTribReg.Items"),
            resources.GetString("cbcClassTribReg.Items1"),
            resources.GetString("cbcClassTribReg.Items2"),
            resources.GetString("cbcClassTribReg.Items3"),
            resources.GetString("cbcClassTribReg.Items4"),
            resources.GetString("cbcClassTribReg.Items5"),
            resources.GetString("cbcClassTribReg.Items6"),
            resources.GetString("cbcClassTribReg.Items7"),
            resources.GetString("cbcClassTribReg.Items8"),
            resources.GetString("cbcClassTribReg.Items9"),
            resources.GetString("cbcClassTribReg.Items10"),
            resources.GetString("cbcClassTribReg.Items11"),
            resources.GetString("cbcClassTribReg.Items12"),
            resources.GetString("cbcClassTribReg.Items13"),
            resources.GetString("cbcClassTribReg.Items14"),
            resources.GetString("cbcClassTribReg.Items15"),
            resources.GetString("cbcClassTribReg.Items16"),
            resources.GetString("cbcClassTribReg.Items17"),
            resources.GetString("cbcClassTribReg.Items18"),
            resources.GetString("cbcClassTribReg.Items19"),
            "200021-Serviços de transporte público coletivo de passageiros ferroviário e hidrov" +
                "iário urbanos, semiurbanos e metropolitanos, observado o art. 285 da Lei Complem" +
                "entar nº 214, de 2025.",
            resources.GetString("cbcClassTribReg.Items20"),
            resources.GetString("cbcClassTribReg.Items21"),
            resources.GetString("cbcClassTribReg.Items22"),
            resources.GetString("cbcClassTribReg.Items23"),
            resources.GetString("cbcClassTribReg.Items24"),
            "200027-Operações de locação, cessão onerosa e arrendamento de bens imóveis, observa" +
                "do o art. 261 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTribReg.Items25"),
            resources.GetString("cbcClassTribReg.Items26"),
            resources.GetString("cbcClassTribReg.Items27"),
            resources.GetString("cbcClassTribReg.Items28"),
            resources.GetString("cbcClassTribReg.Items29"),
            resources.GetString("cbcClassTribReg.Items30"),
            resources.GetString("cbcClassTribReg.Items31"),
            resources.GetString("cbcClassTribReg.Items32"),
            "200036-Fornecimento de produtos agropecuários, aquícolas, pesqueiros, florestais e " +
                "extrativistas vegetais in natura, observado o art. 137 da Lei Complementar nº 21" +
                "4, de 2025.",
            resources.GetString("cbcClassTribReg.Items33"),
            resources.GetString("cbcClassTribReg.Items34"),
            resources.GetString("cbcClassTribReg.Items35"),
            resources.GetString("cbcClassTribReg.Items36"),
            resources.GetString("cbcClassTribReg.Items37"),
            "200042-Operações relacionadas ao fornecimento de serviço de educação desportiva, c" +
                "lassificado no código 1.2205.12.00 da NBS, observado o art. 141 da Lei Complemen" +
                "tar nº 214, de 2025.",
            resources.GetString("cbcClassTribReg.Items38"),
            resources.GetString("cbcClassTribReg.Items39"),
            resources.GetString("cbcClassTribReg.Items40"),
            "200046-Operações com bens imóveis, observado o art. 261 da Lei Complementar nº 214" +
                ", de 2025.",
            "200047-Bares e Restaurantes, observado o art. 275 da Lei Complementar nº 214, de 2" +
                "025.",
            "200048-Hotelaria, Parques de Diversão e Parques Temáticos, observado o art. 281 da" +
                " Lei Complementar nº 214, de 2025.",
            "200049-Transporte coletivo de passageiros rodoviário, ferroviário e hidroviário int" +
                "ermunicipais e interestaduais, observado o art. 286 da Lei Complementar nº 214, " +
                "de 2025.",
            "200050-Serviços de transporte aéreo regional coletivo de passageiros ou de carga, o" +
                "bservado o art. 287 da Lei Complementar nº 214, de 2025.",
            "200051-Agências de Turismo, observado o art. 289 da Lei Complementar nº 214, de 202" +
                "5.",
            resources.GetString("cbcClassTribReg.Items41"),
            "210001-Redutor social aplicado uma única vez na alienação de bem imóvel residencial" +
                " novo, observado o art. 259 da Lei Complementar nº 214, de 2025.",
            "210002-Redutor social aplicado uma única vez na alienação de lote residencial, obse" +
                "rvado o art. 259 da Lei Complementar nº 214, de 2025.",
            "210003-Redutor social em operações de locação, cessão onerosa e arrendamento de bens" +
                " imóveis de uso residencial, observado o art. 260 da Lei Complementar nº 214, de " +
                "2025.",
            "220001-Incorporação imobiliária submetida ao regime especial de tributação, observa" +
                "do o art. 485 da Lei Complementar nº 214, de 2025.",
            "220002-Incorporação imobiliária submetida ao regime especial de tributação, observa" +
                "do o art. 485 da Lei Complementar nº 214, de 2025.",
            "220003-Alienação de imóvel decorrente de parcelamento do solo, observado o art. 486" +
                " da Lei Complementar nº 214, de 2025.",
            "221001-Locação, cessão onerosa ou arrendamento de bem imóvel com alíquota sobre a r" +
                "eceita bruta, observado o art. 487 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTribReg.Items42"),
            "410001-Fornecimento de bonificações quando constem do respectivo documento fiscal e " +
                "que não dependam de evento posterior, observado o art. 5º da Lei Complementar nº" +
                " 214, de 2025.",
            "410002-Transferências entre estabelecimentos pertencentes ao mesmo contribuinte, ob" +
                "servado o art. 6º da Lei Complementar nº 214, de 2025.",
            "410003-Doações, observado o art. 6º da Lei Complementar nº 214, de 2025.",
            "410004-Exportações de bens e serviços, observado o art. 8º da Lei Complementar nº 21" +
                "4, de 2025.",
            "410005-Fornecimentos realizados pela União, pelos Estados, pelo Distrito Federal e p" +
                "elos Municípios, observado o art. 9º da Lei Complementar nº 214, de 2025.",
            "410006-Fornecimentos realizados por entidades religiosas e templos de qualquer culto" +
                ", inclusive suas organizações assistenciais e beneficentes, observado o art. 9º d" +
                "a Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTribReg.Items43"),
            "410008-Fornecimentos de livros, jornais, periódicos e do papel destinado a sua impre" +
                "ssão, observado o art. 9º da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTribReg.Items44"),
            "410010-\"Fornecimentos de serviço de comunicação nas modalidades de radiodifusão son" +
                "ora e de sons e imagens de recepção livre e ",
            " gratuita, observado o art. 9º da Lei Complementar nº 214, de 2025.\"",
            "410011-Fornecimentos de ouro, quando definido em lei como ativo financeiro ou instr" +
                "umento cambial, observado o art. 9º da Lei Complementar nº 214, de 2025.",
            "410012-Fornecimento de condomínio edilício não optante pelo regime regular, observad" +
                "o o art. 26 da Lei Complementar nº 214, de 2025.",
            "410013-Exportações de combustíveis, observado o art. 98 da Lei Complementar nº 214, " +
                "de 2025.",
            "410014-Fornecimento de produtor rural não contribuinte, observado o art. 164 da Lei " +
                "Complementar nº 214, de 2025.",
            "410015-Fornecimento por transportador autônomo não contribuinte, observado o art. 1" +
                "69 da Lei Complementar nº 214, de 2025.",
            "410016-Fornecimento ou aquisição de resíduos sólidos, observado o art. 170 da Lei Co" +
                "mplementar nº 214, de 2025.",
            "410017-Aquisição de bem móvel com crédito presumido sob condição de revenda realizad" +
                "a, observado o art. 171 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTribReg.Items45"),
            "410019-Exclusão da gorjeta na base de cálculo no fornecimento de alimentação, observ" +
                "ado o art. 274 da Lei Complementar nº 214, de 2025.",
            "410020-Exclusão do valor de intermediação na base de cálculo no fornecimento de alim" +
                "entação, observado o art. 274 da Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTribReg.Items46"),
            "510002-Operações, sujeitas a diferimento, com insumos agropecuários e aquícolas dest" +
                "inados a produtor rural contribuinte, observado o art. 138 da Lei Complementar n" +
                "º 214, de 2025.",
            "550001-Exportações de bens materiais, observado o art. 82 da Lei Complementar nº 214" +
                ", de 2025.",
            "550002-Regime de Trânsito, observado o art. 84 da Lei Complementar nº 214, de 2025.",
            "550003-Regimes de Depósito, observado o art. 85 da Lei Complementar nº 214, de 2025." +
                "",
            "550004-Regimes de Depósito, observado o art. 87 da Lei Complementar nº 214, de 2025." +
                "",
            "550005-Regimes de Depósito, observado o art. 87 da Lei Complementar nº 214, de 2025." +
                "",
            "550006-Regimes de Permanência Temporária, observado o art. 88 da Lei Complementar n" +
                "º 214, de 2025.",
            "550007-Regimes de Aperfeiçoamento, observado o art. 90 da Lei Complementar nº 214, d" +
                "e 2025.",
            "550008-Importação de bens para o Regime de Repetro-Temporário, de que tratam o inciso" +
                " I do art. 93 da Lei Complementar nº 214, de 2025.",
            "550009-GNL-Temporário, de que trata o inciso II do art. 93 da Lei Complementar nº 214" +
                ", de 2025.",
            "550010-Repetro-Permanente, de que trata o inciso III do art. 93 da Lei Complementar" +
                " nº 214, de 2025.",
            "550011-Repetro-Industrialização, de que trata o inciso IV do art. 93 da Lei Complemen" +
                "tar nº 214, de 2025.",
            "550012-Repetro-Nacional, de que trata o inciso V do art. 93 da Lei Complementar nº 21" +
                "4, de 2025.",
            "550013-Repetro-Entreposto, de que trata o inciso VI do art. 93 da Lei Complementar n" +
                "º 214, de 2025.",
            "550014-Zona de Processamento de Exportação, observado os arts. 99, 100 e 102 da Lei " +
                "Complementar nº 214, de 2025.",
            "550015-Regime Tributário para Incentivo à Modernização e à Ampliação da Estrutura Po" +
                "rtuária - Reporto, observado o art. 105 da Lei Complementar nº 214, de 2025.",
            "550016-Regime Especial de Incentivos para o Desenvolvimento da Infraestrutura - Reid" +
                "i, observado o art. 106 da Lei Complementar nº 214, de 2025.",
            "550017-Regime Tributário para Incentivo à Atividade Econômica Naval – Renaval, obser" +
                "vado o art. 107 da Lei Complementar nº 214, de 2025.",
            "550018-Desoneração da aquisição de bens de capital, , observado o art. 109 da Lei Com" +
                "plementar nº 214, de 2025.",
            "550019-Importação de bem material por indústria incentivada para utilização na Zona " +
                "Franca de Manaus, observado o art. 443 da Lei Complementar nº 214, de 2025.",
            "550020-Áreas de livre comércio, observado o art. 461 da Lei Complementar nº 214, de 2" +
                "025.",
            "620001-Tributação monofásica sobre combustíveis, observados os art. 172 e   art. 179 I" +
                " da Lei Complementar nº 214, de 2025.",
            "620002-Tributação monofásica com responsabilidade pela retenção sobre combustíveis, " +
                "observado o art. 178 da Lei Complementar nº 214, de 2025.",
            "620003-Tributação monofásica com tributos retidos por responsabilidade sobre combust" +
                "íveis, observado o art. 178 da Lei Complementar nº 214, de 2025.",
            "620004-Tributação monofásica sobre mistura de EAC com gasolina A em percentual super" +
                "ior ou inferior ao obrigatório, observado o art. 179 da Lei Complementar nº 214, " +
                "de 2025.",
            "620005-Tributação monofásica sobre combustíveis cobrada anteriormente, observador o " +
                "art. 180 da Lei Complementar nº 214, de 2025.",
            "800001-Fusão, cisão ou incorporação, observado o art. 55 da Lei Complementar nº 214," +
                " de 2025.",
            resources.GetString("cbcClassTribReg.Items47"),
            "810001-Crédito presumido sobre o valor apurado nos fornecimentos a partir da Zona Fr" +
                "anca de Manaus, observado o art. 450 da Lei Complementar nº 214, de 2025.",
            "820001-Documento com informações de fornecimento de serviços de planos de assinstênc" +
                "ia à saúde, mas com tributação realizada por outro meio, observado o art. 235 da " +
                "Lei Complementar nº 214, de 2025.",
            "820002-Documento com informações de fornecimento de serviços de planos de assinstênc" +
                "ia funerária, mas com tributação realizada por outro meio, observado o art. 236 d" +
                "a Lei Complementar nº 214, de 2025.",
            resources.GetString("cbcClassTribReg.Items48"),
            "820004-Documento com informações de prestação de serviços de consursos de prognóstic" +
                "os, mas com tributação realizada por outro meio, observado o art. 248 da Lei Comp" +
                "lementar nº 214, de 2025.",
            "820005-Documento com informações de alienação de bens imóveis, mas com tributação re" +
                "alizada por outro meio,, observado o art. 254 da Lei Complementar nº 214, de 2025." +
                ""});
            this.cbcClassTribReg.Location = new System.Drawing.Point(275, 37);
            this.cbcClassTribReg.Name = "cbcClassTribReg";
            this.cbcClassTribReg.Size = new System.Drawing.Size(263, 20);
            this.cbcClassTribReg.TabIndex = 514;
            // 
            // pnTribRegUF
            // 
            this.pnTribRegUF.Arredondamento_borda = 1;
            this.pnTribRegUF.BackColor = System.Drawing.Color.White;
            this.pnTribRegUF.Controls.Add(this.txtvTribRegIBSUF);
            this.pnTribRegUF.Controls.Add(this.label14);
            this.pnTribRegUF.Controls.Add(this.txtpAliqEfetRegIBSUF);
            this.pnTribRegUF.Controls.Add(this.label16);
            this.pnTribRegUF.Controls.Add(this.label19);
            this.pnTribRegUF.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnTribRegUF.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnTribRegUF.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnTribRegUF.ForeColor = System.Drawing.Color.Navy;
            this.pnTribRegUF.largura_borda = 1;
            this.pnTribRegUF.Location = new System.Drawing.Point(6, 72);
            this.pnTribRegUF.Name = "pnTribRegUF";
            this.pnTribRegUF.Size = new System.Drawing.Size(177, 67);
            this.pnTribRegUF.TabIndex = 527;
            // 
            // txtvTribRegIBSUF
            // 
            this.txtvTribRegIBSUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvTribRegIBSUF.casas_decimais_manual = false;
            this.txtvTribRegIBSUF.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvTribRegIBSUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvTribRegIBSUF.Location = new System.Drawing.Point(91, 38);
            this.txtvTribRegIBSUF.Name = "txtvTribRegIBSUF";
            this.txtvTribRegIBSUF.numero_casas_decimais_manual = 6;
            this.txtvTribRegIBSUF.Size = new System.Drawing.Size(75, 18);
            this.txtvTribRegIBSUF.TabIndex = 509;
            this.txtvTribRegIBSUF.Text = "0,0000";
            this.txtvTribRegIBSUF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label14.Location = new System.Drawing.Point(90, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 12);
            this.label14.TabIndex = 510;
            this.label14.Text = "Valor IBS";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtpAliqEfetRegIBSUF
            // 
            this.txtpAliqEfetRegIBSUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpAliqEfetRegIBSUF.casas_decimais_manual = false;
            this.txtpAliqEfetRegIBSUF.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpAliqEfetRegIBSUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpAliqEfetRegIBSUF.Location = new System.Drawing.Point(4, 38);
            this.txtpAliqEfetRegIBSUF.Name = "txtpAliqEfetRegIBSUF";
            this.txtpAliqEfetRegIBSUF.numero_casas_decimais_manual = 6;
            this.txtpAliqEfetRegIBSUF.Size = new System.Drawing.Size(80, 18);
            this.txtpAliqEfetRegIBSUF.TabIndex = 507;
            this.txtpAliqEfetRegIBSUF.Text = "0,0000";
            this.txtpAliqEfetRegIBSUF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label16.Location = new System.Drawing.Point(2, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(76, 12);
            this.label16.TabIndex = 508;
            this.label16.Text = "%Alíq Efetiva";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.DodgerBlue;
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(177, 18);
            this.label19.TabIndex = 496;
            this.label19.Text = "Tributação Regular UF";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label11.Location = new System.Drawing.Point(8, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(154, 12);
            this.label11.TabIndex = 513;
            this.label11.Text = "Código da Situação Tributária ";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbgTribRegular
            // 
            this.cbgTribRegular.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbgTribRegular.DropDownWidth = 600;
            this.cbgTribRegular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbgTribRegular.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbgTribRegular.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbgTribRegular.FormattingEnabled = true;
            this.cbgTribRegular.Items.AddRange(new object[] {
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
            this.cbgTribRegular.Location = new System.Drawing.Point(10, 39);
            this.cbgTribRegular.Name = "cbgTribRegular";
            this.cbgTribRegular.Size = new System.Drawing.Size(251, 20);
            this.cbgTribRegular.TabIndex = 512;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.DodgerBlue;
            this.label20.Dock = System.Windows.Forms.DockStyle.Top;
            this.label20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(558, 18);
            this.label20.TabIndex = 496;
            this.label20.Text = "Tributação Regular";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnCredPresumIbs
            // 
            this.pnCredPresumIbs.Arredondamento_borda = 1;
            this.pnCredPresumIbs.BackColor = System.Drawing.Color.White;
            this.pnCredPresumIbs.Controls.Add(this.cbcCredPres);
            this.pnCredPresumIbs.Controls.Add(this.txtvCredPresCondSus);
            this.pnCredPresumIbs.Controls.Add(this.label30);
            this.pnCredPresumIbs.Controls.Add(this.txtvCredPres);
            this.pnCredPresumIbs.Controls.Add(this.label29);
            this.pnCredPresumIbs.Controls.Add(this.txtpCredPres);
            this.pnCredPresumIbs.Controls.Add(this.label33);
            this.pnCredPresumIbs.Controls.Add(this.label34);
            this.pnCredPresumIbs.Controls.Add(this.label41);
            this.pnCredPresumIbs.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnCredPresumIbs.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnCredPresumIbs.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnCredPresumIbs.ForeColor = System.Drawing.Color.Navy;
            this.pnCredPresumIbs.largura_borda = 1;
            this.pnCredPresumIbs.Location = new System.Drawing.Point(582, 304);
            this.pnCredPresumIbs.Name = "pnCredPresumIbs";
            this.pnCredPresumIbs.Size = new System.Drawing.Size(347, 112);
            this.pnCredPresumIbs.TabIndex = 527;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label30.Location = new System.Drawing.Point(197, 71);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(124, 12);
            this.label30.TabIndex = 508;
            this.label30.Text = "Val Cred Pres Cond Susp";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label34.Location = new System.Drawing.Point(11, 71);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(84, 12);
            this.label34.TabIndex = 500;
            this.label34.Text = "% Cred Presum.";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.DodgerBlue;
            this.label41.Dock = System.Windows.Forms.DockStyle.Top;
            this.label41.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(0, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(347, 18);
            this.label41.TabIndex = 496;
            this.label41.Text = "Crédito Presumido IBS";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnCredPresunCBS
            // 
            this.pnCredPresunCBS.Arredondamento_borda = 1;
            this.pnCredPresunCBS.BackColor = System.Drawing.Color.White;
            this.pnCredPresunCBS.Controls.Add(this.cbcCredPresCBS);
            this.pnCredPresunCBS.Controls.Add(this.txtvCredPresCondSusCBS);
            this.pnCredPresunCBS.Controls.Add(this.label42);
            this.pnCredPresunCBS.Controls.Add(this.txtvCredPresCBS);
            this.pnCredPresunCBS.Controls.Add(this.label43);
            this.pnCredPresunCBS.Controls.Add(this.txtcCredPresCBS);
            this.pnCredPresunCBS.Controls.Add(this.label44);
            this.pnCredPresunCBS.Controls.Add(this.label51);
            this.pnCredPresunCBS.Controls.Add(this.label53);
            this.pnCredPresunCBS.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnCredPresunCBS.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnCredPresunCBS.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnCredPresunCBS.ForeColor = System.Drawing.Color.Navy;
            this.pnCredPresunCBS.largura_borda = 1;
            this.pnCredPresunCBS.Location = new System.Drawing.Point(582, 422);
            this.pnCredPresunCBS.Name = "pnCredPresunCBS";
            this.pnCredPresunCBS.Size = new System.Drawing.Size(347, 107);
            this.pnCredPresunCBS.TabIndex = 528;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label42.Location = new System.Drawing.Point(197, 71);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(124, 12);
            this.label42.TabIndex = 508;
            this.label42.Text = "Val Cred Pres Cond Susp";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label51.Location = new System.Drawing.Point(11, 71);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(84, 12);
            this.label51.TabIndex = 500;
            this.label51.Text = "% Cred Presum.";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label53
            // 
            this.label53.BackColor = System.Drawing.Color.DodgerBlue;
            this.label53.Dock = System.Windows.Forms.DockStyle.Top;
            this.label53.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.White;
            this.label53.Location = new System.Drawing.Point(0, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(347, 18);
            this.label53.TabIndex = 496;
            this.label53.Text = "Crédito Presumido CBS";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnCompraGov
            // 
            this.pnCompraGov.Arredondamento_borda = 1;
            this.pnCompraGov.BackColor = System.Drawing.Color.White;
            this.pnCompraGov.Controls.Add(this.txtValTribCBS);
            this.pnCompraGov.Controls.Add(this.label62);
            this.pnCompraGov.Controls.Add(this.txtAliqIBSdoCBS);
            this.pnCompraGov.Controls.Add(this.label63);
            this.pnCompraGov.Controls.Add(this.txtValTribIBSMun);
            this.pnCompraGov.Controls.Add(this.label57);
            this.pnCompraGov.Controls.Add(this.txtIBSMun);
            this.pnCompraGov.Controls.Add(this.label59);
            this.pnCompraGov.Controls.Add(this.txtValTribIBSUf);
            this.pnCompraGov.Controls.Add(this.label58);
            this.pnCompraGov.Controls.Add(this.txtAliqIBSUf);
            this.pnCompraGov.Controls.Add(this.label60);
            this.pnCompraGov.Controls.Add(this.label61);
            this.pnCompraGov.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnCompraGov.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnCompraGov.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnCompraGov.ForeColor = System.Drawing.Color.Navy;
            this.pnCompraGov.largura_borda = 1;
            this.pnCompraGov.Location = new System.Drawing.Point(935, 304);
            this.pnCompraGov.Name = "pnCompraGov";
            this.pnCompraGov.Size = new System.Drawing.Size(205, 154);
            this.pnCompraGov.TabIndex = 529;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label63.Location = new System.Drawing.Point(11, 110);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(74, 12);
            this.label63.TabIndex = 512;
            this.label63.Text = "% IBS do CBS";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label59.Location = new System.Drawing.Point(10, 68);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(60, 12);
            this.label59.TabIndex = 508;
            this.label59.Text = "% IBS Mun";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.Transparent;
            this.label60.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label60.Location = new System.Drawing.Point(9, 25);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(68, 12);
            this.label60.TabIndex = 500;
            this.label60.Text = "% IBS da UF";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.DodgerBlue;
            this.label61.Dock = System.Windows.Forms.DockStyle.Top;
            this.label61.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.ForeColor = System.Drawing.Color.White;
            this.label61.Location = new System.Drawing.Point(0, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(205, 18);
            this.label61.TabIndex = 496;
            this.label61.Text = "Compra Governamental ";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label61.Click += new System.EventHandler(this.label61_Click);
            // 
            // pnEstornoCred
            // 
            this.pnEstornoCred.Arredondamento_borda = 1;
            this.pnEstornoCred.BackColor = System.Drawing.Color.White;
            this.pnEstornoCred.Controls.Add(this.txtValCBSEstCred);
            this.pnEstornoCred.Controls.Add(this.label66);
            this.pnEstornoCred.Controls.Add(this.txtValIBSEstCred);
            this.pnEstornoCred.Controls.Add(this.label64);
            this.pnEstornoCred.Controls.Add(this.label65);
            this.pnEstornoCred.Cor_borda = System.Drawing.Color.DodgerBlue;
            this.pnEstornoCred.Cor_fundo = System.Drawing.Color.Gainsboro;
            this.pnEstornoCred.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.pnEstornoCred.ForeColor = System.Drawing.Color.Navy;
            this.pnEstornoCred.largura_borda = 1;
            this.pnEstornoCred.Location = new System.Drawing.Point(935, 464);
            this.pnEstornoCred.Name = "pnEstornoCred";
            this.pnEstornoCred.Size = new System.Drawing.Size(205, 65);
            this.pnEstornoCred.TabIndex = 530;
            // 
            // txtValCBSEstCred
            // 
            this.txtValCBSEstCred.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValCBSEstCred.casas_decimais_manual = false;
            this.txtValCBSEstCred.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValCBSEstCred.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValCBSEstCred.Location = new System.Drawing.Point(114, 39);
            this.txtValCBSEstCred.Name = "txtValCBSEstCred";
            this.txtValCBSEstCred.numero_casas_decimais_manual = 6;
            this.txtValCBSEstCred.Size = new System.Drawing.Size(81, 18);
            this.txtValCBSEstCred.TabIndex = 505;
            this.txtValCBSEstCred.Text = "0,0000";
            this.txtValCBSEstCred.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label66.Location = new System.Drawing.Point(112, 24);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(68, 12);
            this.label66.TabIndex = 506;
            this.label66.Text = "Valor do CBS";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtValIBSEstCred
            // 
            this.txtValIBSEstCred.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValIBSEstCred.casas_decimais_manual = false;
            this.txtValIBSEstCred.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValIBSEstCred.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValIBSEstCred.Location = new System.Drawing.Point(11, 39);
            this.txtValIBSEstCred.Name = "txtValIBSEstCred";
            this.txtValIBSEstCred.numero_casas_decimais_manual = 6;
            this.txtValIBSEstCred.Size = new System.Drawing.Size(81, 18);
            this.txtValIBSEstCred.TabIndex = 503;
            this.txtValIBSEstCred.Text = "0,0000";
            this.txtValIBSEstCred.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label64.Location = new System.Drawing.Point(9, 24);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(67, 12);
            this.label64.TabIndex = 504;
            this.label64.Text = "Valor do IBS";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label65
            // 
            this.label65.BackColor = System.Drawing.Color.DodgerBlue;
            this.label65.Dock = System.Windows.Forms.DockStyle.Top;
            this.label65.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.White;
            this.label65.Location = new System.Drawing.Point(0, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(205, 18);
            this.label65.TabIndex = 496;
            this.label65.Text = "Estorno de Crédito";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cp_01_40
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1149, 659);
            this.Controls.Add(this.pnEstornoCred);
            this.Controls.Add(this.pnCompraGov);
            this.Controls.Add(this.pnCredPresunCBS);
            this.Controls.Add(this.pnCredPresumIbs);
            this.Controls.Add(this.pnTribRegular);
            this.Controls.Add(this.painel_com_bordas2);
            this.Controls.Add(this.painel_com_bordas11);
            this.Controls.Add(this.painel_com_bordas9);
            this.Controls.Add(this.painel_com_bordas1);
            this.Controls.Add(this.btnSalvar);
            this.Name = "Cp_01_40";
            this.Controls.SetChildIndex(this.btnSalvar, 0);
            this.Controls.SetChildIndex(this.painel_com_bordas1, 0);
            this.Controls.SetChildIndex(this.painel_com_bordas9, 0);
            this.Controls.SetChildIndex(this.painel_com_bordas11, 0);
            this.Controls.SetChildIndex(this.painel_com_bordas2, 0);
            this.Controls.SetChildIndex(this.pnTribRegular, 0);
            this.Controls.SetChildIndex(this.pnCredPresumIbs, 0);
            this.Controls.SetChildIndex(this.pnCredPresunCBS, 0);
            this.Controls.SetChildIndex(this.pnCompraGov, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pic_info, 0);
            this.Controls.SetChildIndex(this.pnEstornoCred, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_info)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnDiferimentoIBS.ResumeLayout(false);
            this.pnDiferimentoIBS.PerformLayout();
            this.painel_com_bordas1.ResumeLayout(false);
            this.painel_com_bordas1.PerformLayout();
            this.painel_com_bordas9.ResumeLayout(false);
            this.painel_com_bordas9.PerformLayout();
            this.pnRedAliqUF.ResumeLayout(false);
            this.pnRedAliqUF.PerformLayout();
            this.painel_com_bordas11.ResumeLayout(false);
            this.painel_com_bordas11.PerformLayout();
            this.pnRedAliqMunIBS.ResumeLayout(false);
            this.pnRedAliqMunIBS.PerformLayout();
            this.painel_com_bordas13.ResumeLayout(false);
            this.painel_com_bordas13.PerformLayout();
            this.painel_com_bordas2.ResumeLayout(false);
            this.painel_com_bordas2.PerformLayout();
            this.pnRedAliqCBS.ResumeLayout(false);
            this.pnRedAliqCBS.PerformLayout();
            this.pnDiferimentoCBS.ResumeLayout(false);
            this.pnDiferimentoCBS.PerformLayout();
            this.pnTribRegular.ResumeLayout(false);
            this.pnTribRegular.PerformLayout();
            this.pnTribRegCBS.ResumeLayout(false);
            this.pnTribRegCBS.PerformLayout();
            this.pnTribRegMun.ResumeLayout(false);
            this.pnTribRegMun.PerformLayout();
            this.pnTribRegUF.ResumeLayout(false);
            this.pnTribRegUF.PerformLayout();
            this.pnCredPresumIbs.ResumeLayout(false);
            this.pnCredPresumIbs.PerformLayout();
            this.pnCredPresunCBS.ResumeLayout(false);
            this.pnCredPresunCBS.PerformLayout();
            this.pnCompraGov.ResumeLayout(false);
            this.pnCompraGov.PerformLayout();
            this.pnEstornoCred.ResumeLayout(false);
            this.pnEstornoCred.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
