using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Base das telas com faixa de título simples no topo: panel1 com o título (label_Controles)
    /// e o ícone de informação pic_info sobre a tela. Os designers derivados dimensionam e titulam.
    /// </summary>
    public class Form_pai3 : Form
    {
        public Panel panel1;
        public Label label_Controles;
        public PictureBox pic_info;

        public Form_pai3()
        {
            panel1 = new Panel();
            label_Controles = new Label();
            pic_info = new PictureBox();
            panel1.SuspendLayout();
            SuspendLayout();
            label_Controles.AutoSize = true;
            label_Controles.BackColor = Color.Transparent;
            label_Controles.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            label_Controles.ForeColor = Color.Navy;
            label_Controles.Location = new Point(3, 13);
            label_Controles.Name = "label_Controles";
            panel1.BackColor = Color.Gainsboro;
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(300, 45);
            panel1.Controls.Add(label_Controles);
            pic_info.BackColor = Color.Transparent;
            pic_info.Location = new Point(0, 51);
            pic_info.Name = "pic_info";
            pic_info.Size = new Size(13, 15);
            Controls.Add(panel1);
            Controls.Add(pic_info);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
