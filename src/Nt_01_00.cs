using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Tela do programa maior: ajuda da NF-e (Ge_81_00 a abre).
    /// Aqui só o que o módulo chama (construtor e ShowDialog).
    /// </summary>
    public class Nt_01_00 : Form
    {
        public Nt_01_00()
        {
            Name = "Nt_01_00";
            Text = "Nt_01_00";
        }
    }
}
