using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary> Botão de barra de ferramentas; AdjustImageLocation e PressedButton só são guardados. </summary>
    public class Button_2 : Button
    {
        public Point AdjustImageLocation { get; set; }
        public bool PressedButton { get; set; }
    }
}
