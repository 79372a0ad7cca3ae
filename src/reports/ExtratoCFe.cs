using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// Extrato do CF-e SAT (monta_nfe.MontaDanfeCFe): as tabelas do cupom que o SAT devolveu, o QR code
    /// na tabela banco (logotipo) e a chave.
    /// </summary>
    public class ExtratoCFe : ReportClass
    {
        public ExtratoCFe() : base("chave_acesso")
        {
        }
    }
}
