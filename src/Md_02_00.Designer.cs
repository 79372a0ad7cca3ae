namespace nota
{
    partial class Md_02_00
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
            this.pnTopo = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbTipoMonitoracao = new System.Windows.Forms.ComboBox();
            this.pnArquivosXML = new System.Windows.Forms.Panel();
            this.lstArquivos = new System.Windows.Forms.ListBox();
            this.txtArquivo = new System.Windows.Forms.RichTextBox();
            this.crArquivos = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.pnTopo.SuspendLayout();
            this.pnArquivosXML.SuspendLayout();
            this.SuspendLayout();
            // pnTopo
            this.pnTopo.Controls.Add(this.label1);
            this.pnTopo.Controls.Add(this.cbTipoMonitoracao);
            this.pnTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopo.Name = "pnTopo";
            this.pnTopo.Size = new System.Drawing.Size(900, 32);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Monitorar:";
            this.cbTipoMonitoracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoMonitoracao.Items.AddRange(new object[] {
            "DAMDFE",
            "Arquivos XML do MDF-e"});
            this.cbTipoMonitoracao.Location = new System.Drawing.Point(75, 5);
            this.cbTipoMonitoracao.Name = "cbTipoMonitoracao";
            this.cbTipoMonitoracao.Size = new System.Drawing.Size(220, 21);
            this.cbTipoMonitoracao.SelectedIndexChanged += new System.EventHandler(this.cbTipoMonitoracao_SelectedIndexChanged);
            // pnArquivosXML
            this.pnArquivosXML.Controls.Add(this.lstArquivos);
            this.pnArquivosXML.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnArquivosXML.Name = "pnArquivosXML";
            this.pnArquivosXML.Size = new System.Drawing.Size(280, 500);
            this.lstArquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstArquivos.Name = "lstArquivos";
            this.lstArquivos.SelectedIndexChanged += new System.EventHandler(this.lstArquivos_SelectedIndexChanged);
            // txtArquivo
            this.txtArquivo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtArquivo.Name = "txtArquivo";
            this.txtArquivo.ReadOnly = true;
            this.txtArquivo.Visible = false;
            // crArquivos
            this.crArquivos.ActiveViewIndex = -1;
            this.crArquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crArquivos.Name = "crArquivos";
            // Md_02_00
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.crArquivos);
            this.Controls.Add(this.txtArquivo);
            this.Controls.Add(this.pnArquivosXML);
            this.Controls.Add(this.pnTopo);
            this.Controls.SetChildIndex(this.pnTopo, 0);
            this.Controls.SetChildIndex(this.pnArquivosXML, 0);
            this.Controls.SetChildIndex(this.txtArquivo, 0);
            this.Controls.SetChildIndex(this.crArquivos, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.label_Controles.Text = "MONITORAÇÃO DO MDF-e";
            this.checkBox_controles.Visible = false;
            this.Name = "Md_02_00";
            this.Text = "Monitoração do MDF-e";
            this.pnTopo.ResumeLayout(false);
            this.pnTopo.PerformLayout();
            this.pnArquivosXML.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnTopo;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbTipoMonitoracao;
        public System.Windows.Forms.Panel pnArquivosXML;
        private System.Windows.Forms.ListBox lstArquivos;
        private System.Windows.Forms.RichTextBox txtArquivo;
        public CrystalDecisions.Windows.Forms.CrystalReportViewer crArquivos;
    }
}
