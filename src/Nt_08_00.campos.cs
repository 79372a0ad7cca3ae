namespace nota
{
    /// <summary>
    /// Instância aberta da tela e o transporte da NFC-e (nfe), que nota_eletronica_nfce e Nt_04_00 leem por ela.
    /// </summary>
    public partial class Nt_08_00 : Meus_Controles.Form_pai3
    {
        public static Nt_08_00 nt_08_00;
        public nota_eletronica_nfce nfe;
    }
}
