using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// Espelho da NFS-e de entrada (Ns_05_00): dados da nota e, nas linhas, as parcelas do plano de pagamento.
    /// </summary>
    public class Ns_05_60 : ReportClass
    {
        public Ns_05_60() : base(
            "nome_empresa", "situacao", "rps", "nfse", "serie", "emissao", "prestador", "cnpj_prestador", "cidade",
            "codigo_servico", "descricao", "total_servico", "base_calculo", "iss", "iss_retido", "pis", "cofins",
            "inss", "irrf", "csll", "valor_liquido", "total_pagar")
        {
        }
    }
}
