/*
 * Declares the NFS-e print report, passing its parameter names to the base constructor so each
 * becomes a settable parameter field, listed in this order when the report text is produced.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// Impressão da NFS-e; tabela nota (Ns_04_00, Ns_06_00).
    /// </summary>
    public class Ns_01_40 : ReportClass
    {
        /// <summary>
        /// Compared with Ns_01_30, this adds cep, ie, complemento, bairro and uf for both prestador
        /// and tomador, plus cancelada; the names the two share are identical, im__prestador
        /// included.
        /// </summary>
        public Ns_01_40() : base(
            "rps", "nota", "data", "verificacao", "cnpj_prestador", "nome_prestador", "im__prestador",
            "endereco_prestador", "municipio_prestador", "telefone_prestador", "cnpj_tomador",
            "nome_tomador", "im_tomador", "endereco_tomador", "telefone_tomador", "municipio_tomador",
            "cep_prestador", "ie_prestador", "complemento_prestador", "bairro_prestador", "uf_prestador",
            "cep_tomador", "ie_tomador", "complemento_tomador", "bairro_tomador", "uf_tomador",
            "codigo_servico", "competencia", "descricao", "pis", "cofins", "ir", "inss", "iss",
            "valor_deducao", "desc_incondicionados", "desc_condicionados", "iss_reter", "simples", "csll",
            "valor_nota", "val_liquido", "base_calculo", "aliquota_iss", "outras_retencoes", "codigo_obra",
            "codigo_art", "cidade_prestacao", "email_prestador", "email_tomador", "iss_retido",
            "incentivador", "regime_tributacao", "natureza_operacao", "cancelada", "total_servico")
        {
        }
    }
}
