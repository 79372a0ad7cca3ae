namespace financeiro
{
    partial class Ge_23_23
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            this.dts4 = new dataset.dts4();
            this.lblPedido = new System.Windows.Forms.Label();
            this.txtPedido = new Meus_Controles.TextBox_global();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtCgc = new Meus_Controles.TextBox_global();
            this.txtNome = new Meus_Controles.TextBox_global();
            this.lblNota = new System.Windows.Forms.Label();
            this.txtNota = new Meus_Controles.TextBox_global();
            this.lblVendedor = new System.Windows.Forms.Label();
            this.cb_vendedores = new System.Windows.Forms.ComboBox();
            this.grid1 = new Meus_Controles.Grid3();
            this.codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRodape = new System.Windows.Forms.Label();
            this.txtRodapePedido = new Meus_Controles.TextBox_global();
            this.btnFechaPedido = new Meus_Controles.Button_2();
            this.btnLiberaPedido = new Meus_Controles.Button_2();
            this.btn_estornar = new Meus_Controles.Button_2();
            ((System.ComponentModel.ISupportInitialize)(this.dts4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // dts4
            // 
            this.dts4.DataSetName = "dts4";
            // 
            // lblPedido
            // 
            this.lblPedido.AutoSize = true;
            this.lblPedido.Location = new System.Drawing.Point(12, 15);
            this.lblPedido.Name = "lblPedido";
            this.lblPedido.Text = "Pedido";
            // 
            // txtPedido
            // 
            this.txtPedido.Location = new System.Drawing.Point(80, 12);
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.Size = new System.Drawing.Size(100, 20);
            this.txtPedido.TabIndex = 0;
            this.txtPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPedido_KeyDown);
            this.txtPedido.Validating += new System.ComponentModel.CancelEventHandler(this.txtPedido_Validating);
            // 
            // lblSituacao
            // 
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.Location = new System.Drawing.Point(190, 15);
            this.lblSituacao.Name = "lblSituacao";
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(12, 43);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Text = "Cliente";
            // 
            // txtCgc
            // 
            this.txtCgc.Location = new System.Drawing.Point(80, 40);
            this.txtCgc.Name = "txtCgc";
            this.txtCgc.ReadOnly = true;
            this.txtCgc.Size = new System.Drawing.Size(130, 20);
            this.txtCgc.TabIndex = 1;
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(216, 40);
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Size = new System.Drawing.Size(370, 20);
            this.txtNome.TabIndex = 2;
            // 
            // lblNota
            // 
            this.lblNota.AutoSize = true;
            this.lblNota.Location = new System.Drawing.Point(12, 71);
            this.lblNota.Name = "lblNota";
            this.lblNota.Text = "Nota";
            // 
            // txtNota
            // 
            this.txtNota.Location = new System.Drawing.Point(80, 68);
            this.txtNota.Name = "txtNota";
            this.txtNota.ReadOnly = true;
            this.txtNota.Size = new System.Drawing.Size(100, 20);
            this.txtNota.TabIndex = 3;
            // 
            // lblVendedor
            // 
            this.lblVendedor.AutoSize = true;
            this.lblVendedor.Location = new System.Drawing.Point(216, 71);
            this.lblVendedor.Name = "lblVendedor";
            this.lblVendedor.Text = "Vendedor";
            // 
            // cb_vendedores
            // 
            this.cb_vendedores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_vendedores.Location = new System.Drawing.Point(280, 68);
            this.cb_vendedores.Name = "cb_vendedores";
            this.cb_vendedores.Size = new System.Drawing.Size(306, 21);
            this.cb_vendedores.TabIndex = 4;
            // 
            // grid1
            // 
            this.grid1.AllowUserToAddRows = false;
            this.grid1.AllowUserToDeleteRows = false;
            this.grid1.AutoGenerateColumns = false;
            this.grid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.codigo, this.produto, this.quantidade, this.unitario });
            this.grid1.DataMember = "pedido_item";
            this.grid1.DataSource = this.dts4;
            this.grid1.Location = new System.Drawing.Point(12, 98);
            this.grid1.Name = "grid1";
            this.grid1.RowHeadersVisible = false;
            this.grid1.Size = new System.Drawing.Size(574, 260);
            this.grid1.TabIndex = 5;
            this.grid1.colunas_decimais = new string[] { "quantidade", "unitario" };
            // 
            // codigo
            // 
            this.codigo.DataPropertyName = "codigo";
            this.codigo.FillWeight = 18F;
            this.codigo.HeaderText = "Código";
            this.codigo.Name = "codigo";
            this.codigo.ReadOnly = true;
            // 
            // produto
            // 
            this.produto.DataPropertyName = "produto";
            this.produto.FillWeight = 52F;
            this.produto.HeaderText = "Produto";
            this.produto.Name = "produto";
            this.produto.ReadOnly = true;
            // 
            // quantidade
            // 
            this.quantidade.DataPropertyName = "quantidade";
            this.quantidade.FillWeight = 15F;
            this.quantidade.HeaderText = "Quantidade";
            this.quantidade.Name = "quantidade";
            this.quantidade.ReadOnly = true;
            // 
            // unitario
            // 
            this.unitario.DataPropertyName = "unitario";
            this.unitario.FillWeight = 15F;
            this.unitario.HeaderText = "Unitário";
            this.unitario.Name = "unitario";
            // 
            // lblRodape
            // 
            this.lblRodape.AutoSize = true;
            this.lblRodape.Location = new System.Drawing.Point(12, 369);
            this.lblRodape.Name = "lblRodape";
            this.lblRodape.Text = "Rodapé";
            // 
            // txtRodapePedido
            // 
            this.txtRodapePedido.Location = new System.Drawing.Point(80, 366);
            this.txtRodapePedido.Name = "txtRodapePedido";
            this.txtRodapePedido.ReadOnly = true;
            this.txtRodapePedido.Size = new System.Drawing.Size(506, 20);
            this.txtRodapePedido.TabIndex = 6;
            // 
            // btnFechaPedido
            // 
            this.btnFechaPedido.Enabled = false;
            this.btnFechaPedido.Location = new System.Drawing.Point(254, 396);
            this.btnFechaPedido.Name = "btnFechaPedido";
            this.btnFechaPedido.Size = new System.Drawing.Size(106, 28);
            this.btnFechaPedido.TabIndex = 7;
            this.btnFechaPedido.Text = "Fechar Pedido";
            this.btnFechaPedido.Click += new System.EventHandler(this.btnFechaPedido_Click);
            // 
            // btnLiberaPedido
            // 
            this.btnLiberaPedido.Location = new System.Drawing.Point(366, 396);
            this.btnLiberaPedido.Name = "btnLiberaPedido";
            this.btnLiberaPedido.Size = new System.Drawing.Size(106, 28);
            this.btnLiberaPedido.TabIndex = 8;
            this.btnLiberaPedido.Text = "Liberar Pedido";
            this.btnLiberaPedido.Visible = false;
            this.btnLiberaPedido.Click += new System.EventHandler(this.btnLiberaPedido_Click);
            // 
            // btn_estornar
            // 
            this.btn_estornar.Enabled = false;
            this.btn_estornar.Location = new System.Drawing.Point(478, 396);
            this.btn_estornar.Name = "btn_estornar";
            this.btn_estornar.Size = new System.Drawing.Size(108, 28);
            this.btn_estornar.TabIndex = 9;
            this.btn_estornar.Text = "Estornar Pedido";
            this.btn_estornar.Click += new System.EventHandler(this.btn_estornar_Click);
            // 
            // Ge_23_23
            // 
            this.ClientSize = new System.Drawing.Size(598, 436);
            this.Controls.Add(this.lblPedido);
            this.Controls.Add(this.txtPedido);
            this.Controls.Add(this.lblSituacao);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.txtCgc);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.lblNota);
            this.Controls.Add(this.txtNota);
            this.Controls.Add(this.lblVendedor);
            this.Controls.Add(this.cb_vendedores);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.lblRodape);
            this.Controls.Add(this.txtRodapePedido);
            this.Controls.Add(this.btnFechaPedido);
            this.Controls.Add(this.btnLiberaPedido);
            this.Controls.Add(this.btn_estornar);
            this.Name = "Ge_23_23";
            this.Text = "Pedidos de Venda";
            ((System.ComponentModel.ISupportInitialize)(this.dts4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public dataset.dts4 dts4;
        private System.Windows.Forms.Label lblPedido;
        public Meus_Controles.TextBox_global txtPedido;
        private System.Windows.Forms.Label lblSituacao;
        private System.Windows.Forms.Label lblCliente;
        public Meus_Controles.TextBox_global txtCgc;
        private Meus_Controles.TextBox_global txtNome;
        private System.Windows.Forms.Label lblNota;
        public Meus_Controles.TextBox_global txtNota;
        private System.Windows.Forms.Label lblVendedor;
        public System.Windows.Forms.ComboBox cb_vendedores;
        public Meus_Controles.Grid3 grid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn produto;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitario;
        private System.Windows.Forms.Label lblRodape;
        public Meus_Controles.TextBox_global txtRodapePedido;
        public Meus_Controles.Button_2 btnFechaPedido;
        public Meus_Controles.Button_2 btnLiberaPedido;
        private Meus_Controles.Button_2 btn_estornar;
    }
}
