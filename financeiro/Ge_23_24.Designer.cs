using System.Drawing;
using System.Windows.Forms;

namespace financeiro
{
    partial class Ge_23_24
    {
        public TextBox txtUnitario;
        private Label label1;

        private void InitializeComponent()
        {
            this.txtUnitario = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            this.label_Controles.Text = "ITEM DO PEDIDO";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 53);
            this.label1.Name = "label1";
            this.label1.Text = "Unitário:";
            this.txtUnitario.Location = new Point(80, 50);
            this.txtUnitario.Name = "txtUnitario";
            this.txtUnitario.Size = new Size(120, 20);
            this.txtUnitario.TextAlign = HorizontalAlignment.Right;
            this.ClientSize = new Size(300, 90);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUnitario);
            this.Name = "Ge_23_24";
            this.Text = "Ge_23_24";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
