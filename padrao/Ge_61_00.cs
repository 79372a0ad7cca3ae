using System.Windows.Forms;

namespace padrao
{
    /// <summary>
    /// Ajuda dos controles de uma tela do programa maior (o ícone de ajuda das telas a abre com o nome
    /// da tela). Aqui só o que o módulo chama (construtor, ShowDialog e Close).
    /// </summary>
    public class Ge_61_00 : Form
    {
        public Ge_61_00(string formulario)
        {
            Name = "Ge_61_00";
            Text = "Ajuda - " + formulario;
        }
    }
}
