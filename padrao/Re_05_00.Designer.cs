namespace padrao
{
    partial class Re_05_00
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
            this.txtFiltro = new Meus_Controles.TextBox_global();
            this.btnFiltrar = new Meus_Controles.Button_2();
            this.rbTodos = new System.Windows.Forms.RadioButton();
            this.rbProduto = new System.Windows.Forms.RadioButton();
            this.rbServico = new System.Windows.Forms.RadioButton();
            this.grid31 = new Meus_Controles.Grid3();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFiltro
            // 
            this.txtFiltro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFiltro.Location = new System.Drawing.Point(12, 12);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(330, 20);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.Location = new System.Drawing.Point(348, 10);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(90, 24);
            this.btnFiltrar.TabIndex = 1;
            this.btnFiltrar.Text = "Filtrar";
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // rbTodos
            // 
            this.rbTodos.AutoSize = true;
            this.rbTodos.Checked = true;
            this.rbTodos.Location = new System.Drawing.Point(448, 13);
            this.rbTodos.Name = "rbTodos";
            this.rbTodos.TabIndex = 2;
            this.rbTodos.Text = "Todos";
            this.rbTodos.CheckedChanged += new System.EventHandler(this.rbTipo_CheckedChanged);
            // 
            // rbProduto
            // 
            this.rbProduto.AutoSize = true;
            this.rbProduto.Location = new System.Drawing.Point(510, 13);
            this.rbProduto.Name = "rbProduto";
            this.rbProduto.TabIndex = 3;
            this.rbProduto.Text = "Produtos";
            this.rbProduto.CheckedChanged += new System.EventHandler(this.rbTipo_CheckedChanged);
            // 
            // rbServico
            // 
            this.rbServico.AutoSize = true;
            this.rbServico.Location = new System.Drawing.Point(585, 13);
            this.rbServico.Name = "rbServico";
            this.rbServico.TabIndex = 4;
            this.rbServico.Text = "Serviços";
            this.rbServico.CheckedChanged += new System.EventHandler(this.rbTipo_CheckedChanged);
            // 
            // grid31
            // 
            this.grid31.AllowUserToAddRows = false;
            this.grid31.AllowUserToDeleteRows = false;
            this.grid31.AutoGenerateColumns = false;
            this.grid31.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid31.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCodigo, this.colNome });
            this.grid31.Location = new System.Drawing.Point(12, 42);
            this.grid31.MultiSelect = false;
            this.grid31.Name = "grid31";
            this.grid31.ReadOnly = true;
            this.grid31.RowHeadersVisible = false;
            this.grid31.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid31.Size = new System.Drawing.Size(656, 360);
            this.grid31.TabIndex = 5;
            // 
            // colCodigo
            // 
            this.colCodigo.DataPropertyName = "codigo";
            this.colCodigo.FillWeight = 20F;
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            // 
            // colNome
            // 
            this.colNome.DataPropertyName = "nome";
            this.colNome.FillWeight = 80F;
            this.colNome.HeaderText = "Descrição";
            this.colNome.Name = "colNome";
            // 
            // Re_05_00
            // 
            this.ClientSize = new System.Drawing.Size(680, 414);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.btnFiltrar);
            this.Controls.Add(this.rbTodos);
            this.Controls.Add(this.rbProduto);
            this.Controls.Add(this.rbServico);
            this.Controls.Add(this.grid31);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Re_05_00";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pesquisa de Produtos e Serviços";
            this.Shown += new System.EventHandler(this.Re_05_00_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Meus_Controles.TextBox_global txtFiltro;
        public Meus_Controles.Button_2 btnFiltrar;
        private System.Windows.Forms.RadioButton rbTodos;
        private System.Windows.Forms.RadioButton rbProduto;
        public System.Windows.Forms.RadioButton rbServico;
        public Meus_Controles.Grid3 grid31;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
    }
}
