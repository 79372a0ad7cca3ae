using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// DANFE da NFC-e (monta_nfe.MontaDanfeNFCe): as tabelas do XML da nota, o QR code da consulta na
    /// tabela banco (logotipo), a chave, o protocolo e o formato (A4 ou bobina contínua).
    /// </summary>
    public class DanfeNFCe : ReportClass
    {
        public DanfeNFCe() : base("chave_acesso", "protocolo", "formato")
        {
        }
    }
}
