namespace padrao
{
    partial class Pa_15_00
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbrNovo = new System.Windows.Forms.ToolStripButton();
            this.tbrAbrir = new System.Windows.Forms.ToolStripButton();
            this.tbrSalvar = new System.Windows.Forms.ToolStripButton();
            this.tbrFonte = new System.Windows.Forms.ToolStripButton();
            this.tbrAlinhar = new System.Windows.Forms.ToolStripButton();
            this.tbrVisualizar = new System.Windows.Forms.ToolStripButton();
            this.tbrFecharPnDocs = new System.Windows.Forms.ToolStripButton();
            this.tbrFecharPnCampos = new System.Windows.Forms.ToolStripButton();
            this.pnDocs = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tv = new System.Windows.Forms.TreeView();
            this.txt = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tbrNovo, this.tbrAbrir, this.tbrSalvar, this.tbrFonte, this.tbrAlinhar, this.tbrVisualizar, this.tbrFecharPnDocs, this.tbrFecharPnCampos });
            this.toolStrip1.Name = "toolStrip1";
            this.tbrNovo.Name = "tbrNovo";
            this.tbrNovo.Text = "Novo";
            this.tbrAbrir.Name = "tbrAbrir";
            this.tbrAbrir.Text = "Abrir";
            this.tbrSalvar.Name = "tbrSalvar";
            this.tbrSalvar.Text = "Salvar";
            this.tbrSalvar.Click += new System.EventHandler(this.tbrSalvar_Click);
            this.tbrFonte.Name = "tbrFonte";
            this.tbrFonte.Text = "Fonte";
            this.tbrAlinhar.Name = "tbrAlinhar";
            this.tbrAlinhar.Text = "Alinhar";
            this.tbrVisualizar.Name = "tbrVisualizar";
            this.tbrVisualizar.Text = "Visualizar";
            this.tbrFecharPnDocs.Name = "tbrFecharPnDocs";
            this.tbrFecharPnDocs.Text = "Fechar documentos";
            this.tbrFecharPnDocs.Click += new System.EventHandler(this.tbrFecharPnDocs_Click);
            this.tbrFecharPnCampos.Name = "tbrFecharPnCampos";
            this.tbrFecharPnCampos.Text = "Fechar campos";
            this.tbrFecharPnCampos.Click += new System.EventHandler(this.tbrFecharPnCampos_Click);
            // 
            // pnDocs
            // 
            this.pnDocs.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDocs.Name = "pnDocs";
            this.pnDocs.Size = new System.Drawing.Size(150, 300);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tv);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(220, 300);
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.Name = "tv";
            this.tv.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_NodeMouseDoubleClick);
            // 
            // txt
            // 
            this.txt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt.Multiline = true;
            this.txt.Name = "txt";
            this.txt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // Pa_15_00
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnDocs);
            this.Controls.Add(this.toolStrip1);
            this.painelGradiente_Controles.SendToBack();
            this.Name = "Pa_15_00";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Editor de texto";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton tbrNovo;
        public System.Windows.Forms.ToolStripButton tbrAbrir;
        public System.Windows.Forms.ToolStripButton tbrSalvar;
        public System.Windows.Forms.ToolStripButton tbrFonte;
        public System.Windows.Forms.ToolStripButton tbrAlinhar;
        public System.Windows.Forms.ToolStripButton tbrVisualizar;
        public System.Windows.Forms.ToolStripButton tbrFecharPnDocs;
        public System.Windows.Forms.ToolStripButton tbrFecharPnCampos;
        public System.Windows.Forms.Panel pnDocs;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.TreeView tv;
        public System.Windows.Forms.TextBox txt;
    }
}
