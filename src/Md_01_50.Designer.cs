namespace nota
{
    partial class Md_01_50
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

        private void InitializeComponent()
        {
            this.gbComp = new System.Windows.Forms.GroupBox();
            this.btnIncluirComp = new System.Windows.Forms.Button();
            this.gridComp = new Meus_Controles.Grid3();
            this.colRemComp = new System.Windows.Forms.DataGridViewImageColumn();
            this.tpComp = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.vComp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xComp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbPrazo = new System.Windows.Forms.GroupBox();
            this.btnIncluirPrazo = new System.Windows.Forms.Button();
            this.gridPrazo = new Meus_Controles.Grid3();
            this.colRemPrazo = new System.Windows.Forms.DataGridViewImageColumn();
            this.nParcela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dVenc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vParcela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbBanco = new System.Windows.Forms.GroupBox();
            this.btnIncluirBanco = new System.Windows.Forms.Button();
            this.gridBanco = new Meus_Controles.Grid3();
            this.colRemBanco = new System.Windows.Forms.DataGridViewImageColumn();
            this.codBanco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAgencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CNPJIPEF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // gbComp
            this.gbComp.Controls.Add(this.gridComp);
            this.gbComp.Controls.Add(this.btnIncluirComp);
            this.gbComp.Location = new System.Drawing.Point(10, 45);
            this.gbComp.Name = "gbComp";
            this.gbComp.Size = new System.Drawing.Size(620, 165);
            this.gbComp.Text = "Componentes do pagamento";
            this.btnIncluirComp.Location = new System.Drawing.Point(8, 18);
            this.btnIncluirComp.Name = "btnIncluirComp";
            this.btnIncluirComp.Size = new System.Drawing.Size(75, 23);
            this.btnIncluirComp.Text = "Incluir";
            this.btnIncluirComp.Click += new System.EventHandler(this.btnIncluirComp_Click);
            this.gridComp.AllowUserToAddRows = false;
            this.gridComp.AllowUserToDeleteRows = false;
            this.gridComp.AutoGenerateColumns = false;
            this.gridComp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridComp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRemComp,
            this.tpComp,
            this.vComp,
            this.xComp});
            this.gridComp.Location = new System.Drawing.Point(8, 46);
            this.gridComp.Name = "gridComp";
            this.gridComp.RowHeadersVisible = false;
            this.gridComp.Size = new System.Drawing.Size(604, 110);
            this.gridComp.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.colRemComp.HeaderText = "";
            this.colRemComp.Name = "colRemComp";
            this.colRemComp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colRemComp.Image = new System.Drawing.Bitmap(1, 1);
            this.colRemComp.ToolTipText = "Remover";
            this.colRemComp.Width = 24;
            this.tpComp.DataPropertyName = "tpComp";
            this.tpComp.HeaderText = "Tipo";
            this.tpComp.Name = "tpComp";
            this.tpComp.Items.AddRange(new object[] {
            "01 - Vale Pedágio",
            "02 - Impostos, taxas e contribuições",
            "03 - Despesas(bancárias, meios de pagamento, outras)",
            "99 – Outros"});
            this.vComp.DataPropertyName = "vComp";
            this.vComp.HeaderText = "Valor";
            this.vComp.Name = "vComp";
            this.xComp.DataPropertyName = "xComp";
            this.xComp.HeaderText = "Descrição";
            this.xComp.Name = "xComp";
            // gbPrazo
            this.gbPrazo.Controls.Add(this.gridPrazo);
            this.gbPrazo.Controls.Add(this.btnIncluirPrazo);
            this.gbPrazo.Location = new System.Drawing.Point(10, 215);
            this.gbPrazo.Name = "gbPrazo";
            this.gbPrazo.Size = new System.Drawing.Size(620, 165);
            this.gbPrazo.Text = "Parcelas (pagamento a prazo)";
            this.btnIncluirPrazo.Location = new System.Drawing.Point(8, 18);
            this.btnIncluirPrazo.Name = "btnIncluirPrazo";
            this.btnIncluirPrazo.Size = new System.Drawing.Size(75, 23);
            this.btnIncluirPrazo.Text = "Incluir";
            this.btnIncluirPrazo.Click += new System.EventHandler(this.btnIncluirPrazo_Click);
            this.gridPrazo.AllowUserToAddRows = false;
            this.gridPrazo.AllowUserToDeleteRows = false;
            this.gridPrazo.AutoGenerateColumns = false;
            this.gridPrazo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridPrazo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRemPrazo,
            this.nParcela,
            this.dVenc,
            this.vParcela});
            this.gridPrazo.Location = new System.Drawing.Point(8, 46);
            this.gridPrazo.Name = "gridPrazo";
            this.gridPrazo.RowHeadersVisible = false;
            this.gridPrazo.Size = new System.Drawing.Size(604, 110);
            this.gridPrazo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.colRemPrazo.HeaderText = "";
            this.colRemPrazo.Name = "colRemPrazo";
            this.colRemPrazo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colRemPrazo.Image = new System.Drawing.Bitmap(1, 1);
            this.colRemPrazo.ToolTipText = "Remover";
            this.colRemPrazo.Width = 24;
            this.nParcela.DataPropertyName = "nParcela";
            this.nParcela.HeaderText = "Parcela";
            this.nParcela.Name = "nParcela";
            this.dVenc.DataPropertyName = "dVenc";
            this.dVenc.HeaderText = "Vencimento";
            this.dVenc.Name = "dVenc";
            this.vParcela.DataPropertyName = "vParcela";
            this.vParcela.HeaderText = "Valor";
            this.vParcela.Name = "vParcela";
            // gbBanco
            this.gbBanco.Controls.Add(this.gridBanco);
            this.gbBanco.Controls.Add(this.btnIncluirBanco);
            this.gbBanco.Location = new System.Drawing.Point(10, 385);
            this.gbBanco.Name = "gbBanco";
            this.gbBanco.Size = new System.Drawing.Size(620, 165);
            this.gbBanco.Text = "Dados bancários";
            this.btnIncluirBanco.Location = new System.Drawing.Point(8, 18);
            this.btnIncluirBanco.Name = "btnIncluirBanco";
            this.btnIncluirBanco.Size = new System.Drawing.Size(75, 23);
            this.btnIncluirBanco.Text = "Incluir";
            this.btnIncluirBanco.Click += new System.EventHandler(this.btnIncluirBanco_Click);
            this.gridBanco.AllowUserToAddRows = false;
            this.gridBanco.AllowUserToDeleteRows = false;
            this.gridBanco.AutoGenerateColumns = false;
            this.gridBanco.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridBanco.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRemBanco,
            this.codBanco,
            this.codAgencia,
            this.CNPJIPEF});
            this.gridBanco.Location = new System.Drawing.Point(8, 46);
            this.gridBanco.Name = "gridBanco";
            this.gridBanco.RowHeadersVisible = false;
            this.gridBanco.Size = new System.Drawing.Size(604, 110);
            this.gridBanco.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.colRemBanco.HeaderText = "";
            this.colRemBanco.Name = "colRemBanco";
            this.colRemBanco.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colRemBanco.Image = new System.Drawing.Bitmap(1, 1);
            this.colRemBanco.ToolTipText = "Remover";
            this.colRemBanco.Width = 24;
            this.codBanco.DataPropertyName = "codBanco";
            this.codBanco.HeaderText = "Banco";
            this.codBanco.Name = "codBanco";
            this.codAgencia.DataPropertyName = "codAgencia";
            this.codAgencia.HeaderText = "Agência";
            this.codAgencia.Name = "codAgencia";
            this.CNPJIPEF.DataPropertyName = "CNPJIPEF";
            this.CNPJIPEF.HeaderText = "CNPJ da IPEF";
            this.CNPJIPEF.Name = "CNPJIPEF";
            this.btnConfirmar.Location = new System.Drawing.Point(555, 556);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(75, 23);
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            this.ClientSize = new System.Drawing.Size(640, 588);
            this.Controls.Add(this.gbComp);
            this.Controls.Add(this.gbPrazo);
            this.Controls.Add(this.gbBanco);
            this.Controls.Add(this.btnConfirmar);
            this.checkBox_controles.Visible = false;
            this.label_Controles.Text = "DETALHE DO PAGAMENTO DO FRETE";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Md_01_50";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pagamento do frete";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbComp;
        private System.Windows.Forms.Button btnIncluirComp;
        private Meus_Controles.Grid3 gridComp;
        private System.Windows.Forms.DataGridViewImageColumn colRemComp;
        private System.Windows.Forms.DataGridViewComboBoxColumn tpComp;
        private System.Windows.Forms.DataGridViewTextBoxColumn vComp;
        private System.Windows.Forms.DataGridViewTextBoxColumn xComp;
        private System.Windows.Forms.GroupBox gbPrazo;
        private System.Windows.Forms.Button btnIncluirPrazo;
        private Meus_Controles.Grid3 gridPrazo;
        private System.Windows.Forms.DataGridViewImageColumn colRemPrazo;
        private System.Windows.Forms.DataGridViewTextBoxColumn nParcela;
        private System.Windows.Forms.DataGridViewTextBoxColumn dVenc;
        private System.Windows.Forms.DataGridViewTextBoxColumn vParcela;
        private System.Windows.Forms.GroupBox gbBanco;
        private System.Windows.Forms.Button btnIncluirBanco;
        private Meus_Controles.Grid3 gridBanco;
        private System.Windows.Forms.DataGridViewImageColumn colRemBanco;
        private System.Windows.Forms.DataGridViewTextBoxColumn codBanco;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAgencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn CNPJIPEF;
        private System.Windows.Forms.Button btnConfirmar;
    }
}
