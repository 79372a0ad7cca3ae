namespace financeiro
{
    /// <summary>
    /// Tela do item do pedido do programa maior. Aqui só o que a formação de preço (nota.Ge_79_50)
    /// usa: a tela aberta (ge_23_24) e o valor unitário que recebe o preço calculado.
    /// </summary>
    public partial class Ge_23_24 : Meus_Controles.Form_pai2
    {
        public static Ge_23_24 ge_23_24;

        public Ge_23_24()
        {
            InitializeComponent();
            ge_23_24 = this;
        }
    }
}
