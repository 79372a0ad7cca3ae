using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary> TabControl das telas; myBackColor (cor de fundo das abas) só é guardada. </summary>
    public class FlatTabControl : TabControl
    {
        public Color myBackColor { get; set; }
    }
}
