namespace nota
{
    /// <summary>
    /// Instância aberta da tela e os campos que nota_eletronica_nfce e Nt_04_00 leem por ela
    /// (chave_acesso e numero_nota como Nt_08_00.2.cs os declara).
    /// </summary>
    public partial class Nt_08_00 : Meus_Controles.Form_pai3
    {
        public static Nt_08_00 nt_08_00;
        public int numero_nota = 0;
        public string chave_acesso = "";
        public nota_eletronica_nfce nfe;
    }
}
