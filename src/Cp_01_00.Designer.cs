namespace nota
{
    partial class Cp_01_00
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
            this.lblTotalIBS = new System.Windows.Forms.Label();
            this.txtTotalIBS = new Meus_Controles.TextBox_Monetario();
            this.lblTotalCBS = new System.Windows.Forms.Label();
            this.txtTotalCBS = new Meus_Controles.TextBox_Monetario();
            this.btnIBSCBS = new Meus_Controles.Button_2();
            this.SuspendLayout();
            // 
            // lblTotalIBS
            // 
            this.lblTotalIBS.AutoSize = true;
            this.lblTotalIBS.Location = new System.Drawing.Point(12, 60);
            this.lblTotalIBS.Name = "lblTotalIBS";
            this.lblTotalIBS.Text = "Total IBS";
            // 
            // txtTotalIBS
            // 
            this.txtTotalIBS.Location = new System.Drawing.Point(90, 57);
            this.txtTotalIBS.Name = "txtTotalIBS";
            this.txtTotalIBS.ReadOnly = true;
            this.txtTotalIBS.Size = new System.Drawing.Size(100, 20);
            this.txtTotalIBS.Text = "0,00";
            // 
            // lblTotalCBS
            // 
            this.lblTotalCBS.AutoSize = true;
            this.lblTotalCBS.Location = new System.Drawing.Point(210, 60);
            this.lblTotalCBS.Name = "lblTotalCBS";
            this.lblTotalCBS.Text = "Total CBS";
            // 
            // txtTotalCBS
            // 
            this.txtTotalCBS.Location = new System.Drawing.Point(290, 57);
            this.txtTotalCBS.Name = "txtTotalCBS";
            this.txtTotalCBS.ReadOnly = true;
            this.txtTotalCBS.Size = new System.Drawing.Size(100, 20);
            this.txtTotalCBS.Text = "0,00";
            // 
            // btnIBSCBS
            // 
            this.btnIBSCBS.Location = new System.Drawing.Point(410, 55);
            this.btnIBSCBS.Name = "btnIBSCBS";
            this.btnIBSCBS.Size = new System.Drawing.Size(90, 24);
            this.btnIBSCBS.Text = "IBS/CBS";
            this.btnIBSCBS.Click += new System.EventHandler(this.btnIBSCBS_Click);
            // 
            // Cp_01_00
            // 
            this.ClientSize = new System.Drawing.Size(520, 100);
            this.Controls.Add(this.lblTotalIBS);
            this.Controls.Add(this.txtTotalIBS);
            this.Controls.Add(this.lblTotalCBS);
            this.Controls.Add(this.txtTotalCBS);
            this.Controls.Add(this.btnIBSCBS);
            this.Name = "Cp_01_00";
            this.Text = "Nota de entrada";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTotalIBS;
        public Meus_Controles.TextBox_Monetario txtTotalIBS;
        private System.Windows.Forms.Label lblTotalCBS;
        public Meus_Controles.TextBox_Monetario txtTotalCBS;
        public Meus_Controles.Button_2 btnIBSCBS;
    }
}
