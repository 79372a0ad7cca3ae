using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// Relatório das NF-e com erro no retorno (Ge_84_00, Ge_84_20).
    /// </summary>
    public class Ge_84_40 : ReportClass
    {
        public Ge_84_40() : base(
            "nome_empresa", "data_inicial", "data_final", "usuario")
        {
        }
    }
}
