using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// Relatório das NF-e por forma de pagamento ou por transportadora (Ge_84_00).
    /// </summary>
    public class Ge_84_60 : ReportClass
    {
        public Ge_84_60() : base(
            "nome_empresa", "data_inicial", "data_final", "usuario", "mostra_chave", "mostra_protocolo",
            "mostra_lote", "mostra_pedido", "mostra_cfop", "mostra_faturas", "mostra_total", "mostra_cnpj")
        {
        }
    }
}
