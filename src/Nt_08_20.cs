namespace nota
{
    /// <summary>
    /// Financeiro da NFC-e (F7 em Nt_08_00): o plano de pagamento das notas de serviço (Ns_04_10), que
    /// divide o total da nota (txtTotalNota) em parcelas e as põe na dtFinanceiro da tela chamadora.
    /// </summary>
    public class Nt_08_20 : Ns_04_10
    {
        public Nt_08_20(string formulario) : base(formulario)
        {
        }
    }
}
