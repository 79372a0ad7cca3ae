using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Tela do programa maior: impressão dos DANFE das notas autorizadas (Ge_81_00 a abre depois do retorno do lote).
    /// Aqui só o que o módulo chama (construtor e ShowDialog).
    /// </summary>
    public class Ge_79_22 : Form
    {
        public Ge_79_22(string formulario, int tipo)
        {
            Name = "Ge_79_22";
            Text = "Ge_79_22";
        }
    }
}
