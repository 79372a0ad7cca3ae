using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary> Caixa com máscara de entrada (Mask) para campos validados, como números de nota e recibo. </summary>
    public class mascara_validar_campos : MaskedTextBox
    {
    }
}
