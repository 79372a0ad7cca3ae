/*
 * Defines the processed NF-e report; its constructor registers twelve parameter names, and setting
 * any name not listed here fails in the parameter lookup.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// Relatório das NF-e processadas (Ge_84_00, Ge_84_20).
    /// </summary>
    public class Ge_84_10 : ReportClass
    {
        public Ge_84_10() : base(
            "nome_empresa", "data_inicial", "data_final", "usuario", "mostra_chave", "mostra_protocolo",
            "mostra_lote", "mostra_pedido", "mostra_cfop", "mostra_faturas", "mostra_total", "mostra_cnpj")
        {
        }
    }
}
