namespace nota
{
    partial class Md_01_10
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtFiltro = new Meus_Controles.TextBox_global();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.gridMDFe = new Meus_Controles.Grid3();
            this.numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.situacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.encerramento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAbrir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridMDFe)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 50);
            this.label1.Name = "label1";
            this.label1.Text = "Número, chave, data ou município:";
            this.txtFiltro.Location = new System.Drawing.Point(200, 47);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(300, 20);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            this.btnPesquisar.Location = new System.Drawing.Point(506, 45);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(80, 23);
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.Pesquisa);
            this.gridMDFe.AllowUserToAddRows = false;
            this.gridMDFe.AllowUserToDeleteRows = false;
            this.gridMDFe.AutoGenerateColumns = false;
            this.gridMDFe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridMDFe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numero,
            this.emissao,
            this.situacao,
            this.encerramento,
            this.chave});
            this.gridMDFe.Location = new System.Drawing.Point(10, 75);
            this.gridMDFe.Name = "gridMDFe";
            this.gridMDFe.ReadOnly = true;
            this.gridMDFe.RowHeadersVisible = false;
            this.gridMDFe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMDFe.Size = new System.Drawing.Size(760, 300);
            this.gridMDFe.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Escolhe);
            this.numero.DataPropertyName = "numero";
            this.numero.FillWeight = 30F;
            this.numero.HeaderText = "Nº";
            this.numero.Name = "numero";
            this.emissao.DataPropertyName = "emissao";
            this.emissao.FillWeight = 60F;
            this.emissao.HeaderText = "Emissão";
            this.emissao.Name = "emissao";
            this.situacao.DataPropertyName = "situacao";
            this.situacao.FillWeight = 40F;
            this.situacao.HeaderText = "Situação";
            this.situacao.Name = "situacao";
            this.encerramento.DataPropertyName = "encerramento";
            this.encerramento.FillWeight = 60F;
            this.encerramento.HeaderText = "Encerramento";
            this.encerramento.Name = "encerramento";
            this.chave.DataPropertyName = "chave";
            this.chave.FillWeight = 150F;
            this.chave.HeaderText = "Chave de acesso";
            this.chave.Name = "chave";
            this.btnAbrir.Location = new System.Drawing.Point(690, 381);
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Size = new System.Drawing.Size(80, 23);
            this.btnAbrir.Text = "Abrir";
            this.btnAbrir.Click += new System.EventHandler(this.Escolhe);
            this.ClientSize = new System.Drawing.Size(780, 412);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.gridMDFe);
            this.Controls.Add(this.btnAbrir);
            this.checkBox_controles.Visible = false;
            this.label_Controles.Text = "LOCALIZAR MDF-e";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Md_01_10";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Localizar MDF-e";
            this.Shown += new System.EventHandler(this.Pesquisa);
            ((System.ComponentModel.ISupportInitialize)(this.gridMDFe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private Meus_Controles.TextBox_global txtFiltro;
        private System.Windows.Forms.Button btnPesquisar;
        private Meus_Controles.Grid3 gridMDFe;
        private System.Windows.Forms.DataGridViewTextBoxColumn numero;
        private System.Windows.Forms.DataGridViewTextBoxColumn emissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn situacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn encerramento;
        private System.Windows.Forms.DataGridViewTextBoxColumn chave;
        private System.Windows.Forms.Button btnAbrir;
    }
}
