using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// Relatório das NF-e canceladas (Ge_84_00, Ge_84_20).
    /// </summary>
    public class Ge_84_30 : ReportClass
    {
        public Ge_84_30() : base(
            "nome_empresa", "data_inicial", "data_final", "usuario")
        {
        }
    }
}
