using System.Drawing;
using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Nota fiscal de serviço / nota fatura do programa maior (tipo_tela 0 ou 20), que a escolha de
    /// documento (Nt_02_50) só abre: o título mostra qual das duas foi pedida.
    /// </summary>
    public class Ns_01_00 : Meus_Controles.Form_pai2
    {
        public int tipo_tela;

        public Ns_01_00()
        {
            Name = "Ns_01_00";
            Size = new Size(800, 500);
            Shown += (s, e) => label_Controles.Text = Text = tipo_tela == 20 ? "NOTA FATURA" : "NOTA FISCAL DE SERVIÇO";
        }
    }
}
