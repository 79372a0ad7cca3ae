using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Base das telas com faixa de título em degradê no topo: painelGradiente_Controles com o título
    /// (label_Controles), a caixa checkBox_controles e o ícone de ajuda pictureBox_helpControles.
    /// Os designers das telas derivadas dimensionam, titulam e escondem estes controles.
    /// </summary>
    public class Form_pai2 : Form
    {
        public PainelGradiente painelGradiente_Controles;
        public Label label_Controles;
        public CheckBox checkBox_controles;
        public PictureBox pictureBox_helpControles;

        /// <summary> Segunda cor do fundo da tela (só guardada). </summary>
        public Color Color2 { get; set; }

        public Form_pai2()
        {
            painelGradiente_Controles = new PainelGradiente(null);
            label_Controles = new Label();
            checkBox_controles = new CheckBox();
            pictureBox_helpControles = new PictureBox();
            painelGradiente_Controles.SuspendLayout();
            SuspendLayout();
            label_Controles.AutoSize = true;
            label_Controles.BackColor = Color.Transparent;
            label_Controles.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            label_Controles.ForeColor = Color.Navy;
            label_Controles.Location = new Point(4, 9);
            label_Controles.Name = "label_Controles";
            checkBox_controles.AutoSize = true;
            checkBox_controles.BackColor = Color.Transparent;
            checkBox_controles.Location = new Point(277, 10);
            checkBox_controles.Name = "checkBox_controles";
            pictureBox_helpControles.BackColor = Color.Transparent;
            pictureBox_helpControles.Location = new Point(332, 1);
            pictureBox_helpControles.Name = "pictureBox_helpControles";
            pictureBox_helpControles.Size = new Size(36, 36);
            painelGradiente_Controles.CorInicio = Color.White;
            painelGradiente_Controles.CorFim = Color.DodgerBlue;
            painelGradiente_Controles.Dock = DockStyle.Top;
            painelGradiente_Controles.Location = new Point(0, 0);
            painelGradiente_Controles.Name = "painelGradiente_Controles";
            painelGradiente_Controles.Size = new Size(300, 38);
            painelGradiente_Controles.Controls.Add(label_Controles);
            painelGradiente_Controles.Controls.Add(checkBox_controles);
            painelGradiente_Controles.Controls.Add(pictureBox_helpControles);
            Controls.Add(painelGradiente_Controles);
            painelGradiente_Controles.ResumeLayout(false);
            painelGradiente_Controles.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary> Há uma tela filha da janela principal com este nome aberta. </summary>
        public bool Verifica_AbertoAntigo(string nome_form)
        {
            if (Mestre.Ge_00_00.mestre == null)
                return false;
            foreach (Form filha in Mestre.Ge_00_00.mestre.MdiChildren)
                if (filha.Name == nome_form)
                    return true;
            return false;
        }
    }
}
