using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// DANFSe da NFS-e nacional; tabelas nota e banco (QR code no logotipo) (Ns_06_00).
    /// </summary>
    public class Ns_06_60 : ReportClass
    {
        public Ns_06_60() : base(
            "situacao_nota")
        {
        }
    }
}
