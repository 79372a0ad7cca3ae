namespace Mestre.classes
{
    /// <summary>
    /// Totais da nota que monta_nfe.CalculosNota devolve à tela de emissão depois de calcular os itens.
    /// </summary>
    public class csTotaisNota
    {
        public decimal Base_icms_venda { get; set; }
        public decimal Valor_icms_venda { get; set; }
        public decimal Base_icms_subst { get; set; }
        public decimal Valor_icms_subst { get; set; }
        public decimal Valor_ipi { get; set; }
        public decimal Valor_pis { get; set; }
        public decimal Valor_cofins { get; set; }
        public decimal Total_frete { get; set; }
        public decimal Total_seguro { get; set; }
        public decimal Total_outras { get; set; }
        public decimal Total_produtos { get; set; }
        public decimal Total_servicos { get; set; }
        public decimal Total_desconto { get; set; }
        public decimal Total_nota { get; set; }
        // itens de troca/devolução do pedido (quantidade negativa)
        public decimal Total_troca { get; set; }
    }
}
