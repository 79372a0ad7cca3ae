namespace nota
{
  using MessagingToolkit.QRCode.Codec;
  using Meus_Controles;
  using Mestre;
  using padrao;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public partial class Ns_06_00 : Form_pai3
  {
    // Methods
    private void InitializeComponentPart10()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(Ns_06_00));
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
      // 
      // codigoDataGridViewTextBoxColumn
      // 
      this.codigoDataGridViewTextBoxColumn.Name = "codigoDataGridViewTextBoxColumn";
      this.codigoDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // produtoDataGridViewTextBoxColumn
      // 
      this.produtoDataGridViewTextBoxColumn.DataPropertyName = "produto";
      this.produtoDataGridViewTextBoxColumn.HeaderText = "Produto";
      this.produtoDataGridViewTextBoxColumn.Name = "produtoDataGridViewTextBoxColumn";
      this.produtoDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // operadorDataGridViewTextBoxColumn
      // 
      this.operadorDataGridViewTextBoxColumn.DataPropertyName = "operador";
      this.operadorDataGridViewTextBoxColumn.FlatStyle = FlatStyle.Flat;
      this.operadorDataGridViewTextBoxColumn.HeaderText = "Operador";
      this.operadorDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "+",
            "-",
            "Nada"});
      this.operadorDataGridViewTextBoxColumn.Name = "operadorDataGridViewTextBoxColumn";
      this.operadorDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
      this.operadorDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
      // 
      // impostoDataGridViewTextBoxColumn
      // 
      this.impostoDataGridViewTextBoxColumn.DataPropertyName = "imposto";
      this.impostoDataGridViewTextBoxColumn.FlatStyle = FlatStyle.Flat;
      this.impostoDataGridViewTextBoxColumn.HeaderText = "Imposto";
      this.impostoDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "Total Serviço",
            "ISS",
            "INSS",
            "IRRF",
            "CSLL",
            "PIS",
            "COFINS"});
      this.impostoDataGridViewTextBoxColumn.Name = "impostoDataGridViewTextBoxColumn";
      this.impostoDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
      this.impostoDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
      // 
      // colRemServEsp
      // 
      this.colRemServEsp.FillWeight = 20F;
      this.colRemServEsp.HeaderText = "";
      this.colRemServEsp.Image = (Image)resources.GetObject("colRemServEsp.Image");
      this.colRemServEsp.Name = "colRemServEsp";
      // 
      // label49
      // 
      this.label49.AutoSize = true;
      this.label49.BackColor = Color.Transparent;
      this.label49.Font = new Font("Verdana", 6.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label49.ForeColor = Color.DodgerBlue;
      this.label49.Location = new Point(188, 25);
      this.label49.Name = "label49";
      this.label49.Size = new Size(445, 12);
      this.label49.TabIndex = 359;
      this.label49.Text = "* Total do Serviço - Somente irá funcionar se o produto estiver classificado como serviço";
      // 
      // gpObras
      // 
      this.gpObras.BackgroundColor = Color.Gainsboro;
      this.gpObras.BackgroundGradientColor = Color.White;
      this.gpObras.BackgroundGradientMode = GroupBoxCustom.GroupBoxGradientMode.ForwardDiagonal;
      this.gpObras.BorderColor = Color.DodgerBlue;
      this.gpObras.BorderThickness = 1F;
      this.gpObras.Controls.Add(this.btnAddObras);
      this.gpObras.Controls.Add(this.gridObras);
      this.gpObras.CustomGroupBoxColor = Color.White;
      this.gpObras.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.gpObras.ForeColor = Color.DodgerBlue;
      this.gpObras.GroupImage = null;
      this.gpObras.GroupTitle = "Códigos de Obras";
      this.gpObras.Location = new Point(3, 845);
      this.gpObras.Name = "gpObras";
      this.gpObras.Padding = new Padding(27, 20, 27, 20);
      this.gpObras.PaintGroupBox = false;
      this.gpObras.RoundCorners = 1;
      this.gpObras.ShadowColor = Color.DarkGray;
      this.gpObras.ShadowControl = true;
      this.gpObras.ShadowThickness = 5;
      this.gpObras.Size = new Size(864, 151);
      this.gpObras.TabIndex = 362;
      // 
      // gridObras
      // 
      this.gridObras.AllowUserToAddRows = false;
      this.gridObras.AllowUserToDeleteRows = false;
      this.gridObras.AlternateRowColor = Color.AliceBlue;
      dataGridViewCellStyle1.BackColor = Color.AliceBlue;
      this.gridObras.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.gridObras.AutoGenerateColumns = false;
      this.gridObras.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.gridObras.BackgroundColor = Color.White;
      this.gridObras.BorderStyle = BorderStyle.None;
      this.gridObras.ColumnHeaderCor_Final = Color.Lavender;
      this.gridObras.ColumnHeaderCor_Inicial = Color.DodgerBlue;
      this.gridObras.ColumnHeaderForeColor = Color.White;
      dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      dataGridViewCellStyle2.ForeColor = Color.White;
      dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
      this.gridObras.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.gridObras.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridObras.Columns.AddRange(new DataGridViewColumn[] {
            this.colIDObras,
            this.inscImobFisc,
            this.codigoobraDataGridViewTextBoxColumn,
            this.descricaoDataGridViewTextBoxColumn1,
            this.colRemObra});
      this.gridObras.colunas_decimais = null;
      this.gridObras.colunas_numerico = null;
      this.gridObras.DataSource = this.bsObras;
      dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = Color.White;
      dataGridViewCellStyle3.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      dataGridViewCellStyle3.ForeColor = Color.DodgerBlue;
      dataGridViewCellStyle3.SelectionBackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle3.SelectionForeColor = Color.White;
      dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
      this.gridObras.DefaultCellStyle = dataGridViewCellStyle3;
      this.gridObras.EnableHeadersVisualStyles = false;
      this.gridObras.GridColor = Color.DodgerBlue;
      this.gridObras.Location = new Point(5, 40);
      this.gridObras.Name = "gridObras";
      this.gridObras.RowHeaderCor_Final = Color.DodgerBlue;
      this.gridObras.RowHeaderCor_Inicial = Color.Lavender;
      dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.BackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle4.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      dataGridViewCellStyle4.ForeColor = Color.White;
      dataGridViewCellStyle4.SelectionBackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
      this.gridObras.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.gridObras.RowHeadersWidth = 23;
      this.gridObras.Size = new Size(849, 98);
      this.gridObras.TabIndex = 238;
      this.gridObras.texto_maiusculo = true;
      // 
      // colIDObras
      // 
      this.colIDObras.DataPropertyName = "record_id";
      this.colIDObras.HeaderText = "record_id";
      this.colIDObras.Name = "colIDObras";
      this.colIDObras.Visible = false;
      // 
      // inscImobFisc
      // 
      this.inscImobFisc.DataPropertyName = "inscImobFisc";
      this.inscImobFisc.HeaderText = "Inscr. Imob Fiscal";
      this.inscImobFisc.Name = "inscImobFisc";
      // 
      // codigoobraDataGridViewTextBoxColumn
      // 
      this.codigoobraDataGridViewTextBoxColumn.DataPropertyName = "codigo_obra";
      this.codigoobraDataGridViewTextBoxColumn.HeaderText = "Código Obra";
      this.codigoobraDataGridViewTextBoxColumn.MaxInputLength = 15;
      this.codigoobraDataGridViewTextBoxColumn.Name = "codigoobraDataGridViewTextBoxColumn";
      // 
      // descricaoDataGridViewTextBoxColumn1
      // 
      this.descricaoDataGridViewTextBoxColumn1.DataPropertyName = "descricao";
      this.descricaoDataGridViewTextBoxColumn1.HeaderText = "Descrição";
      this.descricaoDataGridViewTextBoxColumn1.MaxInputLength = 150;
      this.descricaoDataGridViewTextBoxColumn1.Name = "descricaoDataGridViewTextBoxColumn1";
      // 
      // colRemObra
      // 
      this.colRemObra.FillWeight = 20F;
      this.colRemObra.HeaderText = "";
      this.colRemObra.Image = (Image)resources.GetObject("colRemObra.Image");
      this.colRemObra.Name = "colRemObra";
      // 
      // groupBoxCustom6
      // 
      this.groupBoxCustom6.BackgroundColor = Color.Gainsboro;
      this.groupBoxCustom6.BackgroundGradientColor = Color.White;
      this.groupBoxCustom6.BackgroundGradientMode = GroupBoxCustom.GroupBoxGradientMode.ForwardDiagonal;
      this.groupBoxCustom6.BorderColor = Color.DodgerBlue;
      this.groupBoxCustom6.BorderThickness = 1F;
      this.groupBoxCustom6.Controls.Add(this.btnAddImposto);
      this.groupBoxCustom6.Controls.Add(this.gridCondImpostos);
      this.groupBoxCustom6.CustomGroupBoxColor = Color.White;
      this.groupBoxCustom6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.groupBoxCustom6.ForeColor = Color.DodgerBlue;
      this.groupBoxCustom6.GroupImage = null;
      this.groupBoxCustom6.GroupTitle = "Impostos e Condiçoes";
      this.groupBoxCustom6.Location = new Point(3, 536);
      this.groupBoxCustom6.Name = "groupBoxCustom6";
      this.groupBoxCustom6.Padding = new Padding(27, 20, 27, 20);
      this.groupBoxCustom6.PaintGroupBox = false;
      this.groupBoxCustom6.RoundCorners = 1;
      this.groupBoxCustom6.ShadowColor = Color.DarkGray;
      this.groupBoxCustom6.ShadowControl = true;
      this.groupBoxCustom6.ShadowThickness = 5;
      this.groupBoxCustom6.Size = new Size(864, 151);
      this.groupBoxCustom6.TabIndex = 358;
      // 
      // gridCondImpostos
      // 
      this.gridCondImpostos.AllowUserToAddRows = false;
      this.gridCondImpostos.AllowUserToDeleteRows = false;
      this.gridCondImpostos.AlternateRowColor = Color.AliceBlue;
      dataGridViewCellStyle5.BackColor = Color.AliceBlue;
      this.gridCondImpostos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
      this.gridCondImpostos.AutoGenerateColumns = false;
      this.gridCondImpostos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.gridCondImpostos.BackgroundColor = Color.White;
      this.gridCondImpostos.BorderStyle = BorderStyle.None;
      this.gridCondImpostos.ColumnHeaderCor_Final = Color.Lavender;
      this.gridCondImpostos.ColumnHeaderCor_Inicial = Color.DodgerBlue;
      this.gridCondImpostos.ColumnHeaderForeColor = Color.White;
      dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle6.BackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle6.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      dataGridViewCellStyle6.ForeColor = Color.White;
      dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
      this.gridCondImpostos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
      this.gridCondImpostos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridCondImpostos.Columns.AddRange(new DataGridViewColumn[] {
            this.ordem,
            this.colIMposto,
            this.cod_servico,
            this.tipo_pessoa,
            this.tipo_empresa,
            this.operador1DataGridViewTextBoxColumn,
            this.valor1DataGridViewTextBoxColumn,
            this.operador2DataGridViewTextBoxColumn,
            this.valor2DataGridViewTextBoxColumn,
            this.percentualDataGridViewTextBoxColumn,
            this.colRemImp});
      this.gridCondImpostos.colunas_decimais = null;
      this.gridCondImpostos.colunas_numerico = null;
      this.gridCondImpostos.DataSource = this.bsImpostos;
      dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle7.BackColor = Color.White;
      dataGridViewCellStyle7.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      dataGridViewCellStyle7.ForeColor = Color.DodgerBlue;
      dataGridViewCellStyle7.SelectionBackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle7.SelectionForeColor = Color.White;
      dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
      this.gridCondImpostos.DefaultCellStyle = dataGridViewCellStyle7;
      this.gridCondImpostos.EnableHeadersVisualStyles = false;
      this.gridCondImpostos.GridColor = Color.DodgerBlue;
      this.gridCondImpostos.Location = new Point(5, 40);
      this.gridCondImpostos.Name = "gridCondImpostos";
      this.gridCondImpostos.RowHeaderCor_Final = Color.DodgerBlue;
      this.gridCondImpostos.RowHeaderCor_Inicial = Color.Lavender;
      dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle8.BackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle8.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      dataGridViewCellStyle8.ForeColor = Color.White;
      dataGridViewCellStyle8.SelectionBackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
      this.gridCondImpostos.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
      this.gridCondImpostos.RowHeadersWidth = 23;
      this.gridCondImpostos.Size = new Size(849, 98);
      this.gridCondImpostos.TabIndex = 238;
      this.gridCondImpostos.texto_maiusculo = true;
      this.gridCondImpostos.CellClick += new DataGridViewCellEventHandler(this.gridCondImpostos_CellClick_1);
      // 
      // ordem
      // 
      this.ordem.DataPropertyName = "ordem";
      this.ordem.FillWeight = 50F;
      this.ordem.HeaderText = "Ordem";
      this.ordem.Name = "ordem";
      // 
      // colIMposto
      // 
      this.colIMposto.DataPropertyName = "imposto";
      this.colIMposto.FlatStyle = FlatStyle.Flat;
      this.colIMposto.HeaderText = "Imposto";
      this.colIMposto.Items.AddRange(new object[] {
            "ISS",
            "IRRF",
            "INSS",
            "PIS",
            "COFINS",
            "CSLL"});
      this.colIMposto.Name = "colIMposto";
      this.colIMposto.Resizable = DataGridViewTriState.True;
      this.colIMposto.SortMode = DataGridViewColumnSortMode.Automatic;
      // 
      // cod_servico
      // 
      this.cod_servico.DataPropertyName = "cod_servico";
      this.cod_servico.DropDownWidth = 100;
      this.cod_servico.FlatStyle = FlatStyle.Flat;
      this.cod_servico.HeaderText = "Serviço";
      this.cod_servico.Name = "cod_servico";
      this.cod_servico.Resizable = DataGridViewTriState.True;
      this.cod_servico.SortMode = DataGridViewColumnSortMode.Automatic;
      // 
      // tipo_pessoa
      // 
      this.tipo_pessoa.DataPropertyName = "tipo_pessoa";
      this.tipo_pessoa.DropDownWidth = 300;
      this.tipo_pessoa.FlatStyle = FlatStyle.Flat;
      this.tipo_pessoa.HeaderText = "Pessoa";
      this.tipo_pessoa.Items.AddRange(new object[] {
            "-",
            "Pessoa Física",
            "Pessoa Jurídica",
            "Produtor Rural"});
      this.tipo_pessoa.Name = "tipo_pessoa";
      this.tipo_pessoa.Resizable = DataGridViewTriState.True;
      this.tipo_pessoa.SortMode = DataGridViewColumnSortMode.Automatic;
      // 
      // tipo_empresa
      // 
      this.tipo_empresa.DataPropertyName = "tipo_empresa";
      this.tipo_empresa.DropDownWidth = 300;
      this.tipo_empresa.FlatStyle = FlatStyle.Flat;
      this.tipo_empresa.HeaderText = "Regime";
      this.tipo_empresa.Items.AddRange(new object[] {
            "-",
            "NORMAL",
            "EPP",
            "MICRO",
            "SIMPLES NACIONAL"});
      this.tipo_empresa.Name = "tipo_empresa";
      // 
      // operador1DataGridViewTextBoxColumn
      // 
      this.operador1DataGridViewTextBoxColumn.DataPropertyName = "operador1";
      this.operador1DataGridViewTextBoxColumn.FlatStyle = FlatStyle.Flat;
      this.operador1DataGridViewTextBoxColumn.HeaderText = "Operador";
      this.operador1DataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "=",
            ">",
            ">=",
            "<",
            "<="});
      this.operador1DataGridViewTextBoxColumn.Name = "operador1DataGridViewTextBoxColumn";
      this.operador1DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
      this.operador1DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
      // 
      // valor1DataGridViewTextBoxColumn
      // 
      this.valor1DataGridViewTextBoxColumn.DataPropertyName = "valor1";
      dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle9.Format = "N2";
      dataGridViewCellStyle9.NullValue = "0";
      this.valor1DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
      this.valor1DataGridViewTextBoxColumn.HeaderText = "Valor R$";
      this.valor1DataGridViewTextBoxColumn.Name = "valor1DataGridViewTextBoxColumn";
      // 
      // operador2DataGridViewTextBoxColumn
      // 
      this.operador2DataGridViewTextBoxColumn.DataPropertyName = "operador2";
      this.operador2DataGridViewTextBoxColumn.FlatStyle = FlatStyle.Flat;
      this.operador2DataGridViewTextBoxColumn.HeaderText = "Operador";
      this.operador2DataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "-",
            "<",
            "<="});
      this.operador2DataGridViewTextBoxColumn.Name = "operador2DataGridViewTextBoxColumn";
      this.operador2DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
      this.operador2DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
      // 
      // valor2DataGridViewTextBoxColumn
      // 
      this.valor2DataGridViewTextBoxColumn.DataPropertyName = "valor2";
      dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle10.Format = "N2";
      dataGridViewCellStyle10.NullValue = "0";
      this.valor2DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
      this.valor2DataGridViewTextBoxColumn.HeaderText = "Valor R$";
      this.valor2DataGridViewTextBoxColumn.Name = "valor2DataGridViewTextBoxColumn";
      // 
      // percentualDataGridViewTextBoxColumn
      // 
      this.percentualDataGridViewTextBoxColumn.DataPropertyName = "percentual";
      dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle11.Format = "N2";
      dataGridViewCellStyle11.NullValue = "0";
      this.percentualDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
      this.percentualDataGridViewTextBoxColumn.HeaderText = "Percentual";
      this.percentualDataGridViewTextBoxColumn.Name = "percentualDataGridViewTextBoxColumn";
      // 
      // colRemImp
      // 
      this.colRemImp.FillWeight = 20F;
      this.colRemImp.HeaderText = "";
      this.colRemImp.Image = (Image)resources.GetObject("colRemImp.Image");
      this.colRemImp.Name = "colRemImp";
      // 
      // groupBoxCustom4
      // 
      this.groupBoxCustom4.BackgroundColor = Color.Gainsboro;
      this.groupBoxCustom4.BackgroundGradientColor = Color.White;
      this.groupBoxCustom4.BackgroundGradientMode = GroupBoxCustom.GroupBoxGradientMode.ForwardDiagonal;
      this.groupBoxCustom4.BorderColor = Color.DodgerBlue;
      this.groupBoxCustom4.BorderThickness = 1F;
      this.groupBoxCustom4.Controls.Add(this.btnAdd);
      this.groupBoxCustom4.Controls.Add(this.label22);
      this.groupBoxCustom4.Controls.Add(this.gridServAtividade);
      this.groupBoxCustom4.CustomGroupBoxColor = Color.White;
      this.groupBoxCustom4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.groupBoxCustom4.ForeColor = Color.DodgerBlue;
      this.groupBoxCustom4.GroupImage = null;
      this.groupBoxCustom4.GroupTitle = "Serviços e Atividades";
      this.groupBoxCustom4.Location = new Point(3, 379);
      this.groupBoxCustom4.Name = "groupBoxCustom4";
      this.groupBoxCustom4.Padding = new Padding(27, 20, 27, 20);
      this.groupBoxCustom4.PaintGroupBox = false;
      this.groupBoxCustom4.RoundCorners = 1;
      this.groupBoxCustom4.ShadowColor = Color.DarkGray;
      this.groupBoxCustom4.ShadowControl = true;
      this.groupBoxCustom4.ShadowThickness = 5;
      this.groupBoxCustom4.Size = new Size(864, 151);
      this.groupBoxCustom4.TabIndex = 267;
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.BackColor = Color.Transparent;
      this.label22.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label22.ForeColor = Color.DodgerBlue;
      this.label22.Location = new Point(506, 24);
      this.label22.Name = "label22";
      this.label22.Size = new Size(233, 13);
      this.label22.TabIndex = 336;
      this.label22.Text = "Valor = -1 -> Utilizar a tabela IBPT";
      // 
      // gridServAtividade
      // 
      this.gridServAtividade.AllowUserToAddRows = false;
      this.gridServAtividade.AllowUserToDeleteRows = false;
      this.gridServAtividade.AlternateRowColor = Color.AliceBlue;
      dataGridViewCellStyle12.BackColor = Color.AliceBlue;
      this.gridServAtividade.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
      this.gridServAtividade.AutoGenerateColumns = false;
      this.gridServAtividade.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.gridServAtividade.BackgroundColor = Color.White;
      this.gridServAtividade.BorderStyle = BorderStyle.None;
      this.gridServAtividade.ColumnHeaderCor_Final = Color.Lavender;
      this.gridServAtividade.ColumnHeaderCor_Inicial = Color.DodgerBlue;
      this.gridServAtividade.ColumnHeaderForeColor = Color.White;
      dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle13.BackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle13.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      dataGridViewCellStyle13.ForeColor = Color.White;
      dataGridViewCellStyle13.SelectionBackColor = SystemColors.Highlight;
      dataGridViewCellStyle13.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
      this.gridServAtividade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
      this.gridServAtividade.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridServAtividade.Columns.AddRange(new DataGridViewColumn[] {
            this.cbServAtivGrid,
            this.valor_imposto,
            this.valor_municipal,
            this.colExcluirAtivServ});
      this.gridServAtividade.colunas_decimais = null;
      this.gridServAtividade.colunas_numerico = null;
      this.gridServAtividade.DataSource = this.bsServAtividade;
      dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle14.BackColor = Color.White;
      dataGridViewCellStyle14.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      dataGridViewCellStyle14.ForeColor = Color.DodgerBlue;
      dataGridViewCellStyle14.SelectionBackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle14.SelectionForeColor = Color.White;
      dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
      this.gridServAtividade.DefaultCellStyle = dataGridViewCellStyle14;
      this.gridServAtividade.EnableHeadersVisualStyles = false;
      this.gridServAtividade.GridColor = Color.DodgerBlue;
      this.gridServAtividade.Location = new Point(5, 40);
      this.gridServAtividade.Name = "gridServAtividade";
      this.gridServAtividade.RowHeaderCor_Final = Color.DodgerBlue;
      this.gridServAtividade.RowHeaderCor_Inicial = Color.Lavender;
      dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle15.BackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle15.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      dataGridViewCellStyle15.ForeColor = Color.White;
      dataGridViewCellStyle15.SelectionBackColor = Color.DeepSkyBlue;
      dataGridViewCellStyle15.SelectionForeColor = SystemColors.HighlightText;
      dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
      this.gridServAtividade.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
      this.gridServAtividade.RowHeadersWidth = 23;
      this.gridServAtividade.Size = new Size(849, 98);
      this.gridServAtividade.TabIndex = 238;
      this.gridServAtividade.texto_maiusculo = true;
      // 
      // cbServAtivGrid
      // 
      this.cbServAtivGrid.DataPropertyName = "servico";
      this.cbServAtivGrid.FillWeight = 104.1804F;
      this.cbServAtivGrid.FlatStyle = FlatStyle.Flat;
      this.cbServAtivGrid.HeaderText = "Serviço";
      this.cbServAtivGrid.Name = "cbServAtivGrid";
      this.cbServAtivGrid.Resizable = DataGridViewTriState.True;
      this.cbServAtivGrid.SortMode = DataGridViewColumnSortMode.Automatic;
      // 
      // valor_imposto
      // 
      this.valor_imposto.DataPropertyName = "valor_imposto";
      dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle16.Format = "N2";
      dataGridViewCellStyle16.NullValue = "0";
      this.valor_imposto.DefaultCellStyle = dataGridViewCellStyle16;
      this.valor_imposto.FillWeight = 50F;
      this.valor_imposto.HeaderText = "% Federal";
      this.valor_imposto.Name = "valor_imposto";
      // 
      // valor_municipal
      // 
      this.valor_municipal.DataPropertyName = "valor_municipal";
      dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle17.Format = "N2";
      dataGridViewCellStyle17.NullValue = "0";
      this.valor_municipal.DefaultCellStyle = dataGridViewCellStyle17;
      this.valor_municipal.FillWeight = 50F;
      this.valor_municipal.HeaderText = "% Municipal";
      this.valor_municipal.Name = "valor_municipal";
      // 
      // colExcluirAtivServ
      // 
      this.colExcluirAtivServ.FillWeight = 20F;
      this.colExcluirAtivServ.HeaderText = "";
      this.colExcluirAtivServ.Image = (Image)resources.GetObject("colExcluirAtivServ.Image");
      this.colExcluirAtivServ.Name = "colExcluirAtivServ";
      // 
      // groupBoxCustom3
      // 
      this.groupBoxCustom3.BackgroundColor = Color.Gainsboro;
      this.groupBoxCustom3.BackgroundGradientColor = Color.Gainsboro;
      this.groupBoxCustom3.BackgroundGradientMode = GroupBoxCustom.GroupBoxGradientMode.ForwardDiagonal;
      this.groupBoxCustom3.BorderColor = Color.DodgerBlue;
      this.groupBoxCustom3.BorderThickness = 1F;
      this.groupBoxCustom3.Controls.Add(this.ckCalculaIBSMun);
      this.groupBoxCustom3.Controls.Add(this.txtIBSMunPadrao);
      this.groupBoxCustom3.Controls.Add(this.ckCalculaCBS);
      this.groupBoxCustom3.Controls.Add(this.txtCBSPadrao);
      this.groupBoxCustom3.Controls.Add(this.ckCalculaIBSUF);
      this.groupBoxCustom3.Controls.Add(this.txtReterISSApartir);
      this.groupBoxCustom3.Controls.Add(this.txtIBSUFPadrao);
      this.groupBoxCustom3.Controls.Add(this.label43);
      this.groupBoxCustom3.Controls.Add(this.ckCalculaCSLL);
      this.groupBoxCustom3.Controls.Add(this.ckCalculaCofins);
      this.groupBoxCustom3.Controls.Add(this.ckCalculaPIS);
      this.groupBoxCustom3.Controls.Add(this.ckCalculaINSS);
      this.groupBoxCustom3.Controls.Add(this.ckCalculaIRRF);
      this.groupBoxCustom3.Controls.Add(this.ckCalculaISS);
      this.groupBoxCustom3.Controls.Add(this.txtInssPadrao);
      this.groupBoxCustom3.Controls.Add(this.txtCSLLPadrao);
      this.groupBoxCustom3.Controls.Add(this.txtIRRFPadrao);
      this.groupBoxCustom3.Controls.Add(this.txtISSPadrao);
      this.groupBoxCustom3.Controls.Add(this.txtCofinsPadrao);
      this.groupBoxCustom3.Controls.Add(this.txtPisPadrao);
      this.groupBoxCustom3.CustomGroupBoxColor = Color.White;
      this.groupBoxCustom3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.groupBoxCustom3.ForeColor = Color.DodgerBlue;
      this.groupBoxCustom3.GroupImage = null;
      this.groupBoxCustom3.GroupTitle = "Alíquotas Padrões";
      this.groupBoxCustom3.Location = new Point(434, 86);
      this.groupBoxCustom3.Name = "groupBoxCustom3";
      this.groupBoxCustom3.Padding = new Padding(27, 20, 27, 20);
      this.groupBoxCustom3.PaintGroupBox = false;
      this.groupBoxCustom3.RoundCorners = 1;
      this.groupBoxCustom3.ShadowColor = Color.DarkGray;
      this.groupBoxCustom3.ShadowControl = true;
      this.groupBoxCustom3.ShadowThickness = 5;
      this.groupBoxCustom3.Size = new Size(171, 294);
      this.groupBoxCustom3.TabIndex = 266;
      // 
      // ckCalculaIBSMun
      // 
      this.ckCalculaIBSMun.AutoSize = true;
      this.ckCalculaIBSMun.BackColor = Color.Transparent;
      this.ckCalculaIBSMun.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.ckCalculaIBSMun.ForeColor = Color.DodgerBlue;
      this.ckCalculaIBSMun.Location = new Point(12, 228);
      this.ckCalculaIBSMun.Name = "ckCalculaIBSMun";
      this.ckCalculaIBSMun.Size = new Size(82, 17);
      this.ckCalculaIBSMun.TabIndex = 368;
      this.ckCalculaIBSMun.TabStop = false;
      this.ckCalculaIBSMun.Text = "IBS Mun:";
      this.ckCalculaIBSMun.UseVisualStyleBackColor = false;
      // 
      // label43
      // 
      this.label43.AutoSize = true;
      this.label43.BackColor = Color.Transparent;
      this.label43.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label43.ForeColor = Color.DodgerBlue;
      this.label43.Location = new Point(157, 15);
      this.label43.Name = "label43";
      this.label43.Size = new Size(199, 13);
      this.label43.TabIndex = 360;
      this.label43.Text = "Reter ISS a partir do valor de";
      this.label43.Visible = false;
      // 
      // groupBoxCustom2
      // 
      this.groupBoxCustom2.BackgroundColor = Color.Gainsboro;
      this.groupBoxCustom2.BackgroundGradientColor = Color.Gainsboro;
      this.groupBoxCustom2.BackgroundGradientMode = GroupBoxCustom.GroupBoxGradientMode.ForwardDiagonal;
      this.groupBoxCustom2.BorderColor = Color.DodgerBlue;
      this.groupBoxCustom2.BorderThickness = 1F;
      this.groupBoxCustom2.Controls.Add(this.btnLocaServPadrao);
      this.groupBoxCustom2.Controls.Add(this.txtCodServicoPadrao);
      this.groupBoxCustom2.Controls.Add(this.txtDescServPadrao);
      this.groupBoxCustom2.Controls.Add(this.label24);
      this.groupBoxCustom2.Controls.Add(this.label25);
      this.groupBoxCustom2.CustomGroupBoxColor = Color.White;
      this.groupBoxCustom2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.groupBoxCustom2.ForeColor = Color.DodgerBlue;
      this.groupBoxCustom2.GroupImage = null;
      this.groupBoxCustom2.GroupTitle = "Serviço Padrão";
      this.groupBoxCustom2.Location = new Point(434, 3);
      this.groupBoxCustom2.Name = "groupBoxCustom2";
      this.groupBoxCustom2.Padding = new Padding(27, 20, 27, 20);
      this.groupBoxCustom2.PaintGroupBox = false;
      this.groupBoxCustom2.RoundCorners = 1;
      this.groupBoxCustom2.ShadowColor = Color.DarkGray;
      this.groupBoxCustom2.ShadowControl = true;
      this.groupBoxCustom2.ShadowThickness = 5;
      this.groupBoxCustom2.Size = new Size(433, 77);
      this.groupBoxCustom2.TabIndex = 265;
      // 
      // txtCodServicoPadrao
      // 
      this.txtCodServicoPadrao.BackColor = Color.SkyBlue;
      this.txtCodServicoPadrao.BorderStyle = BorderStyle.FixedSingle;
      this.txtCodServicoPadrao.CharacterCasing = CharacterCasing.Upper;
      this.txtCodServicoPadrao.Cor_padrao = SystemColors.Window;
      this.txtCodServicoPadrao.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.txtCodServicoPadrao.ForeColor = Color.RoyalBlue;
      this.txtCodServicoPadrao.Location = new Point(45, 43);
      this.txtCodServicoPadrao.MaxLength = 5;
      this.txtCodServicoPadrao.Name = "txtCodServicoPadrao";
      this.txtCodServicoPadrao.ReadOnly = true;
      this.txtCodServicoPadrao.Size = new Size(79, 21);
      this.txtCodServicoPadrao.TabIndex = 345;
      // 
      // txtDescServPadrao
      // 
      this.txtDescServPadrao.BackColor = Color.White;
      this.txtDescServPadrao.BorderStyle = BorderStyle.FixedSingle;
      this.txtDescServPadrao.CharacterCasing = CharacterCasing.Upper;
      this.txtDescServPadrao.Cor_padrao = SystemColors.Window;
      this.txtDescServPadrao.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.txtDescServPadrao.ForeColor = Color.RoyalBlue;
      this.txtDescServPadrao.Location = new Point(130, 43);
      this.txtDescServPadrao.MaxLength = 5;
      this.txtDescServPadrao.Name = "txtDescServPadrao";
      this.txtDescServPadrao.ReadOnly = true;
      this.txtDescServPadrao.Size = new Size(291, 21);
      this.txtDescServPadrao.TabIndex = 346;
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.BackColor = Color.Transparent;
      this.label24.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label24.ForeColor = Color.DodgerBlue;
      this.label24.Location = new Point(127, 27);
      this.label24.Name = "label24";
      this.label24.Size = new Size(106, 13);
      this.label24.TabIndex = 347;
      this.label24.Text = "Serviço Padrão";
      // 
      // label25
      // 
      this.label25.AutoSize = true;
      this.label25.BackColor = Color.Transparent;
      this.label25.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label25.ForeColor = Color.DodgerBlue;
      this.label25.Location = new Point(42, 27);
      this.label25.Name = "label25";
      this.label25.Size = new Size(84, 13);
      this.label25.TabIndex = 348;
      this.label25.Text = "Cód Serviço";
      // 
      // groupBoxCustom1
      // 
      this.groupBoxCustom1.BackgroundColor = Color.Gainsboro;
      this.groupBoxCustom1.BackgroundGradientColor = Color.Gainsboro;
      this.groupBoxCustom1.BackgroundGradientMode = GroupBoxCustom.GroupBoxGradientMode.ForwardDiagonal;
      this.groupBoxCustom1.BorderColor = Color.DodgerBlue;
      this.groupBoxCustom1.BorderThickness = 1F;
      this.groupBoxCustom1.Controls.Add(this.cbSubItemServico);
      this.groupBoxCustom1.Controls.Add(this.txtEmailContador);
      this.groupBoxCustom1.Controls.Add(this.label32);
      this.groupBoxCustom1.Controls.Add(this.cbOpcSimplesPadrao);
      this.groupBoxCustom1.Controls.Add(this.txtCodTribMunicipal);
      this.groupBoxCustom1.Controls.Add(this.label100);
      this.groupBoxCustom1.Controls.Add(this.txtAuxContabil);
      this.groupBoxCustom1.Controls.Add(this.label99);
      this.groupBoxCustom1.Controls.Add(this.label51);
      this.groupBoxCustom1.Controls.Add(this.cbTribISSNPadrao);
      this.groupBoxCustom1.Controls.Add(this.label96);
      this.groupBoxCustom1.Controls.Add(this.cbExigINSSPadrao);
      this.groupBoxCustom1.Controls.Add(this.label52);
      this.groupBoxCustom1.Controls.Add(this.txtTexoPadraoServicos);
      this.groupBoxCustom1.Controls.Add(this.txtSeriePadrao);
      this.groupBoxCustom1.Controls.Add(this.cbOperacaoPadrao);
      this.groupBoxCustom1.Controls.Add(this.label20);
      this.groupBoxCustom1.Controls.Add(this.cbIssRetPadrao);
      this.groupBoxCustom1.Controls.Add(this.cbServPadrao);
      this.groupBoxCustom1.Controls.Add(this.cbApuracaoTribSN);
      this.groupBoxCustom1.Controls.Add(this.label6);
      this.groupBoxCustom1.Controls.Add(this.label36);
      this.groupBoxCustom1.Controls.Add(this.label4);
      this.groupBoxCustom1.Controls.Add(this.label13);
      this.groupBoxCustom1.Controls.Add(this.label15);
      this.groupBoxCustom1.Controls.Add(this.label17);
      this.groupBoxCustom1.CustomGroupBoxColor = Color.White;
      this.groupBoxCustom1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.groupBoxCustom1.ForeColor = Color.DodgerBlue;
      this.groupBoxCustom1.GroupImage = null;
      this.groupBoxCustom1.GroupTitle = "Configurações Padrões do DPS";
      this.groupBoxCustom1.Location = new Point(3, 3);
      this.groupBoxCustom1.Name = "groupBoxCustom1";
      this.groupBoxCustom1.Padding = new Padding(27, 20, 27, 20);
      this.groupBoxCustom1.PaintGroupBox = false;
      this.groupBoxCustom1.RoundCorners = 1;
      this.groupBoxCustom1.ShadowColor = Color.DarkGray;
      this.groupBoxCustom1.ShadowControl = true;
      this.groupBoxCustom1.ShadowThickness = 5;
      this.groupBoxCustom1.Size = new Size(425, 377);
      this.groupBoxCustom1.TabIndex = 264;
      this.groupBoxCustom1.Load += new EventHandler(this.groupBoxCustom1_Load);
      // 
      // cbSubItemServico
      // 
      this.cbSubItemServico.AutoCompleteMode = AutoCompleteMode.Suggest;
      this.cbSubItemServico.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cbSubItemServico.BackColor = Color.Gainsboro;
      this.cbSubItemServico.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbSubItemServico.DropDownWidth = 800;
      this.cbSubItemServico.FlatStyle = FlatStyle.Flat;
      this.cbSubItemServico.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.cbSubItemServico.ForeColor = Color.DodgerBlue;
      this.cbSubItemServico.FormattingEnabled = true;
      this.cbSubItemServico.Location = new Point(10, 303);
      this.cbSubItemServico.MaxLength = 400;
      this.cbSubItemServico.Name = "cbSubItemServico";
      this.cbSubItemServico.Size = new Size(141, 20);
      this.cbSubItemServico.TabIndex = 368;
      // 
      // txtEmailContador
      // 
      this.txtEmailContador.BackColor = Color.White;
      this.txtEmailContador.BorderStyle = BorderStyle.FixedSingle;
      this.txtEmailContador.CharacterCasing = CharacterCasing.Lower;
      this.txtEmailContador.Cor_padrao = SystemColors.Window;
      this.txtEmailContador.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.txtEmailContador.ForeColor = Color.RoyalBlue;
      this.txtEmailContador.Location = new Point(13, 344);
      this.txtEmailContador.MaxLength = 200;
      this.txtEmailContador.Name = "txtEmailContador";
      this.txtEmailContador.Size = new Size(377, 21);
      this.txtEmailContador.TabIndex = 366;
      // 
      // label32
      // 
      this.label32.AutoSize = true;
      this.label32.BackColor = Color.Transparent;
      this.label32.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label32.ForeColor = Color.DodgerBlue;
      this.label32.Location = new Point(10, 328);
      this.label32.Name = "label32";
      this.label32.Size = new Size(130, 13);
      this.label32.TabIndex = 367;
      this.label32.Text = "E-Mail do Contador";
      // 
      // cbOpcSimplesPadrao
      // 
      this.cbOpcSimplesPadrao.BackColor = Color.Gainsboro;
      this.cbOpcSimplesPadrao.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbOpcSimplesPadrao.FlatStyle = FlatStyle.Flat;
      this.cbOpcSimplesPadrao.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.cbOpcSimplesPadrao.ForeColor = Color.DodgerBlue;
      this.cbOpcSimplesPadrao.FormattingEnabled = true;
      this.cbOpcSimplesPadrao.Items.AddRange(new object[] {
            "1 - Não Optante",
            "2 - Optante - Microempreendedor Individual (MEI)",
            "3 - Optante - Microempresa ou Empresa de Pequeno Porte (ME/EPP)"});
      this.cbOpcSimplesPadrao.Location = new Point(4, 44);
      this.cbOpcSimplesPadrao.Name = "cbOpcSimplesPadrao";
      this.cbOpcSimplesPadrao.Size = new Size(189, 20);
      this.cbOpcSimplesPadrao.TabIndex = 337;
      // 
      // txtCodTribMunicipal
      // 
      this.txtCodTribMunicipal.BorderStyle = BorderStyle.FixedSingle;
      this.txtCodTribMunicipal.CharacterCasing = CharacterCasing.Upper;
      this.txtCodTribMunicipal.Cor_padrao = SystemColors.Window;
      this.txtCodTribMunicipal.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.txtCodTribMunicipal.ForeColor = Color.Navy;
      this.txtCodTribMunicipal.Location = new Point(157, 302);
      this.txtCodTribMunicipal.MaxLength = 600;
      this.txtCodTribMunicipal.Name = "txtCodTribMunicipal";
      this.txtCodTribMunicipal.Size = new Size(148, 21);
      this.txtCodTribMunicipal.TabIndex = 355;
      // 
      // label100
      // 
      this.label100.AutoSize = true;
      this.label100.BackColor = Color.Transparent;
      this.label100.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label100.ForeColor = Color.DodgerBlue;
      this.label100.Location = new Point(157, 287);
      this.label100.Name = "label100";
      this.label100.Size = new Size(126, 13);
      this.label100.TabIndex = 354;
      this.label100.Text = "Cód Trib Municipal";
      // 
      // label99
      // 
      this.label99.AutoSize = true;
      this.label99.BackColor = Color.Transparent;
      this.label99.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label99.ForeColor = Color.DodgerBlue;
      this.label99.Location = new Point(10, 286);
      this.label99.Name = "label99";
      this.label99.Size = new Size(125, 13);
      this.label99.TabIndex = 352;
      this.label99.Text = "Cód Trib. Nacional";
      // 
      // label51
      // 
      this.label51.AutoSize = true;
      this.label51.BackColor = Color.Transparent;
      this.label51.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label51.ForeColor = Color.DodgerBlue;
      this.label51.Location = new Point(309, 286);
      this.label51.Name = "label51";
      this.label51.Size = new Size(93, 13);
      this.label51.TabIndex = 365;
      this.label51.Text = "Aux. Contábil";
      // 
      // cbTribISSNPadrao
      // 
      this.cbTribISSNPadrao.BackColor = Color.Gainsboro;
      this.cbTribISSNPadrao.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbTribISSNPadrao.DropDownWidth = 500;
      this.cbTribISSNPadrao.FlatStyle = FlatStyle.Flat;
      this.cbTribISSNPadrao.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.cbTribISSNPadrao.ForeColor = Color.DodgerBlue;
      this.cbTribISSNPadrao.FormattingEnabled = true;
      this.cbTribISSNPadrao.IntegralHeight = false;
      this.cbTribISSNPadrao.Items.AddRange(new object[] {
            "1 - Operação tributável",
            "2 - Imunidade",
            "3 - Exportação de serviço",
            "4 - Não Incidência"});
      this.cbTribISSNPadrao.Location = new Point(200, 44);
      this.cbTribISSNPadrao.Name = "cbTribISSNPadrao";
      this.cbTribISSNPadrao.Size = new Size(214, 20);
      this.cbTribISSNPadrao.TabIndex = 351;
      // 
      // label96
      // 
      this.label96.AutoSize = true;
      this.label96.BackColor = Color.Transparent;
      this.label96.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label96.ForeColor = Color.DodgerBlue;
      this.label96.Location = new Point(200, 28);
      this.label96.Name = "label96";
      this.label96.Size = new Size(121, 13);
      this.label96.TabIndex = 350;
      this.label96.Text = "Tributação ISSQN";
      // 
      // cbExigINSSPadrao
      // 
      this.cbExigINSSPadrao.BackColor = Color.Gainsboro;
      this.cbExigINSSPadrao.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbExigINSSPadrao.DropDownWidth = 400;
      this.cbExigINSSPadrao.FlatStyle = FlatStyle.Flat;
      this.cbExigINSSPadrao.Font = new Font("Verdana", 6.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.cbExigINSSPadrao.ForeColor = Color.DodgerBlue;
      this.cbExigINSSPadrao.FormattingEnabled = true;
      this.cbExigINSSPadrao.Items.AddRange(new object[] {
            "0 - Não Definir",
            "1 - Exigibilidade do ISSQN Suspensa por Decisão Judicial",
            "2 - Exigibilidade do ISSQN Suspensa por Processo Administrativo"});
      this.cbExigINSSPadrao.Location = new Point(174, 176);
      this.cbExigINSSPadrao.Name = "cbExigINSSPadrao";
      this.cbExigINSSPadrao.Size = new Size(240, 20);
      this.cbExigINSSPadrao.TabIndex = 349;
      // 
      // label52
      // 
      this.label52.AutoSize = true;
      this.label52.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label52.ForeColor = Color.DodgerBlue;
      this.label52.Location = new Point(178, 160);
      this.label52.Name = "label52";
      this.label52.Size = new Size(97, 13);
      this.label52.TabIndex = 348;
      this.label52.Text = "Exigib. do ISS";
      // 
      // txtSeriePadrao
      // 
      this.txtSeriePadrao.BorderStyle = BorderStyle.FixedSingle;
      this.txtSeriePadrao.CharacterCasing = CharacterCasing.Upper;
      this.txtSeriePadrao.Cor_padrao = SystemColors.Window;
      this.txtSeriePadrao.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.txtSeriePadrao.ForeColor = Color.Navy;
      this.txtSeriePadrao.Location = new Point(91, 176);
      this.txtSeriePadrao.MaxLength = 5;
      this.txtSeriePadrao.Name = "txtSeriePadrao";
      this.txtSeriePadrao.Size = new Size(77, 21);
      this.txtSeriePadrao.TabIndex = 345;
      this.txtSeriePadrao.Text = "0";
      // 
      // cbOperacaoPadrao
      // 
      this.cbOperacaoPadrao.BackColor = Color.Gainsboro;
      this.cbOperacaoPadrao.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbOperacaoPadrao.DropDownWidth = 500;
      this.cbOperacaoPadrao.FlatStyle = FlatStyle.Flat;
      this.cbOperacaoPadrao.Font = new Font("Verdana", 6.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.cbOperacaoPadrao.ForeColor = Color.DodgerBlue;
      this.cbOperacaoPadrao.FormattingEnabled = true;
      this.cbOperacaoPadrao.IntegralHeight = false;
      this.cbOperacaoPadrao.Items.AddRange(new object[] {
            "0 - Nenhum",
            "1 - Ato Cooperado (Cooperativa)",
            "2 - Estimativa",
            "3 - Microempresa Municipal",
            "4 - Notário ou Registrador",
            "5 - Profissional Autônomo",
            "6 - Sociedade de Profissionais"});
      this.cbOperacaoPadrao.Location = new Point(200, 86);
      this.cbOperacaoPadrao.Name = "cbOperacaoPadrao";
      this.cbOperacaoPadrao.Size = new Size(214, 20);
      this.cbOperacaoPadrao.TabIndex = 343;
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.BackColor = Color.Transparent;
      this.label20.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
      this.label20.ForeColor = Color.DodgerBlue;
      this.label20.Location = new Point(196, 70);
      this.label20.Name = "label20";
      this.label20.Size = new Size(194, 13);
    }
  }
}
