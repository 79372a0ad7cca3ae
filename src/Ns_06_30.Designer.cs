namespace nota
{
    partial class Ns_06_30
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnFiltro = new System.Windows.Forms.Panel();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.dtInicial = new System.Windows.Forms.DateTimePicker();
            this.dtFinal = new System.Windows.Forms.DateTimePicker();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.gridNotas = new System.Windows.Forms.DataGridView();
            this.colDPS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNFSe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTomador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMotivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotas)).BeginInit();
            this.SuspendLayout();
            // 
            // pnFiltro
            // 
            this.pnFiltro.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnFiltro.Controls.Add(this.lblPeriodo);
            this.pnFiltro.Controls.Add(this.dtInicial);
            this.pnFiltro.Controls.Add(this.dtFinal);
            this.pnFiltro.Controls.Add(this.btnPesquisar);
            this.pnFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFiltro.Name = "pnFiltro";
            this.pnFiltro.Size = new System.Drawing.Size(900, 34);
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPeriodo.ForeColor = System.Drawing.Color.White;
            this.lblPeriodo.Location = new System.Drawing.Point(6, 10);
            this.lblPeriodo.Text = "Emissão de";
            this.dtInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInicial.Location = new System.Drawing.Point(92, 6);
            this.dtInicial.Name = "dtInicial";
            this.dtInicial.Size = new System.Drawing.Size(100, 21);
            this.dtFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFinal.Location = new System.Drawing.Point(198, 6);
            this.dtFinal.Name = "dtFinal";
            this.dtFinal.Size = new System.Drawing.Size(100, 21);
            this.btnPesquisar.Location = new System.Drawing.Point(306, 5);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(90, 23);
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.BackColor = System.Drawing.Color.White;
            this.btnPesquisar.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // gridNotas: um DPS por linha
            // 
            this.colDPS.DataPropertyName = "nota";
            this.colDPS.HeaderText = "DPS";
            this.colDPS.Name = "colDPS";
            this.colNFSe.DataPropertyName = "numero";
            this.colNFSe.HeaderText = "NFS-e";
            this.colNFSe.Name = "colNFSe";
            this.colEmissao.DataPropertyName = "data_emissao";
            this.colEmissao.HeaderText = "Emissão";
            this.colEmissao.Name = "colEmissao";
            this.colTomador.DataPropertyName = "nome";
            this.colTomador.HeaderText = "Tomador";
            this.colTomador.Name = "colTomador";
            this.colTotal.DataPropertyName = "total";
            this.colTotal.DefaultCellStyle.Format = "n2";
            this.colTotal.HeaderText = "Total";
            this.colTotal.Name = "colTotal";
            this.colSituacao.DataPropertyName = "situacao";
            this.colSituacao.HeaderText = "Situação";
            this.colSituacao.Name = "colSituacao";
            this.colChave.DataPropertyName = "nfe_chave_acesso";
            this.colChave.HeaderText = "Chave de Acesso";
            this.colChave.Name = "colChave";
            this.colMotivo.DataPropertyName = "motivo_erro_retorno_nfe";
            this.colMotivo.HeaderText = "Retorno";
            this.colMotivo.Name = "colMotivo";
            this.gridNotas.AllowUserToAddRows = false;
            this.gridNotas.AllowUserToDeleteRows = false;
            this.gridNotas.AutoGenerateColumns = false;
            this.gridNotas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridNotas.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.gridNotas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDPS, this.colNFSe, this.colEmissao, this.colTomador, this.colTotal, this.colSituacao, this.colChave, this.colMotivo});
            this.gridNotas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridNotas.Name = "gridNotas";
            this.gridNotas.ReadOnly = true;
            this.gridNotas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridNotas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridNotas_CellDoubleClick);
            // 
            // Ns_06_30
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gridNotas);
            this.Controls.Add(this.pnFiltro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Ns_06_30";
            this.Text = "Monitor da NFS-e Nacional";
            this.Shown += new System.EventHandler(this.Ns_06_30_Shown);
            this.pnFiltro.ResumeLayout(false);
            this.pnFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotas)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnFiltro;
        private System.Windows.Forms.Label lblPeriodo;
        public System.Windows.Forms.DateTimePicker dtInicial;
        public System.Windows.Forms.DateTimePicker dtFinal;
        public System.Windows.Forms.Button btnPesquisar;
        public System.Windows.Forms.DataGridView gridNotas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDPS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNFSe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTomador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMotivo;
    }
}
