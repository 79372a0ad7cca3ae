namespace nota
{
    partial class Cp_08_10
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
            this.lblTomador = new System.Windows.Forms.Label();
            this.txtTomador = new Meus_Controles.TextBox_global();
            this.btnPesquisar = new Meus_Controles.Button_2();
            this.grid31 = new Meus_Controles.Grid3();
            this.colNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTomador
            // 
            this.lblTomador.AutoSize = true;
            this.lblTomador.Location = new System.Drawing.Point(12, 15);
            this.lblTomador.Name = "lblTomador";
            this.lblTomador.Text = "Tomador";
            // 
            // txtTomador
            // 
            this.txtTomador.Location = new System.Drawing.Point(70, 12);
            this.txtTomador.Name = "txtTomador";
            this.txtTomador.Size = new System.Drawing.Size(300, 20);
            this.txtTomador.TabIndex = 0;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(380, 10);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(90, 24);
            this.btnPesquisar.TabIndex = 1;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // grid31
            // 
            this.grid31.AllowUserToAddRows = false;
            this.grid31.AllowUserToDeleteRows = false;
            this.grid31.AutoGenerateColumns = false;
            this.grid31.ReadOnly = true;
            this.grid31.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumero, this.colData, this.colNome, this.colTotal, this.colChave});
            this.grid31.Location = new System.Drawing.Point(12, 44);
            this.grid31.Name = "grid31";
            this.grid31.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid31.Size = new System.Drawing.Size(760, 400);
            this.grid31.TabIndex = 2;
            this.grid31.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid31_CellDoubleClick);
            this.grid31.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid31_KeyDown);
            this.colNumero.DataPropertyName = "numero";
            this.colNumero.HeaderText = "CT-e";
            this.colNumero.Name = "colNumero";
            this.colNumero.Width = 70;
            this.colData.DataPropertyName = "data";
            this.colData.HeaderText = "Emissão";
            this.colData.Name = "colData";
            this.colData.Width = 90;
            this.colNome.DataPropertyName = "nome";
            this.colNome.HeaderText = "Tomador";
            this.colNome.Name = "colNome";
            this.colNome.Width = 220;
            this.colTotal.DataPropertyName = "total";
            this.colTotal.DefaultCellStyle.Format = "N2";
            this.colTotal.HeaderText = "Valor";
            this.colTotal.Name = "colTotal";
            this.colTotal.Width = 90;
            this.colChave.DataPropertyName = "chave";
            this.colChave.HeaderText = "Chave de acesso";
            this.colChave.Name = "colChave";
            this.colChave.Width = 280;
            // 
            // Cp_08_10
            // 
            this.ClientSize = new System.Drawing.Size(784, 456);
            this.Controls.Add(this.lblTomador);
            this.Controls.Add(this.txtTomador);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.grid31);
            this.Name = "Cp_08_10";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Localizar CT-e";
            this.Shown += new System.EventHandler(this.Cp_08_10_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTomador;
        public Meus_Controles.TextBox_global txtTomador;
        private Meus_Controles.Button_2 btnPesquisar;
        public Meus_Controles.Grid3 grid31;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumero;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChave;
    }
}
