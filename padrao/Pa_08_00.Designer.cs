namespace padrao
{
    partial class Pa_08_00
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
            this.lblSituacao = new System.Windows.Forms.Label();
            this.btnConfirmar = new Meus_Controles.Button_2();
            this.btnCancelar = new Meus_Controles.Button_2();
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "CAIXA";
            this.checkBox_controles.Visible = false;
            // 
            // lblSituacao
            // 
            this.lblSituacao.Location = new System.Drawing.Point(12, 52);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.Size = new System.Drawing.Size(376, 40);
            this.lblSituacao.TabIndex = 0;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(172, 100);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(110, 28);
            this.btnConfirmar.TabIndex = 1;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(288, 100);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(100, 28);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // Pa_08_00
            // 
            this.AcceptButton = this.btnConfirmar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(400, 140);
            this.Controls.Add(this.lblSituacao);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pa_08_00";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Caixa";
            this.Load += new System.EventHandler(this.Pa_08_00_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblSituacao;
        private Meus_Controles.Button_2 btnConfirmar;
        private Meus_Controles.Button_2 btnCancelar;
    }
}
