using System.Drawing;
using System.Windows.Forms;

namespace padrao
{
    partial class Ge_31_00
    {
        public TextBox txtCusto;
        public TextBox txtMarckup;
        public TextBox txtValor;
        private Label label1;
        private Label label2;
        private Label label3;

        private void InitializeComponent()
        {
            this.txtCusto = new TextBox();
            this.txtMarckup = new TextBox();
            this.txtValor = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            this.label_Controles.Text = "PRODUTOS";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 53);
            this.label1.Text = "Custo:";
            this.txtCusto.Location = new Point(80, 50);
            this.txtCusto.Name = "txtCusto";
            this.txtCusto.Size = new Size(120, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 79);
            this.label2.Text = "Markup:";
            this.txtMarckup.Location = new Point(80, 76);
            this.txtMarckup.Name = "txtMarckup";
            this.txtMarckup.Size = new Size(120, 20);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 105);
            this.label3.Text = "Valor:";
            this.txtValor.Location = new Point(80, 102);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new Size(120, 20);
            this.ClientSize = new Size(300, 140);
            this.Controls.AddRange(new Control[] { this.label1, this.txtCusto, this.label2, this.txtMarckup, this.label3, this.txtValor });
            this.Name = "Ge_31_00";
            this.Text = "Ge_31_00";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
