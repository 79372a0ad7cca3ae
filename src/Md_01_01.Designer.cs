namespace nota
{
    partial class Md_01_01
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
            this.txtChave = new Meus_Controles.TextBox_global();
            this.btnIncluir = new System.Windows.Forms.Button();
            this.lstChaves = new System.Windows.Forms.ListBox();
            this.btnRemover = new System.Windows.Forms.Button();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 48);
            this.label1.Name = "label1";
            this.label1.Text = "Chave da NF-e entregue";
            this.txtChave.Location = new System.Drawing.Point(10, 64);
            this.txtChave.MaxLength = 44;
            this.txtChave.Name = "txtChave";
            this.txtChave.Size = new System.Drawing.Size(330, 20);
            this.txtChave.Tipo = Meus_Controles.TextBox_global.TipoValida.Inteiro;
            this.btnIncluir.Location = new System.Drawing.Point(346, 62);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new System.Drawing.Size(75, 23);
            this.btnIncluir.Text = "Incluir";
            this.btnIncluir.Click += new System.EventHandler(this.btnIncluir_Click);
            this.lstChaves.Location = new System.Drawing.Point(10, 92);
            this.lstChaves.Name = "lstChaves";
            this.lstChaves.Size = new System.Drawing.Size(330, 160);
            this.btnRemover.Location = new System.Drawing.Point(346, 92);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(75, 23);
            this.btnRemover.Text = "Remover";
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            this.btnConfirmar.Location = new System.Drawing.Point(346, 229);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(75, 23);
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            this.ClientSize = new System.Drawing.Size(432, 262);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtChave);
            this.Controls.Add(this.btnIncluir);
            this.Controls.Add(this.lstChaves);
            this.Controls.Add(this.btnRemover);
            this.Controls.Add(this.btnConfirmar);
            this.checkBox_controles.Visible = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Md_01_01";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Entrega parcial";
            this.Shown += new System.EventHandler(this.Md_01_01_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private Meus_Controles.TextBox_global txtChave;
        private System.Windows.Forms.Button btnIncluir;
        private System.Windows.Forms.ListBox lstChaves;
        private System.Windows.Forms.Button btnRemover;
        private System.Windows.Forms.Button btnConfirmar;
    }
}
