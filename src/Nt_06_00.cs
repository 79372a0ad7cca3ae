using System.Drawing;
using System.Windows.Forms;

namespace nota
{
    /// <summary> Nota fatura do programa maior, que a escolha de documento (Nt_02_50) só abre. </summary>
    public class Nt_06_00 : Meus_Controles.Form_pai2
    {
        public Nt_06_00()
        {
            Name = "Nt_06_00";
            Text = "NOTA FATURA";
            label_Controles.Text = Text;
            Size = new Size(800, 500);
        }
    }
}
