using System.Windows.Forms;

namespace financeiro2
{
    /// <summary>
    /// Localização de pedidos do financeiro do programa maior, só até onde a NFC-e (Nt_08_00) a lê: ao
    /// abrir, a NFC-e carrega o pedido digitado em txt_loc_pedido da tela aberta (fn_19_00). Nada neste
    /// módulo a abre.
    /// </summary>
    public class Fn_19_00 : Form
    {
        public static Fn_19_00 fn_19_00;
        public TextBox txt_loc_pedido = new TextBox();
    }
}
