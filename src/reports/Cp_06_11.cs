using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// DACTE; tabelas comissao, nota, banco, centro_custo e empresa_parametro (Cp_08_00).
    /// </summary>
    public class Cp_06_11 : ReportClass
    {
        public Cp_06_11() : base(
            "nome_empresa", "endereco_empresa", "cidade_empresa", "chave_acesso_barra", "situacao_cte",
            "cnpj_ie_emit", "modelo_cte")
        {
        }
    }
}
