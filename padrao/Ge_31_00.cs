namespace padrao
{
    /// <summary>
    /// Cadastro de produtos do programa maior. Aqui só o que a formação de preço (nota.Ge_79_50)
    /// usa: a tela aberta (PRODUTOS) e os campos de preço, markup e custo que recebem o cálculo.
    /// </summary>
    public partial class Ge_31_00 : Meus_Controles.Form_pai2
    {
        public static Ge_31_00 PRODUTOS;

        public Ge_31_00()
        {
            InitializeComponent();
            PRODUTOS = this;
        }
    }
}
