using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// DANFE da NF-e autorizada (Ge_81_10): as tabelas do XML da nota, a chave de acesso e o protocolo.
    /// </summary>
    public class Danfe : ReportClass
    {
        public Danfe() : base("chave_acesso", "protocolo")
        {
        }
    }
}
