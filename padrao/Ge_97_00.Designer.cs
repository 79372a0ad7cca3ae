namespace padrao
{
    partial class Ge_97_00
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
            this.grid31 = new Meus_Controles.Grid3();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtNova = new Meus_Controles.TextBox_global();
            this.btnIncluir = new Meus_Controles.Button_2();
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).BeginInit();
            this.SuspendLayout();
            // 
            // grid31
            // 
            this.grid31.AllowUserToAddRows = false;
            this.grid31.AllowUserToDeleteRows = false;
            this.grid31.AutoGenerateColumns = false;
            this.grid31.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid31.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colDescricao });
            this.grid31.Location = new System.Drawing.Point(12, 12);
            this.grid31.MultiSelect = false;
            this.grid31.Name = "grid31";
            this.grid31.ReadOnly = true;
            this.grid31.RowHeadersVisible = false;
            this.grid31.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid31.Size = new System.Drawing.Size(560, 300);
            this.grid31.TabIndex = 0;
            this.grid31.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid31_CellDoubleClick);
            this.grid31.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid31_KeyDown);
            // 
            // colDescricao
            // 
            this.colDescricao.DataPropertyName = "descricao";
            this.colDescricao.HeaderText = "Mensagem";
            this.colDescricao.Name = "colDescricao";
            // 
            // txtNova
            // 
            this.txtNova.Location = new System.Drawing.Point(12, 322);
            this.txtNova.Name = "txtNova";
            this.txtNova.Size = new System.Drawing.Size(466, 20);
            this.txtNova.TabIndex = 1;
            // 
            // btnIncluir
            // 
            this.btnIncluir.Location = new System.Drawing.Point(484, 320);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new System.Drawing.Size(88, 24);
            this.btnIncluir.TabIndex = 2;
            this.btnIncluir.Text = "Incluir";
            this.btnIncluir.Click += new System.EventHandler(this.btnIncluir_Click);
            // 
            // Ge_97_00
            // 
            this.ClientSize = new System.Drawing.Size(584, 356);
            this.Controls.Add(this.grid31);
            this.Controls.Add(this.txtNova);
            this.Controls.Add(this.btnIncluir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ge_97_00";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mensagens Prontas";
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Meus_Controles.Grid3 grid31;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private Meus_Controles.TextBox_global txtNova;
        private Meus_Controles.Button_2 btnIncluir;
    }
}
