namespace nota
{
    partial class Ns_05_10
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtLocalizar = new System.Windows.Forms.TextBox();
            this.gridNotas = new Meus_Controles.Grid3();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRPS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNFSe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrestador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtNotas = new System.Data.DataTable();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNotas)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "LOCALIZAR NFS-e DE ENTRADA";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 58);
            this.label1.Name = "label1";
            this.label1.Text = "Nº RPS / NFS-e ou prestador:";
            // 
            // txtLocalizar
            // 
            this.txtLocalizar.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLocalizar.Location = new System.Drawing.Point(200, 55);
            this.txtLocalizar.Name = "txtLocalizar";
            this.txtLocalizar.Size = new System.Drawing.Size(300, 20);
            this.txtLocalizar.TabIndex = 0;
            this.txtLocalizar.TextChanged += new System.EventHandler(this.txtLocalizar_TextChanged);
            // 
            // gridNotas
            // 
            this.gridNotas.AllowUserToAddRows = false;
            this.gridNotas.AllowUserToDeleteRows = false;
            this.gridNotas.AutoGenerateColumns = false;
            this.gridNotas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId, this.colRPS, this.colNFSe, this.colEmissao, this.colPrestador, this.colTotal, this.colSituacao});
            this.gridNotas.DataSource = this.dtNotas;
            this.gridNotas.Location = new System.Drawing.Point(12, 85);
            this.gridNotas.MultiSelect = false;
            this.gridNotas.Name = "gridNotas";
            this.gridNotas.ReadOnly = true;
            this.gridNotas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridNotas.Size = new System.Drawing.Size(760, 360);
            this.gridNotas.TabIndex = 1;
            this.gridNotas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridNotas_CellDoubleClick);
            this.gridNotas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridNotas_KeyDown);
            // 
            // colunas
            // 
            this.colId.DataPropertyName = "record_id";
            this.colId.Name = "colId";
            this.colId.Visible = false;
            this.colRPS.DataPropertyName = "nota";
            this.colRPS.HeaderText = "Nº RPS";
            this.colRPS.Name = "colRPS";
            this.colRPS.Width = 80;
            this.colNFSe.DataPropertyName = "numero";
            this.colNFSe.HeaderText = "Nº NFS-e";
            this.colNFSe.Name = "colNFSe";
            this.colNFSe.Width = 80;
            this.colEmissao.DataPropertyName = "data_emissao";
            this.colEmissao.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.colEmissao.HeaderText = "Emissão";
            this.colEmissao.Name = "colEmissao";
            this.colEmissao.Width = 80;
            this.colPrestador.DataPropertyName = "nome";
            this.colPrestador.HeaderText = "Prestador";
            this.colPrestador.Name = "colPrestador";
            this.colPrestador.Width = 300;
            this.colTotal.DataPropertyName = "total";
            this.colTotal.DefaultCellStyle.Format = "n2";
            this.colTotal.HeaderText = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.Width = 90;
            this.colSituacao.DataPropertyName = "situacao";
            this.colSituacao.HeaderText = "Situação";
            this.colSituacao.Name = "colSituacao";
            this.colSituacao.Width = 90;
            // 
            // dtNotas
            // 
            this.dtNotas.TableName = "dtNotas";
            // 
            // Ns_05_10
            // 
            this.ClientSize = new System.Drawing.Size(784, 457);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLocalizar);
            this.Controls.Add(this.gridNotas);
            this.KeyPreview = true;
            this.Name = "Ns_05_10";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Localizar NFS-e";
            ((System.ComponentModel.ISupportInitialize)(this.gridNotas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNotas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLocalizar;
        private Meus_Controles.Grid3 gridNotas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRPS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNFSe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrestador;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSituacao;
        private System.Data.DataTable dtNotas;
    }
}
