using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Tela do programa maior: exportação das notas para a contabilidade (Ge_81_00 a abre).
    /// Aqui só o que o módulo chama (construtor e ShowDialog).
    /// </summary>
    public class Df_02_00 : Form
    {
        public Df_02_00(string formulario)
        {
            Name = "Df_02_00";
            Text = "Df_02_00";
        }
    }
}
