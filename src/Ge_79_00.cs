namespace nota
{
    /// <summary>
    /// Tela de emissão de NF-e do programa maior (Nt_02_50 a abre): aqui só os membros que os arquivos
    /// compilados leem pela instância aberta.
    /// </summary>
    public partial class Ge_79_00 : Meus_Controles.Form_pai2
    {
        public static Ge_79_00 frmGe_79_00;
        public string chave_acesso = "";
        public int numero_nota = 0;
    }
}
