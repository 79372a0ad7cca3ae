using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary> CheckBox padrão; Cor_selecionado (cor quando marcado) só é guardada. </summary>
    public class checkbox_padrao : CheckBox
    {
        public checkbox_padrao(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public Color Cor_selecionado { get; set; }
    }
}
