using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Tela do programa maior: outras consultas da NF-e (Ge_81_00 a abre com a versão do XML).
    /// Aqui só o que o módulo chama (construtor e ShowDialog).
    /// </summary>
    public class Ge_80_00 : Form
    {
        public Ge_80_00(string formulario, string versao)
        {
            Name = "Ge_80_00";
            Text = "Ge_80_00";
        }
    }
}
