namespace nota
{
    partial class Cp_06_02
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
            this.btnDacte = new Meus_Controles.Button_2();
            this.grid31 = new Meus_Controles.Grid3();
            this.colNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecibo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProtocolo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMotivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).BeginInit();
            this.SuspendLayout();
            // 
            // grid31
            // 
            this.grid31.AllowUserToAddRows = false;
            this.grid31.AllowUserToDeleteRows = false;
            this.grid31.AutoGenerateColumns = false;
            this.grid31.ReadOnly = true;
            this.grid31.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumero, this.colEmissao, this.colNome, this.colChave, this.colRecibo, this.colProtocolo, this.colSituacao, this.colMotivo});
            this.grid31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid31.Name = "grid31";
            this.grid31.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.colNumero.DataPropertyName = "numero";
            this.colNumero.HeaderText = "CT-e";
            this.colNumero.Name = "colNumero";
            this.colNumero.Width = 60;
            this.colEmissao.DataPropertyName = "emissao";
            this.colEmissao.HeaderText = "Emissão";
            this.colEmissao.Name = "colEmissao";
            this.colEmissao.Width = 80;
            this.colNome.DataPropertyName = "nome";
            this.colNome.HeaderText = "Tomador";
            this.colNome.Name = "colNome";
            this.colNome.Width = 200;
            this.colChave.DataPropertyName = "chave";
            this.colChave.HeaderText = "Chave de acesso";
            this.colChave.Name = "colChave";
            this.colChave.Width = 290;
            this.colRecibo.DataPropertyName = "recibo";
            this.colRecibo.HeaderText = "Recibo";
            this.colRecibo.Name = "colRecibo";
            this.colRecibo.Width = 110;
            this.colProtocolo.DataPropertyName = "protocolo";
            this.colProtocolo.HeaderText = "Protocolo";
            this.colProtocolo.Name = "colProtocolo";
            this.colProtocolo.Width = 110;
            this.colSituacao.DataPropertyName = "situacao";
            this.colSituacao.HeaderText = "Situação";
            this.colSituacao.Name = "colSituacao";
            this.colSituacao.Width = 90;
            this.colMotivo.DataPropertyName = "motivo";
            this.colMotivo.HeaderText = "Motivo";
            this.colMotivo.Name = "colMotivo";
            this.colMotivo.Width = 300;
            // 
            // btnDacte
            // 
            this.btnDacte.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDacte.Name = "btnDacte";
            this.btnDacte.Size = new System.Drawing.Size(1000, 26);
            this.btnDacte.Text = "DACTE do CT-e aberto";
            this.btnDacte.Click += new System.EventHandler(this.btnDacte_Click);
            // 
            // Cp_06_02
            // 
            this.ClientSize = new System.Drawing.Size(1000, 400);
            this.Controls.Add(this.grid31);
            this.Controls.Add(this.btnDacte);
            this.Name = "Cp_06_02";
            this.Text = "Monitoração do CT-e";
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public Meus_Controles.Button_2 btnDacte;
        public Meus_Controles.Grid3 grid31;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumero;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecibo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProtocolo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMotivo;
    }
}
