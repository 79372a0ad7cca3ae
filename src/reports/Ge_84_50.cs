using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// Relatório dos lotes de NF-e (Ge_84_00, Ge_84_20).
    /// </summary>
    public class Ge_84_50 : ReportClass
    {
        public Ge_84_50() : base(
            "nome_empresa", "data_inicial", "data_final", "usuario")
        {
        }
    }
}
