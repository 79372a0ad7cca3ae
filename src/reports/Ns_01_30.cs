/*
 * Declares the RPS preview report; its only code is the constructor, which hands the base class
 * the parameter names the report accepts, in the order they are listed.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// Pré-visualização do RPS; tabela nota (Ns_04_00).
    /// </summary>
    public class Ns_01_30 : ReportClass
    {
        /// <summary>
        /// Parameter lookup is an exact string match, so callers must use im__prestador with its
        /// double underscore, and every other name, exactly as spelled here.
        /// </summary>
        public Ns_01_30() : base(
            "rps", "nota", "data", "verificacao", "cnpj_prestador", "nome_prestador", "im__prestador",
            "endereco_prestador", "municipio_prestador", "telefone_prestador", "cnpj_tomador",
            "nome_tomador", "im_tomador", "endereco_tomador", "telefone_tomador", "municipio_tomador",
            "codigo_servico", "competencia", "descricao", "pis", "cofins", "ir", "inss", "iss",
            "valor_deducao", "desc_incondicionados", "desc_condicionados", "iss_reter", "simples", "csll",
            "valor_nota", "val_liquido", "base_calculo", "aliquota_iss", "outras_retencoes", "codigo_obra",
            "codigo_art", "cidade_prestacao", "email_prestador", "email_tomador", "iss_retido",
            "incentivador", "regime_tributacao", "natureza_operacao", "total_servico")
        {
        }
    }
}
