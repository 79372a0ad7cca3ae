namespace nota
{
    partial class Ns_06_00
    {
        private void InitializeComponentPart11()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ns_06_00));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            label20.TabIndex = 332;
            label20.Text = "Regime Tributação Municipal";
            // 
            // cbIssRetPadrao
            // 
            cbIssRetPadrao.BackColor = System.Drawing.Color.Gainsboro;
            cbIssRetPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbIssRetPadrao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbIssRetPadrao.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbIssRetPadrao.ForeColor = System.Drawing.Color.DodgerBlue;
            cbIssRetPadrao.FormattingEnabled = true;
            cbIssRetPadrao.Items.AddRange(new object[] {
            "1 - Não Retido",
            "2 - Retido pelo Tomador",
            "3 - Retido pelo Intermediario"});
            cbIssRetPadrao.Location = new System.Drawing.Point(2, 176);
            cbIssRetPadrao.Name = "cbIssRetPadrao";
            cbIssRetPadrao.Size = new System.Drawing.Size(85, 20);
            cbIssRetPadrao.TabIndex = 341;
            // 
            // cbServPadrao
            // 
            cbServPadrao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            cbServPadrao.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cbServPadrao.BackColor = System.Drawing.Color.Gainsboro;
            cbServPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbServPadrao.DropDownWidth = 800;
            cbServPadrao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbServPadrao.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbServPadrao.ForeColor = System.Drawing.Color.DodgerBlue;
            cbServPadrao.FormattingEnabled = true;
            cbServPadrao.Location = new System.Drawing.Point(4, 130);
            cbServPadrao.Name = "cbServPadrao";
            cbServPadrao.Size = new System.Drawing.Size(410, 20);
            cbServPadrao.TabIndex = 336;
            // 
            // cbApuracaoTribSN
            // 
            cbApuracaoTribSN.BackColor = System.Drawing.Color.Gainsboro;
            cbApuracaoTribSN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbApuracaoTribSN.DropDownWidth = 500;
            cbApuracaoTribSN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbApuracaoTribSN.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbApuracaoTribSN.ForeColor = System.Drawing.Color.DodgerBlue;
            cbApuracaoTribSN.FormattingEnabled = true;
            cbApuracaoTribSN.IntegralHeight = false;
            cbApuracaoTribSN.Items.AddRange(new object[] {
            "0 – Nenhum",
            "1 – Regime de apuração dos tributos federais e municipal pelo SN",
            "2 – Regime de apuração dos tributos federais pelo SN e o ISSQN pela NFS-e conforme respectiva legislação municipal do tributo",
            "3 – Regime de apuração dos tributos federais e municipal pela NFS-e conforme respectivas legilações federal e municipal de cada tributo;"});
            cbApuracaoTribSN.Location = new System.Drawing.Point(4, 86);
            cbApuracaoTribSN.Name = "cbApuracaoTribSN";
            cbApuracaoTribSN.Size = new System.Drawing.Size(190, 20);
            cbApuracaoTribSN.TabIndex = 339;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label6.ForeColor = System.Drawing.Color.DodgerBlue;
            label6.Location = new System.Drawing.Point(7, 203);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(243, 13);
            label6.TabIndex = 346;
            label6.Text = "Texto Padrão Discriminação Serviço";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.BackColor = System.Drawing.Color.Transparent;
            label36.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label36.ForeColor = System.Drawing.Color.DodgerBlue;
            label36.Location = new System.Drawing.Point(88, 160);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(91, 13);
            label36.TabIndex = 344;
            label36.Text = "Série Padrão";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label4.ForeColor = System.Drawing.Color.DodgerBlue;
            label4.Location = new System.Drawing.Point(2, 160);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(74, 13);
            label4.TabIndex = 342;
            label4.Text = "ISS Retido";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.Color.Transparent;
            label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label13.ForeColor = System.Drawing.Color.DodgerBlue;
            label13.Location = new System.Drawing.Point(1, 28);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(133, 13);
            label13.TabIndex = 340;
            label13.Text = "Opção pelo simples";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = System.Drawing.Color.Transparent;
            label15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label15.ForeColor = System.Drawing.Color.DodgerBlue;
            label15.Location = new System.Drawing.Point(4, 70);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(124, 13);
            label15.TabIndex = 338;
            label15.Text = "Apuração Trib. SN";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = System.Drawing.Color.Transparent;
            label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label17.ForeColor = System.Drawing.Color.DodgerBlue;
            label17.Location = new System.Drawing.Point(4, 114);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(86, 13);
            label17.TabIndex = 335;
            label17.Text = "Serviço Mun";
            // 
            // tabInferior
            // 
            tabInferior.Controls.Add(this.tabErros);
            this.tabInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabInferior.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabInferior.ImageList = this.imageList1;
            this.tabInferior.Location = new System.Drawing.Point(0, 472);
            this.tabInferior.Name = "tabInferior";
            this.tabInferior.SelectedIndex = 0;
            this.tabInferior.Size = new System.Drawing.Size(908, 109);
            this.tabInferior.TabIndex = 258;
            // 
            // tabErros
            // 
            this.tabErros.Controls.Add(this.gridErros);
            this.tabErros.ImageIndex = 1;
            this.tabErros.Location = new System.Drawing.Point(4, 23);
            this.tabErros.Name = "tabErros";
            this.tabErros.Padding = new System.Windows.Forms.Padding(3);
            this.tabErros.Size = new System.Drawing.Size(900, 82);
            this.tabErros.TabIndex = 1;
            this.tabErros.Text = "Erros XML";
            this.tabErros.UseVisualStyleBackColor = true;
            // 
            // gridErros
            // 
            this.gridErros.AllowUserToAddRows = false;
            this.gridErros.AllowUserToDeleteRows = false;
            this.gridErros.AlternateRowColor = System.Drawing.Color.Red;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.White;
            this.gridErros.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle19;
            this.gridErros.AutoGenerateColumns = false;
            this.gridErros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridErros.BackgroundColor = System.Drawing.Color.White;
            this.gridErros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridErros.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridErros.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridErros.ColumnHeaderCor_Inicial = System.Drawing.Color.Red;
            this.gridErros.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridErros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.gridErros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridErros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.linhaDataGridViewTextBoxColumn,
            this.colunaDataGridViewTextBoxColumn,
            this.descricaoDataGridViewTextBoxColumn,
            this.notaDataGridViewTextBoxColumn1,
            this.controle,
            this.tabSelected,
            this.tabSelected2,
            this.tabSelected3});
            this.gridErros.colunas_decimais = null;
            this.gridErros.colunas_numerico = null;
            this.gridErros.DataMember = "dtErrosXML";
            this.gridErros.DataSource = this.ds;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridErros.DefaultCellStyle = dataGridViewCellStyle21;
            this.gridErros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridErros.EnableHeadersVisualStyles = false;
            this.gridErros.GridColor = System.Drawing.Color.Red;
            this.gridErros.Location = new System.Drawing.Point(3, 3);
            this.gridErros.Name = "gridErros";
            this.gridErros.ReadOnly = true;
            this.gridErros.RowHeaderCor_Final = System.Drawing.Color.Red;
            this.gridErros.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridErros.RowHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.gridErros.RowHeadersWidth = 23;
            this.gridErros.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridErros.Size = new System.Drawing.Size(894, 76);
            this.gridErros.TabIndex = 7;
            this.gridErros.texto_maiusculo = true;
            // 
            // linhaDataGridViewTextBoxColumn
            // 
            this.linhaDataGridViewTextBoxColumn.DataPropertyName = "linha";
            this.linhaDataGridViewTextBoxColumn.FillWeight = 30F;
            this.linhaDataGridViewTextBoxColumn.HeaderText = "Linha";
            this.linhaDataGridViewTextBoxColumn.Name = "linhaDataGridViewTextBoxColumn";
            this.linhaDataGridViewTextBoxColumn.ReadOnly = true;
            this.linhaDataGridViewTextBoxColumn.Visible = false;
            // 
            // colunaDataGridViewTextBoxColumn
            // 
            this.colunaDataGridViewTextBoxColumn.DataPropertyName = "coluna";
            this.colunaDataGridViewTextBoxColumn.FillWeight = 30F;
            this.colunaDataGridViewTextBoxColumn.HeaderText = "Coluna";
            this.colunaDataGridViewTextBoxColumn.Name = "colunaDataGridViewTextBoxColumn";
            this.colunaDataGridViewTextBoxColumn.ReadOnly = true;
            this.colunaDataGridViewTextBoxColumn.Visible = false;
            // 
            // descricaoDataGridViewTextBoxColumn
            // 
            this.descricaoDataGridViewTextBoxColumn.DataPropertyName = "descricao";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            this.descricaoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle24;
            this.descricaoDataGridViewTextBoxColumn.FillWeight = 250F;
            this.descricaoDataGridViewTextBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.descricaoDataGridViewTextBoxColumn.HeaderText = "Descrição";
            this.descricaoDataGridViewTextBoxColumn.Name = "descricaoDataGridViewTextBoxColumn";
            this.descricaoDataGridViewTextBoxColumn.ReadOnly = true;
            this.descricaoDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.descricaoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // notaDataGridViewTextBoxColumn1
            // 
            this.notaDataGridViewTextBoxColumn1.DataPropertyName = "nota";
            this.notaDataGridViewTextBoxColumn1.FillWeight = 50F;
            this.notaDataGridViewTextBoxColumn1.HeaderText = "Nota";
            this.notaDataGridViewTextBoxColumn1.Name = "notaDataGridViewTextBoxColumn1";
            this.notaDataGridViewTextBoxColumn1.ReadOnly = true;
            this.notaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // tabSelected3
            // 
            this.tabSelected3.DataPropertyName = "tabSelected3";
            this.tabSelected3.HeaderText = "tabSelected3";
            this.tabSelected3.Name = "tabSelected3";
            this.tabSelected3.ReadOnly = true;
            this.tabSelected3.Visible = false;
            // 
            // pnCancelar
            // 
            this.pnCancelar.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.pnCancelar.Controls.Add(this.cbTipoCancelamento);
            this.pnCancelar.Controls.Add(this.btnConfirmaCanc);
            this.pnCancelar.Controls.Add(this.panel6);
            this.pnCancelar.Controls.Add(this.txtCancelar);
            this.pnCancelar.Location = new System.Drawing.Point(253, 414);
            this.pnCancelar.Name = "pnCancelar";
            this.pnCancelar.Size = new System.Drawing.Size(49, 32);
            this.pnCancelar.TabIndex = 1024;
            this.pnCancelar.Visible = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel6.Controls.Add(this.picFecharCancelar);
            this.panel6.Controls.Add(this.label101);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(49, 21);
            this.panel6.TabIndex = 338;
            // 
            // picFecharCancelar
            // 
            this.picFecharCancelar.BackColor = System.Drawing.Color.Transparent;
            this.picFecharCancelar.Image = ((System.Drawing.Image)(resources.GetObject("picFecharCancelar.Image")));
            this.picFecharCancelar.Location = new System.Drawing.Point(402, 5);
            this.picFecharCancelar.Name = "picFecharCancelar";
            this.picFecharCancelar.Size = new System.Drawing.Size(14, 15);
            this.picFecharCancelar.TabIndex = 200;
            this.picFecharCancelar.TabStop = false;
            this.picFecharCancelar.Click += new System.EventHandler(this.picFecharCancelar_Click);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.BackColor = System.Drawing.Color.Transparent;
            this.label101.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label101.ForeColor = System.Drawing.Color.White;
            this.label101.Location = new System.Drawing.Point(10, 1);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(294, 13);
            this.label101.TabIndex = 20;
            this.label101.Text = "Motivo do Cancelamento(Min 10 caracteres)";
            // 
            // txtCancelar
            // 
            this.txtCancelar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCancelar.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCancelar.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCancelar.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCancelar.ForeColor = System.Drawing.Color.Navy;
            this.txtCancelar.Location = new System.Drawing.Point(7, 67);
            this.txtCancelar.MaxLength = 255;
            this.txtCancelar.Multiline = true;
            this.txtCancelar.Name = "txtCancelar";
            this.txtCancelar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCancelar.Size = new System.Drawing.Size(409, 65);
            this.txtCancelar.TabIndex = 334;
            this.txtCancelar.TabStop = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "controle";
            this.dataGridViewTextBoxColumn2.HeaderText = "controle";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "tabSelected";
            this.dataGridViewTextBoxColumn3.HeaderText = "tabSelected";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "tabSelected2";
            this.dataGridViewTextBoxColumn4.HeaderText = "tabSelected2";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "controle";
            this.dataGridViewTextBoxColumn5.HeaderText = "controle";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "tabSelected";
            this.dataGridViewTextBoxColumn6.HeaderText = "tabSelected";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "tabSelected2";
            this.dataGridViewTextBoxColumn7.HeaderText = "tabSelected2";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "controle";
            this.dataGridViewTextBoxColumn8.HeaderText = "controle";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Visible = false;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "tabSelected";
            this.dataGridViewTextBoxColumn9.HeaderText = "tabSelected";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "tabSelected2";
            this.dataGridViewTextBoxColumn10.HeaderText = "tabSelected2";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Visible = false;
            // 
            // rbMostraContaContabil
            // 
            this.rbMostraContaContabil.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbMostraContaContabil.AutoSize = true;
            this.rbMostraContaContabil.BackColor = System.Drawing.Color.DodgerBlue;
            this.rbMostraContaContabil.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbMostraContaContabil.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbMostraContaContabil.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.rbMostraContaContabil.FlatAppearance.CheckedBackColor = System.Drawing.Color.RoyalBlue;
            this.rbMostraContaContabil.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.rbMostraContaContabil.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
            this.rbMostraContaContabil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbMostraContaContabil.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rbMostraContaContabil.ForeColor = System.Drawing.Color.White;
            this.rbMostraContaContabil.Location = new System.Drawing.Point(77, 0);
            this.rbMostraContaContabil.Name = "rbMostraContaContabil";
            this.rbMostraContaContabil.Size = new System.Drawing.Size(120, 25);
            this.rbMostraContaContabil.TabIndex = 363;
            this.rbMostraContaContabil.Text = "Contas Contábeis";
            this.rbMostraContaContabil.UseVisualStyleBackColor = false;
            this.rbMostraContaContabil.CheckedChanged += new System.EventHandler(this.rbMostraFinanceiro_CheckedChanged);
            // 
            // rbCentroCusto
            // 
            this.rbCentroCusto.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbCentroCusto.AutoSize = true;
            this.rbCentroCusto.BackColor = System.Drawing.Color.DodgerBlue;
            this.rbCentroCusto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbCentroCusto.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbCentroCusto.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.rbCentroCusto.FlatAppearance.CheckedBackColor = System.Drawing.Color.RoyalBlue;
            this.rbCentroCusto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.rbCentroCusto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
            this.rbCentroCusto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbCentroCusto.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.rbCentroCusto.ForeColor = System.Drawing.Color.White;
            this.rbCentroCusto.Location = new System.Drawing.Point(197, 0);
            this.rbCentroCusto.Name = "rbCentroCusto";
            this.rbCentroCusto.Size = new System.Drawing.Size(119, 25);
            this.rbCentroCusto.TabIndex = 364;
            this.rbCentroCusto.Text = "Centros de Custo";
            this.rbCentroCusto.UseVisualStyleBackColor = false;
            this.rbCentroCusto.CheckedChanged += new System.EventHandler(this.rbMostraFinanceiro_CheckedChanged);
            // 
            // gridCentroCusto
            // 
            this.gridCentroCusto.AllowUserToAddRows = false;
            this.gridCentroCusto.AllowUserToDeleteRows = false;
            this.gridCentroCusto.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle41.BackColor = System.Drawing.Color.AliceBlue;
            this.gridCentroCusto.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle41;
            this.gridCentroCusto.AutoGenerateColumns = false;
            this.gridCentroCusto.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCentroCusto.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.gridCentroCusto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCentroCusto.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridCentroCusto.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridCentroCusto.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle42.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCentroCusto.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle42;
            this.gridCentroCusto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCentroCusto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.auxiliarDataGridViewTextBoxColumn,
            this.descrição,
            this.dataGridViewTextBoxColumn11,
            this.tipo_imposto});
            this.gridCentroCusto.colunas_decimais = null;
            this.gridCentroCusto.colunas_numerico = null;
            this.gridCentroCusto.DataSource = this.bsCentro;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCentroCusto.DefaultCellStyle = dataGridViewCellStyle43;
            this.gridCentroCusto.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridCentroCusto.EnableHeadersVisualStyles = false;
            this.gridCentroCusto.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridCentroCusto.Location = new System.Drawing.Point(785, 25);
            this.gridCentroCusto.Max_de_linhas = 7;
            this.gridCentroCusto.Name = "gridCentroCusto";
            this.gridCentroCusto.ReadOnly = true;
            this.gridCentroCusto.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridCentroCusto.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCentroCusto.RowHeadersDefaultCellStyle = dataGridViewCellStyle44;
            this.gridCentroCusto.RowHeadersWidth = 23;
            this.gridCentroCusto.Size = new System.Drawing.Size(38, 125);
            this.gridCentroCusto.TabIndex = 239;
            this.gridCentroCusto.texto_maiusculo = true;
            this.gridCentroCusto.Visible = false;
            // 
            // bsCentro
            // 
            this.bsCentro.DataSource = this.ds;
            this.bsCentro.DataMember = "dtCentroCusto";
            // 
            // dtCentroCusto
            // 
            this.dtCentroCusto.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn120,
            this.dataColumn121,
            this.dataColumn122,
            this.dataColumn123,
            this.dataColumn124});
            this.dtCentroCusto.TableName = "dtCentroCusto";
            // 
            // dataColumn120
            // 
            this.dataColumn120.ColumnName = "auxiliar";
            this.dataColumn120.DataType = typeof(long);
            // 
            // dataColumn121
            // 
            this.dataColumn121.ColumnName = "descricao";
            // 
            // dataColumn122
            // 
            this.dataColumn122.ColumnName = "valor";
            this.dataColumn122.DataType = typeof(double);
            // 
            // dataColumn123
            // 
            this.dataColumn123.ColumnName = "auxiliar conta";
            this.dataColumn123.DataType = typeof(long);
            // 
            // dataColumn124
            // 
            this.dataColumn124.ColumnName = "tipo_imposto";
            // 
            // auxiliarDataGridViewTextBoxColumn
            // 
            this.auxiliarDataGridViewTextBoxColumn.DataPropertyName = "auxiliar";
            this.auxiliarDataGridViewTextBoxColumn.FillWeight = 76.14214F;
            this.auxiliarDataGridViewTextBoxColumn.HeaderText = "Auxiliar";
            this.auxiliarDataGridViewTextBoxColumn.Name = "auxiliarDataGridViewTextBoxColumn";
            this.auxiliarDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descrição
            // 
            this.descrição.DataPropertyName = "descricao";
            this.descrição.HeaderText = "Centro de Custo";
            this.descrição.Name = "descrição";
            this.descrição.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "valor";
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle45.Format = "N2";
            dataGridViewCellStyle45.NullValue = null;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle45;
            this.dataGridViewTextBoxColumn11.FillWeight = 116.773F;
            this.dataGridViewTextBoxColumn11.HeaderText = "Valor";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // tipo_imposto
            // 
            this.tipo_imposto.DataPropertyName = "tipo_imposto";
            this.tipo_imposto.HeaderText = "tipo_imposto";
            this.tipo_imposto.Name = "tipo_imposto";
            this.tipo_imposto.ReadOnly = true;
            this.tipo_imposto.Visible = false;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "controle";
            this.dataGridViewTextBoxColumn12.HeaderText = "controle";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Visible = false;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "tabSelected";
            this.dataGridViewTextBoxColumn13.HeaderText = "tabSelected";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Visible = false;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "tabSelected2";
            this.dataGridViewTextBoxColumn14.HeaderText = "tabSelected2";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Visible = false;
            // 
            // controle
            // 
            this.controle.DataPropertyName = "controle";
            this.controle.HeaderText = "controle";
            this.controle.Name = "controle";
            this.controle.ReadOnly = true;
            this.controle.Visible = false;
            // 
            // tabSelected
            // 
            this.tabSelected.DataPropertyName = "tabSelected";
            this.tabSelected.HeaderText = "tabSelected";
            this.tabSelected.Name = "tabSelected";
            this.tabSelected.ReadOnly = true;
            this.tabSelected.Visible = false;
            // 
            // tabSelected2
            // 
            this.tabSelected2.DataPropertyName = "tabSelected2";
            this.tabSelected2.HeaderText = "tabSelected2";
            this.tabSelected2.Name = "tabSelected2";
            this.tabSelected2.ReadOnly = true;
            this.tabSelected2.Visible = false;
            // 
            // dataColumn225
            // 
            this.dataColumn225.ColumnName = "controle";
            this.dataColumn225.DataType = typeof(object);
            // 
            // dataColumn226
            // 
            this.dataColumn226.ColumnName = "tabSelected";
            this.dataColumn226.DataType = typeof(object);
            // 
            // dataColumn227
            // 
            this.dataColumn227.ColumnName = "tabSelected2";
            this.dataColumn227.DataType = typeof(object);
            // 
            // Ns_06_00
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 606);
            this.Controls.Add(this.tabInferior);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pnCancelar);
            this.Controls.Add(this.tabMae);
            this.Name = "Ns_06_00";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Ns_06_00_FormClosing);
            this.Shown += new System.EventHandler(this.Ns_06_00_Shown);
            this.Resize += new System.EventHandler(this.Ns_06_00_Resize);
            this.Controls.SetChildIndex(this.tabMae, 0);
            this.Controls.SetChildIndex(this.pnCancelar, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pic_info, 0);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.tabInferior, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_info)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.PnPesquisas.ResumeLayout(false);
            this.PnPesquisas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRPSAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRPSProx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPedAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNFSeAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPedProx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNFSeProx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCertificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsServicos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtErrosXML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDiversos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtParametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFinanceiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtServicos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtServAtividade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCodigosServicos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtImpostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEspProduto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtParametrosFinanceirosEspecificos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRelatorio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFinEsp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFinanceiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEspProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsImpostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsServAtividade)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsServAtivInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAtalhos)).EndInit();
            this.tabMae.ResumeLayout(false);
            this.tabRPS.ResumeLayout(false);
            this.pnTotalizadores.ResumeLayout(false);
            this.pnTotalizadores.PerformLayout();
            this.tabImpostos.ResumeLayout(false);
            this.tabIss.ResumeLayout(false);
            this.tabIss.PerformLayout();
            this.tabIrrf.ResumeLayout(false);
            this.tabIrrf.PerformLayout();
            this.tabInss.ResumeLayout(false);
            this.tabInss.PerformLayout();
            this.tabCsll.ResumeLayout(false);
            this.tabCsll.PerformLayout();
            this.tabPisCofins.ResumeLayout(false);
            this.tabPisCofins.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.pnTopoTotalizadores.ResumeLayout(false);
            this.pnTopoTotalizadores.PerformLayout();
            this.pnServicos.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridServicos)).EndInit();
            this.tabControl4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.pnTopoServicos.ResumeLayout(false);
            this.pnTopoServicos.PerformLayout();
            this.pnFinanceiro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridImpostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFaturamento)).EndInit();
            this.pnTopoFinanceiro.ResumeLayout(false);
            this.pnTopoFinanceiro.PerformLayout();
            this.pnDadosGerais.ResumeLayout(false);
            this.pnDadosGerais.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocumentos)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabObra.ResumeLayout(false);
            this.tabObra.PerformLayout();
            this.tabImovel.ResumeLayout(false);
            this.tabImovel.PerformLayout();
            this.tabEvento.ResumeLayout(false);
            this.tabEvento.PerformLayout();
            this.pnTopoDadosGerais.ResumeLayout(false);
            this.pnTopoDadosGerais.PerformLayout();
            this.pnDadosTomador.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabTomador.ResumeLayout(false);
            this.tabTomador.PerformLayout();
            this.pnTopoDadosTomador.ResumeLayout(false);
            this.pnTopoDadosTomador.PerformLayout();
            this.tabIntermediario.ResumeLayout(false);
            this.tabIntermediario.PerformLayout();
            this.pnTopoDadosIntermed.ResumeLayout(false);
            this.pnTopoDadosIntermed.PerformLayout();
            this.tabFornecedor.ResumeLayout(false);
            this.tabFornecedor.PerformLayout();
            this.pnTopoDadosFornecedor.ResumeLayout(false);
            this.pnTopoDadosFornecedor.PerformLayout();
            this.pnEmitente.ResumeLayout(false);
            this.pnEmitente.PerformLayout();
            this.pnTopoEmitente.ResumeLayout(false);
            this.pnTopoEmitente.PerformLayout();
            this.tabDanfe.ResumeLayout(false);
            this.tabXML.ResumeLayout(false);
            this.tabXML.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabConfig.ResumeLayout(false);
            this.groupBoxCustom5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBoxCustom7.ResumeLayout(false);
            this.groupBoxCustom7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEspServ)).EndInit();
            this.gpObras.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridObras)).EndInit();
            this.groupBoxCustom6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCondImpostos)).EndInit();
            this.groupBoxCustom4.ResumeLayout(false);
            this.groupBoxCustom4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridServAtividade)).EndInit();
            this.groupBoxCustom3.ResumeLayout(false);
            this.groupBoxCustom3.PerformLayout();
            this.groupBoxCustom2.ResumeLayout(false);
            this.groupBoxCustom2.PerformLayout();
            this.groupBoxCustom1.ResumeLayout(false);
            this.groupBoxCustom1.PerformLayout();
            this.tabInferior.ResumeLayout(false);
            this.tabErros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridErros)).EndInit();
            this.pnCancelar.ResumeLayout(false);
            this.pnCancelar.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFecharCancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCentroCusto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCentro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCentroCusto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
    }
}
