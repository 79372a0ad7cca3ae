namespace padrao
{
    partial class Ge_74_00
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
            this.components = new System.ComponentModel.Container();
            this.lblCFOP = new System.Windows.Forms.Label();
            this.txtCFOP = new Meus_Controles.TextBox_global();
            this.grid31 = new Meus_Controles.Grid3();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsCFOP = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCFOP)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCFOP
            // 
            this.lblCFOP.AutoSize = true;
            this.lblCFOP.Location = new System.Drawing.Point(12, 15);
            this.lblCFOP.Name = "lblCFOP";
            this.lblCFOP.Text = "CFOP";
            // 
            // txtCFOP
            // 
            this.txtCFOP.Location = new System.Drawing.Point(60, 12);
            this.txtCFOP.MaxLength = 4;
            this.txtCFOP.Name = "txtCFOP";
            this.txtCFOP.Size = new System.Drawing.Size(80, 20);
            this.txtCFOP.TabIndex = 0;
            this.txtCFOP.TextChanged += new System.EventHandler(this.txtCFOP_TextChanged);
            // 
            // grid31
            // 
            this.grid31.AllowUserToAddRows = false;
            this.grid31.AllowUserToDeleteRows = false;
            this.grid31.AutoGenerateColumns = false;
            this.grid31.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid31.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCodigo, this.colDescricao });
            this.grid31.Location = new System.Drawing.Point(12, 40);
            this.grid31.MultiSelect = false;
            this.grid31.Name = "grid31";
            this.grid31.ReadOnly = true;
            this.grid31.RowHeadersVisible = false;
            this.grid31.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid31.Size = new System.Drawing.Size(560, 330);
            this.grid31.TabIndex = 1;
            this.grid31.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid31_CellDoubleClick);
            // 
            // colCodigo
            // 
            this.colCodigo.DataPropertyName = "codigo";
            this.colCodigo.FillWeight = 15F;
            this.colCodigo.HeaderText = "CFOP";
            this.colCodigo.Name = "colCodigo";
            // 
            // colDescricao
            // 
            this.colDescricao.DataPropertyName = "descricao";
            this.colDescricao.FillWeight = 85F;
            this.colDescricao.HeaderText = "Descrição";
            this.colDescricao.Name = "colDescricao";
            // 
            // Ge_74_00
            // 
            this.ClientSize = new System.Drawing.Size(584, 382);
            this.Controls.Add(this.lblCFOP);
            this.Controls.Add(this.txtCFOP);
            this.Controls.Add(this.grid31);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ge_74_00";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pesquisa de CFOP";
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCFOP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCFOP;
        public Meus_Controles.TextBox_global txtCFOP;
        public Meus_Controles.Grid3 grid31;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        public System.Windows.Forms.BindingSource bsCFOP;
    }
}
