namespace nota
{
    /// <summary>
    /// Instância aberta da tela e os campos que nota_eletronica e Nt_04_00 leem por ela.
    /// </summary>
    public partial class Nt_02_00 : System.Windows.Forms.Form
    {
        public static Nt_02_00 nt_02_00;
        public string chave_acesso = "";
        public int numero_nota = 0;
        public nota_eletronica nfe;
    }
}
