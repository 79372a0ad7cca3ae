namespace Mestre
{
    partial class Ge_01_10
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
            this.listView1 = new System.Windows.Forms.ListView();
            this.colTecla = new System.Windows.Forms.ColumnHeader();
            this.colFuncao = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colTecla, this.colFuncao });
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // colTecla
            // 
            this.colTecla.Text = "Tecla";
            this.colTecla.Width = 110;
            // 
            // colFuncao
            // 
            this.colFuncao.Text = "Função";
            this.colFuncao.Width = 260;
            // 
            // Ge_01_10
            // 
            this.ClientSize = new System.Drawing.Size(390, 420);
            this.Controls.Add(this.listView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ge_01_10";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Teclas de Atalho";
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader colTecla;
        private System.Windows.Forms.ColumnHeader colFuncao;
    }
}
