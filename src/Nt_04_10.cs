using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Tela do programa maior que a emissão de NFC-e (Nt_08_00) cria ao abrir; nada dela é lido ou
    /// chamado neste módulo.
    /// </summary>
    public class Nt_04_10 : Form
    {
    }
}
