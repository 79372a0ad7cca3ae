/*
 * Declares the listing of transmitted or cancelled NFS-e, whose constructor gives the base class
 * thirty parameter names, ranging from resumido and the date range to tax amounts such as iss, ibs
 * and cbs.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// Listagem das NFS-e transmitidas ou canceladas (ns_03_10).
    /// </summary>
    public class Ns_03_01 : ReportClass
    {
        public Ns_03_01() : base(
            "resumido", "data_inicial", "data_final", "empresa", "usuario", "tipo_relat", "tipo_doc",
            "nota", "rps", "serie", "data", "tomador", "total", "lote", "iss", "irrf", "inss", "pis",
            "cofins", "csll", "servico", "desc_incondicionado", "desc_condicionado", "base_calculo",
            "deducao", "outras_retencoes", "iss_retido", "valor_iss_retido", "ibs", "cbs")
        {
        }
    }
}
