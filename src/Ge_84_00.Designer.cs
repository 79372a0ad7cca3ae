namespace nota
{
    partial class Ge_84_00
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ge_84_00));
            this.radioButton_lote = new System.Windows.Forms.RadioButton();
            this.radioButton_erros = new System.Windows.Forms.RadioButton();
            this.radioButton_canceladas = new System.Windows.Forms.RadioButton();
            this.radioButton_enviadas = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePicker_final = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_inicial = new System.Windows.Forms.DateTimePicker();
            this.notaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dts3 = new dataset.dts3();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbNotaPorForma = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRelatorio = new Meus_Controles.Button_2();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ckCNPJ = new System.Windows.Forms.CheckBox();
            this.ckMTotal = new System.Windows.Forms.CheckBox();
            this.ckMFatura = new System.Windows.Forms.CheckBox();
            this.ckMCFOP = new System.Windows.Forms.CheckBox();
            this.ckMPedVenda = new System.Windows.Forms.CheckBox();
            this.ckMLote = new System.Windows.Forms.CheckBox();
            this.ckMProtocolo = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ckMChave = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rbNotaCompras = new System.Windows.Forms.RadioButton();
            this.rbNotaVenda = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.rbPorTransportadora = new System.Windows.Forms.RadioButton();
            this.painelGradiente_Controles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_helpControles)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts3)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // painelGradiente_Controles
            // 
            this.painelGradiente_Controles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("painelGradiente_Controles.BackgroundImage")));
            this.painelGradiente_Controles.CorFim = System.Drawing.Color.DodgerBlue;
            this.painelGradiente_Controles.Dock = System.Windows.Forms.DockStyle.Top;
            this.painelGradiente_Controles.Location = new System.Drawing.Point(0, 0);
            this.painelGradiente_Controles.Size = new System.Drawing.Size(469, 38);
            // 
            // pictureBox_helpControles
            // 
            this.pictureBox_helpControles.Location = new System.Drawing.Point(332, 1);
            this.pictureBox_helpControles.Visible = false;
            // 
            // label_Controles
            // 
            this.label_Controles.Location = new System.Drawing.Point(4, 9);
            this.label_Controles.Size = new System.Drawing.Size(252, 18);
            this.label_Controles.Text = "RELATÓRIO NOTA FISCAL ELETRÔNICA";
            // 
            // checkBox_controles
            // 
            this.checkBox_controles.Location = new System.Drawing.Point(277, 10);
            this.checkBox_controles.Visible = false;
            // 
            // radioButton_lote
            // 
            this.radioButton_lote.AutoSize = true;
            this.radioButton_lote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_lote.ForeColor = System.Drawing.Color.RoyalBlue;
            this.radioButton_lote.Location = new System.Drawing.Point(21, 86);
            this.radioButton_lote.Name = "radioButton_lote";
            this.radioButton_lote.Size = new System.Drawing.Size(123, 17);
            this.radioButton_lote.TabIndex = 3;
            this.radioButton_lote.Text = "Lotes enviados";
            this.radioButton_lote.UseVisualStyleBackColor = true;
            this.radioButton_lote.CheckedChanged += new System.EventHandler(this.radioButton_enviadas_CheckedChanged);
            // 
            // radioButton_erros
            // 
            this.radioButton_erros.AutoSize = true;
            this.radioButton_erros.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_erros.ForeColor = System.Drawing.Color.RoyalBlue;
            this.radioButton_erros.Location = new System.Drawing.Point(21, 64);
            this.radioButton_erros.Name = "radioButton_erros";
            this.radioButton_erros.Size = new System.Drawing.Size(208, 17);
            this.radioButton_erros.TabIndex = 2;
            this.radioButton_erros.Text = "Notas retornadas com erros";
            this.radioButton_erros.UseVisualStyleBackColor = true;
            this.radioButton_erros.CheckedChanged += new System.EventHandler(this.radioButton_enviadas_CheckedChanged);
            // 
            // radioButton_canceladas
            // 
            this.radioButton_canceladas.AutoSize = true;
            this.radioButton_canceladas.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_canceladas.ForeColor = System.Drawing.Color.RoyalBlue;
            this.radioButton_canceladas.Location = new System.Drawing.Point(21, 42);
            this.radioButton_canceladas.Name = "radioButton_canceladas";
            this.radioButton_canceladas.Size = new System.Drawing.Size(139, 17);
            this.radioButton_canceladas.TabIndex = 1;
            this.radioButton_canceladas.Text = "Notas canceladas";
            this.radioButton_canceladas.UseVisualStyleBackColor = true;
            this.radioButton_canceladas.CheckedChanged += new System.EventHandler(this.radioButton_enviadas_CheckedChanged);
            // 
            // radioButton_enviadas
            // 
            this.radioButton_enviadas.AutoSize = true;
            this.radioButton_enviadas.Checked = true;
            this.radioButton_enviadas.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_enviadas.ForeColor = System.Drawing.Color.Maroon;
            this.radioButton_enviadas.Location = new System.Drawing.Point(21, 20);
            this.radioButton_enviadas.Name = "radioButton_enviadas";
            this.radioButton_enviadas.Size = new System.Drawing.Size(223, 17);
            this.radioButton_enviadas.TabIndex = 0;
            this.radioButton_enviadas.TabStop = true;
            this.radioButton_enviadas.Text = "Notas enviadas e processadas";
            this.radioButton_enviadas.UseVisualStyleBackColor = true;
            this.radioButton_enviadas.CheckedChanged += new System.EventHandler(this.radioButton_enviadas_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label1);
            this.panel4.Location = new System.Drawing.Point(17, 27);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(96, 13);
            this.panel4.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(23, -1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Inicial";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label5);
            this.panel3.Location = new System.Drawing.Point(129, 27);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(96, 13);
            this.panel3.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(27, -1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Final";
            // 
            // dateTimePicker_final
            // 
            this.dateTimePicker_final.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_final.Location = new System.Drawing.Point(129, 40);
            this.dateTimePicker_final.Name = "dateTimePicker_final";
            this.dateTimePicker_final.Size = new System.Drawing.Size(97, 20);
            this.dateTimePicker_final.TabIndex = 5;
            // 
            // dateTimePicker_inicial
            // 
            this.dateTimePicker_inicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_inicial.Location = new System.Drawing.Point(17, 40);
            this.dateTimePicker_inicial.Name = "dateTimePicker_inicial";
            this.dateTimePicker_inicial.Size = new System.Drawing.Size(97, 20);
            this.dateTimePicker_inicial.TabIndex = 4;
            // 
            // notaBindingSource
            // 
            this.notaBindingSource.DataMember = "nota";
            this.notaBindingSource.DataSource = this.dts3;
            // 
            // dts3
            // 
            this.dts3.DataSetName = "dts3";
            this.dts3.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.rbPorTransportadora);
            this.panel1.Controls.Add(this.rbNotaPorForma);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.radioButton_enviadas);
            this.panel1.Controls.Add(this.radioButton_canceladas);
            this.panel1.Controls.Add(this.radioButton_lote);
            this.panel1.Controls.Add(this.radioButton_erros);
            this.panel1.Location = new System.Drawing.Point(15, 88);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(276, 153);
            this.panel1.TabIndex = 7;
            // 
            // rbNotaPorForma
            // 
            this.rbNotaPorForma.AutoSize = true;
            this.rbNotaPorForma.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbNotaPorForma.ForeColor = System.Drawing.Color.RoyalBlue;
            this.rbNotaPorForma.Location = new System.Drawing.Point(21, 108);
            this.rbNotaPorForma.Name = "rbNotaPorForma";
            this.rbNotaPorForma.Size = new System.Drawing.Size(238, 17);
            this.rbNotaPorForma.TabIndex = 233;
            this.rbNotaPorForma.Text = "Notas enviadas por Forma Pagto";
            this.rbNotaPorForma.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.DodgerBlue;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(276, 18);
            this.label4.TabIndex = 232;
            this.label4.Text = "Tipo de Relatório";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.dateTimePicker_inicial);
            this.panel2.Controls.Add(this.dateTimePicker_final);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(36, 248);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(241, 70);
            this.panel2.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.DodgerBlue;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(241, 21);
            this.label2.TabIndex = 9;
            this.label2.Text = "Período";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRelatorio
            // 
            this.btnRelatorio.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnRelatorio.BackColor = System.Drawing.Color.Transparent;
            this.btnRelatorio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRelatorio.ForeColor = System.Drawing.Color.Navy;
            this.btnRelatorio.Image = ((System.Drawing.Image)(resources.GetObject("btnRelatorio.Image")));
            this.btnRelatorio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRelatorio.Location = new System.Drawing.Point(183, 332);
            this.btnRelatorio.Name = "btnRelatorio";
            this.btnRelatorio.PressedButton = false;
            this.btnRelatorio.Size = new System.Drawing.Size(108, 45);
            this.btnRelatorio.TabIndex = 10;
            this.btnRelatorio.Text = "Relatório";
            this.btnRelatorio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRelatorio.Click += new System.EventHandler(this.toolStripButton_relatorio_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Gainsboro;
            this.panel5.Controls.Add(this.ckCNPJ);
            this.panel5.Controls.Add(this.ckMTotal);
            this.panel5.Controls.Add(this.ckMFatura);
            this.panel5.Controls.Add(this.ckMCFOP);
            this.panel5.Controls.Add(this.ckMPedVenda);
            this.panel5.Controls.Add(this.ckMLote);
            this.panel5.Controls.Add(this.ckMProtocolo);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.ckMChave);
            this.panel5.Location = new System.Drawing.Point(295, 88);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(166, 202);
            this.panel5.TabIndex = 11;
            // 
            // ckCNPJ
            // 
            this.ckCNPJ.AutoSize = true;
            this.ckCNPJ.BackColor = System.Drawing.Color.Transparent;
            this.ckCNPJ.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCNPJ.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckCNPJ.Location = new System.Drawing.Point(12, 183);
            this.ckCNPJ.Name = "ckCNPJ";
            this.ckCNPJ.Size = new System.Drawing.Size(57, 17);
            this.ckCNPJ.TabIndex = 238;
            this.ckCNPJ.Text = "CNPJ";
            this.ckCNPJ.UseVisualStyleBackColor = false;
            this.ckCNPJ.CheckedChanged += new System.EventHandler(this.ckMChave_CheckedChanged);
            // 
            // ckMTotal
            // 
            this.ckMTotal.AutoSize = true;
            this.ckMTotal.BackColor = System.Drawing.Color.Transparent;
            this.ckMTotal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMTotal.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckMTotal.Location = new System.Drawing.Point(12, 160);
            this.ckMTotal.Name = "ckMTotal";
            this.ckMTotal.Size = new System.Drawing.Size(114, 17);
            this.ckMTotal.TabIndex = 237;
            this.ckMTotal.Text = "Total da NF-e";
            this.ckMTotal.UseVisualStyleBackColor = false;
            this.ckMTotal.CheckedChanged += new System.EventHandler(this.ckMChave_CheckedChanged);
            // 
            // ckMFatura
            // 
            this.ckMFatura.AutoSize = true;
            this.ckMFatura.BackColor = System.Drawing.Color.Transparent;
            this.ckMFatura.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMFatura.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckMFatura.Location = new System.Drawing.Point(12, 137);
            this.ckMFatura.Name = "ckMFatura";
            this.ckMFatura.Size = new System.Drawing.Size(76, 17);
            this.ckMFatura.TabIndex = 236;
            this.ckMFatura.Text = "Faturas";
            this.ckMFatura.UseVisualStyleBackColor = false;
            this.ckMFatura.CheckedChanged += new System.EventHandler(this.ckMChave_CheckedChanged);
            // 
            // ckMCFOP
            // 
            this.ckMCFOP.AutoSize = true;
            this.ckMCFOP.BackColor = System.Drawing.Color.Transparent;
            this.ckMCFOP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMCFOP.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckMCFOP.Location = new System.Drawing.Point(12, 114);
            this.ckMCFOP.Name = "ckMCFOP";
            this.ckMCFOP.Size = new System.Drawing.Size(59, 17);
            this.ckMCFOP.TabIndex = 235;
            this.ckMCFOP.Text = "CFOP";
            this.ckMCFOP.UseVisualStyleBackColor = false;
            this.ckMCFOP.CheckedChanged += new System.EventHandler(this.ckMChave_CheckedChanged);
            // 
            // ckMPedVenda
            // 
            this.ckMPedVenda.AutoSize = true;
            this.ckMPedVenda.BackColor = System.Drawing.Color.Transparent;
            this.ckMPedVenda.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMPedVenda.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckMPedVenda.Location = new System.Drawing.Point(12, 91);
            this.ckMPedVenda.Name = "ckMPedVenda";
            this.ckMPedVenda.Size = new System.Drawing.Size(134, 17);
            this.ckMPedVenda.TabIndex = 234;
            this.ckMPedVenda.Text = "Pedido de Venda";
            this.ckMPedVenda.UseVisualStyleBackColor = false;
            this.ckMPedVenda.CheckedChanged += new System.EventHandler(this.ckMChave_CheckedChanged);
            // 
            // ckMLote
            // 
            this.ckMLote.AutoSize = true;
            this.ckMLote.BackColor = System.Drawing.Color.Transparent;
            this.ckMLote.Checked = true;
            this.ckMLote.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckMLote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMLote.ForeColor = System.Drawing.Color.Maroon;
            this.ckMLote.Location = new System.Drawing.Point(12, 68);
            this.ckMLote.Name = "ckMLote";
            this.ckMLote.Size = new System.Drawing.Size(54, 17);
            this.ckMLote.TabIndex = 233;
            this.ckMLote.Text = "Lote";
            this.ckMLote.UseVisualStyleBackColor = false;
            this.ckMLote.CheckedChanged += new System.EventHandler(this.ckMChave_CheckedChanged);
            // 
            // ckMProtocolo
            // 
            this.ckMProtocolo.AutoSize = true;
            this.ckMProtocolo.BackColor = System.Drawing.Color.Transparent;
            this.ckMProtocolo.Checked = true;
            this.ckMProtocolo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckMProtocolo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMProtocolo.ForeColor = System.Drawing.Color.Maroon;
            this.ckMProtocolo.Location = new System.Drawing.Point(12, 44);
            this.ckMProtocolo.Name = "ckMProtocolo";
            this.ckMProtocolo.Size = new System.Drawing.Size(88, 17);
            this.ckMProtocolo.TabIndex = 232;
            this.ckMProtocolo.Text = "Protocolo";
            this.ckMProtocolo.UseVisualStyleBackColor = false;
            this.ckMProtocolo.CheckedChanged += new System.EventHandler(this.ckMChave_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.DodgerBlue;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(166, 18);
            this.label3.TabIndex = 231;
            this.label3.Text = "Campos a Exibir";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckMChave
            // 
            this.ckMChave.AutoSize = true;
            this.ckMChave.BackColor = System.Drawing.Color.Transparent;
            this.ckMChave.Checked = true;
            this.ckMChave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckMChave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMChave.ForeColor = System.Drawing.Color.Maroon;
            this.ckMChave.Location = new System.Drawing.Point(12, 21);
            this.ckMChave.Name = "ckMChave";
            this.ckMChave.Size = new System.Drawing.Size(136, 17);
            this.ckMChave.TabIndex = 182;
            this.ckMChave.Text = "Chave de Acesso";
            this.ckMChave.UseVisualStyleBackColor = false;
            this.ckMChave.CheckedChanged += new System.EventHandler(this.ckMChave_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Gainsboro;
            this.panel6.Controls.Add(this.rbNotaCompras);
            this.panel6.Controls.Add(this.rbNotaVenda);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Location = new System.Drawing.Point(97, 40);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(286, 42);
            this.panel6.TabIndex = 12;
            // 
            // rbNotaCompras
            // 
            this.rbNotaCompras.AutoSize = true;
            this.rbNotaCompras.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbNotaCompras.ForeColor = System.Drawing.Color.RoyalBlue;
            this.rbNotaCompras.Location = new System.Drawing.Point(138, 23);
            this.rbNotaCompras.Name = "rbNotaCompras";
            this.rbNotaCompras.Size = new System.Drawing.Size(136, 17);
            this.rbNotaCompras.TabIndex = 233;
            this.rbNotaCompras.Text = "Nota de Compras";
            this.rbNotaCompras.UseVisualStyleBackColor = true;
            // 
            // rbNotaVenda
            // 
            this.rbNotaVenda.AutoSize = true;
            this.rbNotaVenda.Checked = true;
            this.rbNotaVenda.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbNotaVenda.ForeColor = System.Drawing.Color.Maroon;
            this.rbNotaVenda.Location = new System.Drawing.Point(13, 23);
            this.rbNotaVenda.Name = "rbNotaVenda";
            this.rbNotaVenda.Size = new System.Drawing.Size(119, 17);
            this.rbNotaVenda.TabIndex = 232;
            this.rbNotaVenda.TabStop = true;
            this.rbNotaVenda.Text = "Nota de Venda";
            this.rbNotaVenda.UseVisualStyleBackColor = true;
            this.rbNotaVenda.CheckedChanged += new System.EventHandler(this.rbNotaVenda_CheckedChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.DodgerBlue;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(286, 18);
            this.label6.TabIndex = 231;
            this.label6.Text = "Modelo de Nota";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // rbPorTransportadora
            // 
            this.rbPorTransportadora.AutoSize = true;
            this.rbPorTransportadora.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPorTransportadora.ForeColor = System.Drawing.Color.RoyalBlue;
            this.rbPorTransportadora.Location = new System.Drawing.Point(21, 130);
            this.rbPorTransportadora.Name = "rbPorTransportadora";
            this.rbPorTransportadora.Size = new System.Drawing.Size(257, 17);
            this.rbPorTransportadora.TabIndex = 234;
            this.rbPorTransportadora.Text = "Notas enviadas por Transportadora";
            this.rbPorTransportadora.UseVisualStyleBackColor = true;
            // 
            // Ge_84_00
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 398);
            this.Color2 = System.Drawing.Color.White;
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.btnRelatorio);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Ge_84_00";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Ge_84_00_FormClosing);
            this.Load += new System.EventHandler(this.Ge_84_00_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.btnRelatorio, 0);
            this.Controls.SetChildIndex(this.panel5, 0);
            this.Controls.SetChildIndex(this.panel6, 0);
            this.Controls.SetChildIndex(this.painelGradiente_Controles, 0);
            this.painelGradiente_Controles.ResumeLayout(false);
            this.painelGradiente_Controles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_helpControles)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButton_lote;
        private System.Windows.Forms.RadioButton radioButton_erros;
        private System.Windows.Forms.RadioButton radioButton_canceladas;
        private System.Windows.Forms.RadioButton radioButton_enviadas;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DateTimePicker dateTimePicker_final;
        public System.Windows.Forms.DateTimePicker dateTimePicker_inicial;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private Meus_Controles.Button_2 btnRelatorio;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox ckMChave;
        private System.Windows.Forms.CheckBox ckMFatura;
        private System.Windows.Forms.CheckBox ckMCFOP;
        private System.Windows.Forms.CheckBox ckMPedVenda;
        private System.Windows.Forms.CheckBox ckMLote;
        private System.Windows.Forms.CheckBox ckMProtocolo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ckMTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ckCNPJ;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton rbNotaCompras;
        private System.Windows.Forms.RadioButton rbNotaVenda;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.BindingSource notaBindingSource;
        public dataset.dts3 dts3;
        private System.Windows.Forms.RadioButton rbNotaPorForma;
        private System.Windows.Forms.RadioButton rbPorTransportadora;
    }
}
